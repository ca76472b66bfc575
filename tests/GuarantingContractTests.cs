using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AlneDex.Entities.Marketplace;
using AlneDex.Guaranting.Services.Contracts.Contracts;
using AlneDex.Guaranting.Services.Implementation.Contracts;
using Fenlalio.CommonLibrary.SOA;
using Xunit;

namespace Guaranting.Tests
{
    [Collection("StandIns")]
    public class GuarantingContractTests
    {
        private readonly ContractsService service = new ContractsService();

        public GuarantingContractTests()
        {
            StandIns.Seed();
        }

        private static T Model<T>(T request, string perspective, string user, QueryParametersDataContract parameters) where T : ManagementModelRequestMessage
        {
            request.PerpectiveName = perspective;
            request.LoggedUserCode = user;
            request.InitialSearchParameters = parameters;
            return request;
        }

        private string StateOf(long contractId)
        {
            var search = new AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingContractSearchRequestMessage(StandIns.Info("omega.user"))
            {
                QueryParameters = new QueryParametersDataContract { Filters = new Dictionary<string, string> { { "Id", contractId.ToString() } } }
            };
            return service.GuarantingContractSearch(search).Result.Single().StateCode;
        }

        [Fact]
        public void ManagementModelsSearchWithFilterPerspectiveAndPaging()
        {
            var parameters = new QueryParametersDataContract { Filters = new Dictionary<string, string> { { "Number", "gc-" } }, StartIndex = 1, EndIndex = 1 };
            var model = service.InitGuarantingContractManagementModel(Model(new InitGuarantingContractManagementModelRequestMessage(StandIns.Info("omega.user")), "FinancialEntity", "omega.user", parameters));
            var bulk = service.InitGuarantingContractManagementBulkActionModel(Model(new InitGuarantingContractManagementBulkActionModelRequestMessage(StandIns.Info("beta.user")), "Buyer", "beta.user", new QueryParametersDataContract()));

            Assert.Equal("GC-002", Assert.Single(model.MatchingResult).Number);
            Assert.True(model.SearchExecuted);
            Assert.True(model.DisplayAdvancedParams);
            Assert.Equal("gc-", model.SearchCriteria.Filters["Number"]);
            Assert.Equal(PagingStyle.Pages, model.CurrentPagingStyle);
            Assert.Equal(2, model.PageNumber);
            Assert.Equal(2, model.GuarantingContractTypes.Count);
            Assert.Equal(3, model.GuarantingContractStates.Count);
            Assert.Equal(new long[] { 2 }, bulk.BuyerGuarantingContractsSelected);
            Assert.Equal(PagingStyle.None, bulk.CurrentPagingStyle);
            Assert.False(bulk.DisplayAdvancedParams);
        }

        [Fact]
        public void ManagementModelWithoutParametersRunsNoSearch()
        {
            var model = service.InitGuarantingContractManagementModel(Model(new InitGuarantingContractManagementModelRequestMessage(StandIns.Info("omega.user")), "FinancialEntity", "omega.user", null));

            Assert.False(model.SearchExecuted);
            Assert.Null(model.MatchingResult);
            Assert.Equal(3, model.GuarantingContractStates.Count);
        }

        [Fact]
        public void ManagementModelRefusesAPerspectiveItsRowsLack()
        {
            var request = Model(new InitGuarantingContractManagementModelRequestMessage(StandIns.Info("delta.user")), "Supplier", "delta.user", new QueryParametersDataContract());

            Assert.Contains("Perspective Supplier", Assert.ThrowsAny<FaultException>(() => service.InitGuarantingContractManagementModel(request)).Message);
        }

        [Fact]
        public void BuyerEditModelGivesPlafondFiguresOrCompaniesWithoutGuaranting()
        {
            StandIns.Change<PaymentMap>(1, m => m.StateId = 2);

            var model = service.InitBuyerGuarantingContractEditModel(new InitBuyerGuarantingContractEditModelRequestMessage(StandIns.Info("omega.user")) { Id = 1 });
            var empty = service.InitBuyerGuarantingContractEditModel(new InitBuyerGuarantingContractEditModelRequestMessage(StandIns.Info("omega.user")));

            Assert.Equal("GC-001", model.BuyerGuarantingContract.Number);
            Assert.Equal("Alpha Retail", model.CompanyName);
            Assert.Equal("OMEGA", model.FinancialEntity.Code);
            Assert.Equal(new[] { "INV-001", "INV-002" }, model.FinancialDocuments.Select(d => d.Number));
            Assert.Equal(3000m, model.PendingPaymentAmount);
            Assert.Equal(1000m, model.AvailablePlafond);
            Assert.Equal(new[] { "Delta Supplies", "Epsilon Parts", "Gamma Stores", "Omega Bank" }, empty.FoundCompanies.Select(c => c.Name));
        }

