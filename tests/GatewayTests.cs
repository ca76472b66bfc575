using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AlneDex.Entities.Marketplace;
using AlneDex.Guaranting.Services.Implementation.Contracts;
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using Fenlalio.CommonLibrary.SOA;
using Xunit;

namespace Guaranting.Tests
{
    [Collection("StandIns")]
    public class GatewayTests
    {
        private readonly ContractsService service = new ContractsService();

        public GatewayTests()
        {
            StandIns.Seed();
        }

        private static QueryParametersDataContract Query(string field, string value, int? start = null, int? end = null)
        {
            return new QueryParametersDataContract { Filters = new Dictionary<string, string> { { field, value } }, StartIndex = start, EndIndex = end };
        }

        [Fact]
        public void SearchesReturnTheRemoteRowsWithFilterAndPagingApplied()
        {
            var contracts = service.GuarantingContractSearch(new GuarantingContractSearchRequestMessage(StandIns.Info("omega.user")) { QueryParameters = Query("StateCode", "inactive") }).Result;
            var maps = service.PaymentMapSearch(new PaymentMapSearchRequestMessage(StandIns.Info("omega.user")) { QueryParameters = Query("BuyerId", "1") }).Result;
            var documents = service.FinancialDocumentSearch(new FinancialDocumentSearchRequestMessage(StandIns.Info("omega.user")) { QueryParameters = Query("BuyerName", "alpha", 1, 2) }).Result;

            Assert.Equal("GC-002", Assert.Single(contracts).Number);
            Assert.Equal(3000m, Assert.Single(maps).Total);
            Assert.Equal(new[] { "INV-002", "INV-003" }, documents.Select(d => d.Number));
            Assert.Equal(1, documents[0].PaymentMapId);
            Assert.Null(documents[1].PaymentMapId);
        }

        [Fact]
        public void SearchWithAnUnknownFieldIsAFault()
        {
            var fault = Assert.ThrowsAny<FaultException>(() => service.FinancialDocumentSearch(new FinancialDocumentSearchRequestMessage(StandIns.Info("omega.user")) { QueryParameters = Query("Colour", "red") }));
            Assert.Contains("Unknown search field Colour", fault.Message);
        }

        [Fact]
        public void CudPaymentMapCreatesUpdatesAndDeletesDraftMaps()
        {
            var created = service.CUDPaymentMap(new CUDPaymentMapRequestMessage(StandIns.Info("alpha.user"))
            {
                EntitiesToCreate = new List<PaymentMapDataContract> { new PaymentMapDataContract { BuyerGuarantingContractId = 1, FinancialDocumentIds = new List<long> { 3 } } },
                EntitiesToUpdate = new List<PaymentMapDataContract> { new PaymentMapDataContract { Id = 1, BuyerGuarantingContractId = 1, FinancialDocumentIds = new List<long> { 1 } } }
            }).Entities;

            Assert.Equal(new long[] { 2, 1 }, created.Select(m => m.Id));
            Assert.Equal("alpha.user", created[0].CreatedBy);
            Assert.Equal(1, created[0].StateId);
            Assert.Equal(new long[] { 1 }, created[1].FinancialDocumentIds);

            service.CUDPaymentMap(new CUDPaymentMapRequestMessage(StandIns.Info("alpha.user")) { EntitiesToDelete = created.Take(1).ToList() });
            var maps = service.PaymentMapSearch(new PaymentMapSearchRequestMessage(StandIns.Info("alpha.user"))).Result;
            Assert.Equal(1000m, Assert.Single(maps).Total);
        }

        [Fact]
        public void CudPaymentMapRefusesAMapThatIsNotDraftAndChangesNothing()
        {
            StandIns.Change<PaymentMap>(1, m => m.StateId = 2);
            var request = new CUDPaymentMapRequestMessage(StandIns.Info("alpha.user"))
            {
                EntitiesToCreate = new List<PaymentMapDataContract> { new PaymentMapDataContract { BuyerGuarantingContractId = 1, FinancialDocumentIds = new List<long> { 3 } } },
                EntitiesToDelete = new List<PaymentMapDataContract> { new PaymentMapDataContract { Id = 1 } }
            };

            var fault = Assert.ThrowsAny<FaultException>(() => service.CUDPaymentMap(request));

            Assert.Contains("PaymentMap 1", fault.Message);
            Assert.Single(service.PaymentMapSearch(new PaymentMapSearchRequestMessage(StandIns.Info("alpha.user"))).Result);
        }

        [Fact]
        public void CompanyByCodeGivesAuditFieldsOnlyWhenAskedAndFaultsForAnUnknownCode()
        {
            var plain = service.GetCompanyByCodeGateway(new GetCompanyByCodeRequestMessage(StandIns.Info("alpha.user")) { Code = "beta" }).Company;
            var audited = service.GetCompanyByCodeGateway(new GetCompanyByCodeRequestMessage(StandIns.Info("alpha.user")) { Code = "BETA", GetAuditFields = true }).Company;

            Assert.Equal("Beta Foods", plain.Name);
            Assert.Null(plain.CreatedBy);
            Assert.Equal("admin", audited.CreatedBy);
            Assert.NotNull(audited.CreatedOn);
            var fault = Assert.ThrowsAny<FaultException>(() => service.GetCompanyByCodeGateway(new GetCompanyByCodeRequestMessage(StandIns.Info("alpha.user")) { Code = "NOBODY" }));
            Assert.Contains("Company NOBODY not found", fault.Message);
        }
    }
}
