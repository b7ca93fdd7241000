using Core.Contracts;
using Infrastructure.Data;
using Microsoft.Extensions.DependencyInjection;

namespace IoC.Resolver
{
    /// <summary>
    /// Handles the registration of auxiliar methods in the Ioc process related to the Data layer.
    /// </summary>
    internal static class IoCRegisterData
    {
        /// <summary>
        /// Register methods related to the UnitOfWork of the Data layer in the Ioc.
        /// </summary>
        /// <param name="services">Colletion of services to be registered.</param>
        /// <returns>Autoregistered services collection.</returns>
        internal static IServiceCollection RegisterUnitOfWork(this IServiceCollection services) => 
            services.AddTransient<IUnitOfWork, UnitOfWork>();
    }
}
