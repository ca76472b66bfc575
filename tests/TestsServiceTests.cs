/*
 * Checks that TestsService.IntegrationTest probes each remote service in a fixed order and reports
 * each one separately. When one host is closed, that probe fails with an error while the others
 * still succeed.
 */
using System.Linq;
using AlneDex.Guaranting.Services.Implementation.Tests;
using AlneDex.Services.Community.Implementation.Companies;
using Xunit;

namespace Guaranting.Tests
{
    [Collection("StandIns")]
    public class TestsServiceTests
    {
        private readonly StandIns standIns;

        /// <summary>
        /// xUnit injects the shared StandIns fixture so the test can close and reopen a host.
        /// </summary>
        public TestsServiceTests(StandIns standIns)
        {
            this.standIns = standIns;
        }

        [Fact]
        public void IntegrationTestReportsEachRemoteServiceAndKeepsProbingPastAClosedOne()
        {
            var results = new TestsService().IntegrationTest();
            Assert.Equal(new[] { "Marketplace.ITenderingService", "Marketplace.IGuarantingService", "Community.ICompaniesService" }, results.Select(r => r.ServiceName));
            Assert.All(results, r => Assert.True(r.Result, r.Error));

            // Only the Companies host is closed, so the third result fails while the first two
            // still pass.
            standIns.Hosts[typeof(CompaniesService)].Close();
            try
            {
                results = new TestsService().IntegrationTest();
                Assert.Equal(new[] { true, true, false }, results.Select(r => r.Result));
                Assert.False(string.IsNullOrEmpty(results[2].Error));
            }
            finally
            {
                // The host is reopened even if an assertion fails, so later tests in the
                // collection still reach CompaniesService.
                standIns.Open(typeof(CompaniesService));
            }
        }
    }
}