        [Fact]
        public void StateChangesAddAVersionEach()
        {
            service.BuyerGuarantingContractActivate(new BuyerGuarantingContractActivateRequestMessage(StandIns.Info("omega.user")) { BuyerGuarantingContractIds = new List<long> { 2 } });
            service.BuyerGuarantingContractDeactivate(new BuyerGuarantingContractDeactivateRequestMessage(StandIns.Info("omega.user")) { BuyerGuarantingContractIds = new List<long> { 1 } });
            service.BuyerGuarantingContractClose(new BuyerGuarantingContractCloseRequestMessage(StandIns.Info("omega.user")) { BuyerGuarantingContractIds = new List<long> { 2 } });

            Assert.Equal("INACTIVE", StateOf(1));
            Assert.Equal("CLOSED", StateOf(2));
            var version = service.InitBuyerGuarantingContractVersionDisplayModel(new InitBuyerGuarantingContractVersionDisplayModelRequestMessage(StandIns.Info("omega.user")) { Id = 5 }).BuyerGuarantingContractVersion;
            Assert.Equal(2, version.BuyerGuarantingContractId);
            Assert.Equal(3, version.VersionNumber);
            Assert.Equal(3, version.StateId);
            Assert.Equal(5000m, version.Plafond);
            Assert.Equal("omega.user", version.CreatedBy);
        }

        [Fact]
        public void StateChangesAreRefusedAllOrNone()
        {
            var activate = new BuyerGuarantingContractActivateRequestMessage(StandIns.Info("omega.user")) { BuyerGuarantingContractIds = new List<long> { 2, 1 } };
            Assert.Contains("BuyerGuarantingContract 1 is not INACTIVE", Assert.ThrowsAny<FaultException>(() => service.BuyerGuarantingContractActivate(activate)).Message);
            Assert.Equal("INACTIVE", StateOf(2));

            StandIns.Change<PaymentMap>(1, m => m.StateId = 4);
            var close = new BuyerGuarantingContractCloseRequestMessage(StandIns.Info("omega.user")) { BuyerGuarantingContractIds = new List<long> { 1 } };
            Assert.Contains("has pending payment maps", Assert.ThrowsAny<FaultException>(() => service.BuyerGuarantingContractClose(close)).Message);
            Assert.Equal("ACTIVE", StateOf(1));
        }

        [Fact]
        public void SupplierEditModelGivesTheContractOrTheBuyersWithAnActiveContract()
        {
            var model = service.InitSupplierGuarantingContractEditModel(new InitSupplierGuarantingContractEditModelRequestMessage(StandIns.Info("omega.user")) { Id = 1 });
            var empty = service.InitSupplierGuarantingContractEditModel(new InitSupplierGuarantingContractEditModelRequestMessage(StandIns.Info("omega.user")));

            Assert.Equal("SGC-001", model.SupplierGuarantingContract.Number);
            Assert.Equal("DELTA", model.Supplier.Code);
            Assert.Equal("OMEGA", model.FinancialEntity.Code);
            Assert.Equal(new[] { "ALPHA", "BETA" }, model.BuyerCompanies.Select(c => c.Code));
            Assert.Equal(new[] { "ALPHA" }, empty.BuyerCompanies.Select(c => c.Code));
        }

        [Fact]
        public void CompanySearchWithoutGuarantingFiltersByNameAndPages()
        {
            var byName = service.CompanySearchWithoutGuaranting(new CompanySearchWithoutGuarantingRequestMessage(StandIns.Info("omega.user")) { CompanyName = "GA" });
            var paged = service.CompanySearchWithoutGuaranting(new CompanySearchWithoutGuarantingRequestMessage(StandIns.Info("omega.user")) { StartIdx = 1, EndIdx = 2 });

            Assert.Equal(new[] { "Gamma Stores", "Omega Bank" }, byName.Companies.Select(c => c.Name));
            Assert.Equal(new[] { "EPSILON", "GAMMA" }, paged.Companies.Select(c => c.Code));
        }
    }
}
