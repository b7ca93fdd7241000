using CrossCutting.Extensions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace IoC.Resolver
{
    /// <summary>
    /// Autoresolver class for Ioc project.
    /// </summary>
    public static class IoCRegister
    {
        /// <summary>
        /// Method that autoregisters all interfaces and implementations in the declared assemblies in the startup class.
        /// </summary>
        /// <param name="services">Colletion of services to be registered.</param>
        /// <param name="configuration">Colletion of configuration application properties.</param>
        /// <returns>Autoregistered collection.</returns>
        public static IServiceCollection ConfigureIoC(this IServiceCollection services, IConfiguration configuration)
        {
            // The chain starts from the data layer and ends with the business layer; each step
            // returns the same collection, so the result is discarded and the original instance is
            // returned.
            _ = services.RegisterDataLayer(configuration)
                        .RegisterUnitOfWork()
                        .RegisterBusinessLayer();

            return services;
        }
    }
}
