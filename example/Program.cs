using Core.Contracts;
using IoC.Resolver;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System;
using System.Linq;

namespace Example
{
    /// <summary>
    /// Console program that does the part of a back end's startup class.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Wires the layers with ConfigureIoC, prints what it registered and resolves the Data layer's services.
        /// </summary>
        /// <param name="args">Command-line configuration, such as --ConnectionStrings:SqlConnection.</param>
        private static void Main(string[] args)
        {
            HostApplicationBuilder builder = Host.CreateApplicationBuilder(args);
            int before = builder.Services.Count;

            _ = builder.Services.ConfigureIoC(builder.Configuration);

            foreach (ServiceDescriptor descriptor in builder.Services.Skip(before))
                Console.WriteLine($"{descriptor.ServiceType} -> {descriptor.ImplementationType?.ToString() ?? "factory"} ({descriptor.Lifetime})");

            using IHost host = builder.Build();
            Console.WriteLine($"IUnitOfWork resolves to {host.Services.GetRequiredService<IUnitOfWork>().GetType()}");
            Console.WriteLine($"IDataRepository resolves to {host.Services.GetRequiredService<IDataRepository>().GetType()}");
        }
    }
}
