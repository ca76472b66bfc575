using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using AlneDex.Services.Community.Implementation.Companies;
using AlneDex.Services.Marketplace.Implementation.Guaranting;
using AlneDex.Services.Marketplace.Implementation.Tendering;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Guaranting.Tests
{
    /// <summary>
    /// Hosts the three stand-ins for the whole run, on the test ports of App.config.
    /// </summary>
    public class StandIns : IDisposable
    {
        public readonly Dictionary<Type, ServiceHost> Hosts = new Dictionary<Type, ServiceHost>();

        public StandIns()
        {
            foreach (var type in new[] { typeof(GuarantingService), typeof(TenderingService), typeof(CompaniesService) })
            {
                Open(type);
            }
        }

        public void Open(Type type)
        {
            Hosts[type] = new ServiceHost(type);
            Hosts[type].Open();
        }

        public void Dispose()
        {
            foreach (var host in Hosts.Values)
            {
                host.Abort();
            }
        }

        /// <summary>
        /// Lays the seed over the repository file, so every test starts from the same data.
        /// </summary>
        public static void Seed()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            File.Copy(Path.Combine(folder, "Data", "Marketplace.xml"), Path.Combine(folder, "Marketplace.xml"), true);
        }

        /// <summary>
        /// Changes an entity of the repository as a step outside this program would.
        /// </summary>
        public static void Change<T>(long id, Action<T> change) where T : EntityBase
        {
            using (var context = new RepositoryContext())
            {
                change(context.Get<T>(id));
                context.SaveChanges();
            }
        }

        public static MessageInfo Info(string userCode)
        {
            return new MessageInfo { ApplicationCode = "GUARANTING", UserCode = userCode };
        }
    }

    [CollectionDefinition("StandIns")]
    public class StandInsCollection : ICollectionFixture<StandIns> { }
}
