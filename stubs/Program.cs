// Host of the stand-ins for the AlneDex marketplace and community servers.
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Threading;
using AlneDex.Services.Community.Implementation.Companies;
using AlneDex.Services.Marketplace.Implementation.Guaranting;
using AlneDex.Services.Marketplace.Implementation.Tendering;

namespace Stubs
{
    public static class Program
    {
        /// <summary>
        /// Seeds the repository file when it is missing, opens the three stand-in services and
        /// keeps running until the process is stopped.
        /// </summary>
        public static void Main()
        {
            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            var file = Path.Combine(baseDirectory, ConfigurationManager.AppSettings["RepositoryFile"]);
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.Copy(Path.Combine(baseDirectory, "Data", "Marketplace.xml"), file);
            }
            foreach (var type in new[] { typeof(GuarantingService), typeof(TenderingService), typeof(CompaniesService) })
            {
                var host = new ServiceHost(type);
                host.Open();
                foreach (var endpoint in host.Description.Endpoints)
                {
                    Console.WriteLine(endpoint.Address);
                }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
