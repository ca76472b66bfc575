/*
 * Tests the gateway operations of ContractsService: searches over guaranting contracts, payment
 * maps and financial documents, the single create, update and delete call for payment maps, and
 * company lookup by code. xUnit builds a new test class instance for each test, and the
 * ServiceTests constructor re-lays the seed each time. Every test therefore starts from the same
 * data. Effects of a write are checked by reading back through the service's own search calls.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AlneDex.Entities.Marketplace;
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using Fenlalio.CommonLibrary.SOA;
using Xunit;

namespace Guaranting.Tests
{
    [Collection("StandIns")]
    public class GatewayTests : ServiceTests
    {
        /// <summary>
        /// Builds a query with exactly one filter. Passing no bounds leaves StartIndex and EndIndex
        /// null, so no paging is requested.
        /// </summary>
        private static QueryParametersDataContract Query(string field, string value, int? start = null, int? end = null)
        {
            return new QueryParametersDataContract { Filters = new Dictionary<string, string> { { field, value } }, StartIndex = start, EndIndex = end };
        }

        [Fact]
        public void SearchesApplyFilterAndPagingAndRefuseAnUnknownField()
        {
            var contracts = service.GuarantingContractSearch(new GuarantingContractSearchRequestMessage(alpha) { QueryParameters = Query("StateCode", "inactive") }).Result;
            var maps = service.PaymentMapSearch(new PaymentMapSearchRequestMessage(alpha) { QueryParameters = Query("BuyerId", "1") }).Result;
            // The assertions below treat the bounds as a zero-based inclusive window. Bounds 1 and
            // 2 keep the second and third matching documents, INV-002 and INV-003.
            var documents = service.FinancialDocumentSearch(new FinancialDocumentSearchRequestMessage(alpha) { QueryParameters = Query("BuyerName", "alpha", 1, 2) }).Result;

            Assert.Equal("GC-002", Assert.Single(contracts).Number);
            Assert.Equal(3000m, Assert.Single(maps).Total);
            Assert.Equal(new[] { "INV-002", "INV-003" }, documents.Select(d => d.Number));
            // INV-002 is linked to map 1, so it carries that id. INV-003 belongs to no map, so its
            // PaymentMapId is null.
            Assert.Equal(1, documents[0].PaymentMapId);
            Assert.Null(documents[1].PaymentMapId);
            // An unknown filter field is not ignored; it comes back as a FaultException that names
            // the field.
            var fault = Assert.ThrowsAny<FaultException>(() => service.FinancialDocumentSearch(new FinancialDocumentSearchRequestMessage(alpha) { QueryParameters = Query("Colour", "red") }));
            Assert.Contains("Unknown search field Colour", fault.Message);
        }

        [Fact]
        public void CudPaymentMapCreatesUpdatesAndDeletesDraftMaps()
        {
            // Id 0 marks the map to create, over documents 1 and 3. The update narrows map 1 to
            // document 1 alone.
            var created = service.CUDPaymentMap(new CUDPaymentMapRequestMessage(alpha)
            {
                EntitiesToCreate = Maps(0, 1, 3),
                EntitiesToUpdate = Maps(1, 1, 1)
            }).Entities;

            // The response lists the created map (new id 2) ahead of the updated map 1.
            Assert.Equal(new long[] { 2, 1 }, created.Select(m => m.Id));
            // CreatedBy comes from the user code in the request's MessageInfo.
            Assert.Equal("alpha.user", created[0].CreatedBy);
            Assert.Equal(new long[] { 1 }, created[1].FinancialDocumentIds);

            // Only the first returned entity, the new map 2, is sent for deletion, so map 1
            // survives.
            service.CUDPaymentMap(new CUDPaymentMapRequestMessage(alpha) { EntitiesToDelete = created.Take(1).ToList() });
            var maps = service.PaymentMapSearch(new PaymentMapSearchRequestMessage(alpha)).Result;
            // Map 1 fell from 3000 to 1000 once it was narrowed to document 1.
            Assert.Equal(1000m, Assert.Single(maps).Total);
        }

        [Fact]
        public void CudPaymentMapRefusesAMapThatIsNotDraftAndChangesNothing()
        {
            // Moving map 1 to state 2 takes it out of the state the CUD call accepts.
            StandIns.Change<PaymentMap>(1, m => m.StateId = 2);
            var request = new CUDPaymentMapRequestMessage(alpha)
            {
                EntitiesToCreate = Maps(0, 1, 3),
                EntitiesToDelete = Maps(1, 1)
            };

            // The valid create travels in the same request as the refused delete, so the fault has
            // to undo both.
            var fault = Assert.ThrowsAny<FaultException>(() => service.CUDPaymentMap(request));

            Assert.Contains("PaymentMap 1", fault.Message);
            // Only map 1 is left, which shows the create was not saved either.
            Assert.Single(service.PaymentMapSearch(new PaymentMapSearchRequestMessage(alpha)).Result);
        }

        [Fact]
        public void CompanyByCodeGivesAuditFieldsOnlyWhenAskedAndFaultsForAnUnknownCode()
        {
            // "beta" and "BETA" both find Beta Foods, so the code lookup ignores case. Audit
            // fields such as CreatedBy are filled only when GetAuditFields is true.
            var plain = service.GetCompanyByCodeGateway(new GetCompanyByCodeRequestMessage(alpha) { Code = "beta" }).Company;
            var audited = service.GetCompanyByCodeGateway(new GetCompanyByCodeRequestMessage(alpha) { Code = "BETA", GetAuditFields = true }).Company;

            Assert.Equal("Beta Foods", plain.Name);
            Assert.Null(plain.CreatedBy);
            Assert.Equal("admin", audited.CreatedBy);
            var fault = Assert.ThrowsAny<FaultException>(() => service.GetCompanyByCodeGateway(new GetCompanyByCodeRequestMessage(alpha) { Code = "NOBODY" }));
            Assert.Contains("Company NOBODY not found", fault.Message);
        }
    }
}
