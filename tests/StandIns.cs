/*
 * Opens WCF hosts for GuarantingService, TenderingService and CompaniesService once for every test
 * in the "StandIns" collection. It also gives static helpers that reset, alter and read the
 * repository used by ContractsService. Test parallelization is disabled for the whole assembly, so
 * tests sharing the one repository file and the open hosts never interleave. ServiceTests is the
 * base class that reseeds before each test and supplies the service and the alpha and omega
 * callers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using AlneDex.Guaranting.Services.Implementation.Contracts;
using AlneDex.Services.Community.Implementation.Companies;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Implementation.Guaranting;
using AlneDex.Services.Marketplace.Implementation.Tendering;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Guaranting.Tests
{
    /// <summary>
    /// Hosts the three stand-ins for the whole run (test ports of App.config); Seed lays the seed over the repository file.
    /// </summary>
    public class StandIns : IDisposable
    {
        /// <summary>
        /// Kept by service type so a test can close one host and later reopen it through Open.
        /// </summary>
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
            // A closed ServiceHost cannot be opened again, so Open always builds a new host and
            // replaces the entry.
            Hosts[type] = new ServiceHost(type);
            Hosts[type].Open();
        }

        public void Dispose()
        {
            foreach (var host in Hosts.Values)
            {
                // Abort ends each host at once, without waiting for pending calls as Close would.
                host.Abort();
            }
        }

        public static void Seed()
        {
            var folder = AppDomain.CurrentDomain.BaseDirectory;
            // Overwrite is on, so each test replaces whatever the previous test left in the
            // working copy.
            File.Copy(Path.Combine(folder, "Data", "Marketplace.xml"), Path.Combine(folder, "Marketplace.xml"), true);
        }

        public static void Change<T>(long id, Action<T> change) where T : EntityBase
        {
            using (var context = new RepositoryContext())
            {
                // The entity is loaded, changed and saved inside one context of its own.
                change(context.Get<T>(id));
                context.SaveChanges();
            }
        }

        public static T Read<T>(long id) where T : EntityBase
        {
            using (var context = new RepositoryContext())
            {
                return context.Get<T>(id);
            }
        }

        public static MessageInfo Info(string userCode)
        {
            // Only the user code is set on the message info.
            return new MessageInfo { UserCode = userCode };
        }
    }

    /// <summary>
    /// Tests of ContractsService, called as WCF calls it; each test starts from the seed.
    /// </summary>
    public abstract class ServiceTests
    {
        /// <summary>
        /// The service is called in-process, not through a host.
        /// </summary>
        protected readonly ContractsService service = new ContractsService();
        protected readonly MessageInfo alpha = StandIns.Info("alpha.user");
        protected readonly MessageInfo omega = StandIns.Info("omega.user");

        protected ServiceTests()
        {
            // xUnit runs this constructor before every test, so each test gets a fresh copy of the
            // seed.
            StandIns.Seed();
        }

        protected static List<PaymentMapDataContract> Maps(long id, long contractId, params long[] documentIds)
        {
            // A single-map list. Tests pass id 0 for a map to create and an existing id for update
            // or delete.
            return new List<PaymentMapDataContract> { new PaymentMapDataContract { Id = id, BuyerGuarantingContractId = contractId, FinancialDocumentIds = documentIds.ToList() } };
        }
    }

    [CollectionDefinition("StandIns")]
    public class StandInsCollection : ICollectionFixture<StandIns> { }
}
