using Core.Contracts;
using Core.Contracts.Services;
using CrossCutting.Extensions;
using Infrastructure.Data;
using Infrastructure.Data.ADO;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using Xunit;

namespace IoC.Resolver.Tests
{
    /// <summary>
    /// Tests of ConfigureIoC and of the scan rule it rests on.
    /// </summary>
    public class IoCRegisterTests
    {
        /// <summary>
        /// Repository contract that extends a closed form of the generic repository.
        /// </summary>
        public interface ITestRepository : IGenericRepository<object>
        {
        }

        /// <summary>
        /// Registers the layers as a startup class would, with an in-memory configuration.
        /// </summary>
        /// <param name="services">Collection to be registered.</param>
        /// <param name="settings">Configuration entries.</param>
        /// <returns>The collection that ConfigureIoC returned.</returns>
        private static IServiceCollection Configure(IServiceCollection services, Dictionary<string, string?> settings) =>
            services.ConfigureIoC(new ConfigurationBuilder().AddInMemoryCollection(settings).Build());

        /// <summary>
        /// With a connection string, the Data layer's services resolve and all registrations are transient.
        /// </summary>
        [Fact]
        public void ConfigureIoC_WithConnectionString_ResolvesDataLayer()
        {
            ServiceCollection given = new();
            IServiceCollection returned = Configure(given, new() { ["ConnectionStrings:SqlConnection"] = "Server=localhost" });
            using ServiceProvider provider = returned.BuildServiceProvider();

            Assert.Same(given, returned);
            _ = Assert.IsType<UnitOfWork>(provider.GetRequiredService<IUnitOfWork>());
            _ = Assert.IsType<DataRepository>(provider.GetRequiredService<IDataRepository>());
            Assert.All(returned, d => Assert.Equal(ServiceLifetime.Transient, d.Lifetime));
        }

        /// <summary>
        /// Without a connection string, registering succeeds and resolving the repository fails.
        /// </summary>
        [Fact]
        public void ConfigureIoC_WithoutConnectionString_FailsOnResolve()
        {
            using ServiceProvider provider = Configure(new ServiceCollection(), new()).BuildServiceProvider();

            _ = Assert.Throws<ArgumentNullException>(() => provider.GetRequiredService<IDataRepository>());
        }

        /// <summary>
        /// The scans give the generic definitions no implementation.
        /// </summary>
        [Fact]
        public void ConfigureIoC_LeavesGenericDefinitionsUnregistered()
        {
            IServiceCollection services = Configure(new ServiceCollection(), new());

            Assert.DoesNotContain(services, d => d.ServiceType == typeof(IGenericRepository<>)
                                              || d.ServiceType == typeof(IGenericService<>));
        }

        /// <summary>
        /// The scan rule matches the definition and its forms, and finds nothing where nothing matches.
        /// </summary>
        [Fact]
        public void ScanRule_MatchesGenericFormsOnly()
        {
            Type genericType = typeof(IGenericRepository<>);

            Assert.True(genericType.ImplementsGenericInterface(genericType));
            Assert.True(typeof(ITestRepository).ImplementsGenericInterface(genericType));
            Assert.False(typeof(IUnitOfWork).ImplementsGenericInterface(genericType));
            Assert.Null(genericType.Assembly.FindType(t => t == typeof(ITestRepository)));
        }
    }
}
