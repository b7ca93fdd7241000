using Core.Contracts.Services;
using Core.Business.Services;
using CrossCutting.Extensions;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;

namespace IoC.Resolver
{
    /// <summary>
    /// Handles the registration of auxiliar methods in the Ioc process related to the Service layer.
    /// </summary>
    internal static class IoCRegisterService
    {
        /// <summary>
        /// Register the services related to the Business layer in the Ioc.
        /// </summary>
        /// <param name="services">Colletion of services to be registered.</param>
        /// <returns>Autoregistered services collection.</returns>
        internal static IServiceCollection RegisterBusinessLayer(this IServiceCollection services)
        {
            Type genericType = typeof(IGenericService<>);

            services = typeof(IGenericService<>)
                           .Assembly
                           .GetTypes(e => e.IsInterface && e.ImplementsGenericInterface(genericType))
                           .Aggregate(services, (service, iServiceType) =>
                           {
                               // The first matching class in the business assembly wins; an
                               // interface implemented by two classes is bound to whichever one
                               // the scan returns first.
                               Type? type = typeof(GenericService<>)
                                               .Assembly.FindType(t => t.IsClass && iServiceType.IsAssignableFrom(t));

                               // An interface with no implementing class is left unregistered and
                               // fails only when something asks for it.
                               if (type != null)
                                   _ = service.AddTransient(iServiceType, type);

                               return service;
                           });

            return services;
        }
    }
}
