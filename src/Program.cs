/*
 * Hosts ContractsService and TestsService in one WCF ServiceHost each, taking their endpoints from
 * configuration. It prints every endpoint address as each host opens, then parks the main thread
 * so the hosts keep serving.
 */
using System;
using System.ServiceModel;
using System.Threading;
using AlneDex.Guaranting.Services.Implementation.Contracts;
using AlneDex.Guaranting.Services.Implementation.Tests;

namespace AlneDex.Guaranting.Services
{
    public static class Program
    {
        /// <summary>
        /// Opens the guaranting services and keeps running until the process is stopped.
        /// </summary>
        public static void Main()
        {
            foreach (var type in new[] { typeof(ContractsService), typeof(TestsService) })
            {
                var host = new ServiceHost(type);
                host.Open();
                foreach (var endpoint in host.Description.Endpoints)
                {
                    Console.WriteLine(endpoint.Address);
                }
            }
            // Returning from Main would end the process, and both open hosts with it.
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
