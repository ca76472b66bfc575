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

        public TestsServiceTests(StandIns standIns)
        {
            this.standIns = standIns;
        }

        [Fact]
        public void IntegrationTestReportsEveryRemoteServiceUp()
        {
            var results = new TestsService().IntegrationTest();

            Assert.Equal(new[] { "Marketplace.ITenderingService", "Marketplace.IGuarantingService", "Community.ICompaniesService" }, results.Select(r => r.ServiceName));
            Assert.All(results, r => Assert.True(r.Result, r.Error));
        }

        [Fact]
        public void IntegrationTestReportsAClosedServiceWithItsErrorAndKeepsProbingTheOthers()
        {
            standIns.Hosts[typeof(CompaniesService)].Close();
            try
            {
                var results = new TestsService().IntegrationTest();

                Assert.True(results[0].Result);
                Assert.True(results[1].Result);
                Assert.False(results[2].Result);
                Assert.False(string.IsNullOrEmpty(results[2].Error));
            }
            finally
            {
                standIns.Open(typeof(CompaniesService));
            }
        }
    }
}
