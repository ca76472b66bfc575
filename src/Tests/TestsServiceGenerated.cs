/*
 * Checks whether three remote services can be reached by pinging each one through its client, and
 * records one result per service in the caller's collection. Every check follows the same pattern.
 * A fresh result is named after the service and the ping runs inside a using block. Success sets
 * the result true; any exception sets it false and stores the messages and stack trace. The checks
 * run one after another, and a failed check does not stop the ones after it.
 */
using System;
using System.ServiceModel;
using Fenlalio.CommonLibrary;
using Fenlalio.CommonLibrary.SOA;
using AlneDex.Guaranting.Services.Contracts.Tests;
using AlneDex.Guaranting.Entities;
using AlneDex.Entities.Marketplace;
using Fenlalio.CommonLibrary.EntitiesBase.SOA;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using AlneDex.Services.Community.Contracts.Companies;

namespace AlneDex.Guaranting.Services.Implementation.Tests
{
    /// <summary>
    /// A single instance serves calls concurrently; the test method keeps its state in locals and
    /// the passed collection.
    /// </summary>
    [ServiceBehavior(InstanceContextMode =InstanceContextMode.Single,ConcurrencyMode = ConcurrencyMode.Multiple)]
    public abstract class TestsServiceGenerated: ServiceImplementationBase, ITestsService
    {
        /// <summary>
        /// Appends exactly three results, Tendering then Guaranting then Companies, whether or not
        /// the pings fail.
        /// </summary>
        protected override void IntegrationTestInternal(IntegrationTestResultDataContractCollection col)
        {
   
            IntegrationTestResultDataContract t = new IntegrationTestResultDataContract();
            t.ServiceName = "Marketplace.ITenderingService";
            try
            {
                
                using (var svc = new TenderingServiceClient())
                {
                    try
                    {
                        svc.Ping();
                    }
                    catch
                    {
                        // A failed call can leave the channel faulted, and closing a faulted channel
                        // throws anew and hides this failure; aborting it first keeps this one.
                        svc.Abort();
                        throw;
                    }
                    // Reached only when Ping returned without throwing.
                    t.Result = true;
                }
            }
            catch (Exception ex)
            {
                t.Result = false;
                // Disposal errors also land here, so a successful ping followed by a failing close
                // ends as false.
                t.Error = ex.GetAllMessagesAndStackTrace();
            }
            finally
            {
                // Adding in finally keeps one entry per service even on failure.
                col.Add(t);
            }
            // A new instance is needed because the previous one already sits in the collection.
            t = new IntegrationTestResultDataContract();
            t.ServiceName = "Marketplace.IGuarantingService";
            try
            {

                using (var svc = new GuarantingServiceClient())
                {
                    try
                    {
                        svc.Ping();
                    }
                    catch
                    {
                        // Same abort-before-rethrow as the first check.
                        svc.Abort();
                        throw;
                    }
                    t.Result = true;
                }
            }
            catch (Exception ex)
            {
                t.Result = false;
                t.Error = ex.GetAllMessagesAndStackTrace();
            }
            finally
            {
                col.Add(t);
            }
            t = new IntegrationTestResultDataContract();
            t.ServiceName = "Community.ICompaniesService";
            try
            {

                using (var svc = new CompaniesServiceClient())
                {
                    try
                    {
                        svc.Ping();
                    }
                    catch
                    {
                        svc.Abort();
                        throw;
                    }
                    t.Result = true;
                }
            }
            catch (Exception ex)
            {
                t.Result = false;
                t.Error = ex.GetAllMessagesAndStackTrace();
            }
            finally
            {
                col.Add(t);
            }
        } 
    }
}
