using Core.Contracts;
using CrossCutting.Extensions;
using Infrastructure.Data;
using Infrastructure.Data.ADO;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;

namespace IoC.Resolver
{
    /// <summary>
    /// Handles the registration of auxiliar methods in the Ioc process related to the Repository layer.
    /// </summary>
    internal static class IoCRegisterRepository
    {
        /// <summary>
        /// Register the repositories related to the Data layer in the Ioc.
        /// </summary>
        /// <param name="services">Colletion of services to be registered.</param>
        /// <param name="configuration">Colletion of configuration application properties.</param>
        /// <returns>Autoregistered services collection.</returns>
        internal static IServiceCollection RegisterDataLayer(this IServiceCollection services, IConfiguration configuration)
        {
            Type genericType = typeof(IGenericRepository<>);

            // Only interfaces in the contracts assembly that implement the generic repository
            // interface are scanned; the generic definition itself is matched by the filter and
            // gets no implementation.
            services = typeof(IGenericRepository<>)
                    .Assembly
                    .GetTypes(e => e.IsInterface && e.ImplementsGenericInterface(genericType))
                    .Aggregate(services, (service, iRepository) =>
                    {
                        // The first class in the data assembly assignable to the interface is
                        // taken, so a second implementation of the same interface is ignored.
                        Type? type = typeof(ApplicationDbContext)
                                        .Assembly.FindType(t => t.IsClass && iRepository.IsAssignableFrom(t));

                        // Interfaces with no implementing class are skipped silently rather than
                        // failing at startup.
                        if (type != null)
                            _ = service.AddTransient(iRepository, type);

                        return service;
                    });

            // The connection string is read each time a repository is resolved; a missing
            // "SqlConnection" entry surfaces only then, not here.
            _ = services.AddTransient<IDataRepository>(s =>
                                                  new DataRepository(configuration.GetConnectionString("SqlConnection")));

            return services;
        }
    }
}
