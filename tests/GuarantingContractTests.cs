/*
 * Tests the guaranting contract operations of ContractsService. It covers the management and
 * bulk-action models with their perspective and paging rules, and the buyer and supplier edit
 * models. It also covers buyer contract state changes with the version each one writes, and the
 * search for companies without guaranting. Some tests first push the seeded data into a needed
 * state through StandIns.Change. They then check both the returned model and the stored entities
 * read back with StandIns.Read. Refused batch state changes are checked to leave every listed
 * contract as it was.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using AlneDex.Entities.Marketplace;
using AlneDex.Guaranting.Services.Contracts.Contracts;
using Fenlalio.CommonLibrary.SOA;
using Xunit;

namespace Guaranting.Tests
{
    [Collection("StandIns")]
    public class GuarantingContractTests : ServiceTests
    {
        /// <summary>
        /// Fills the fields shared by all management-model requests and returns the same instance,
        /// so it can be built inline. PerpectiveName is used as the contract spells it.
        /// </summary>
        private static T Model<T>(T request, string perspective, string user, QueryParametersDataContract parameters) where T : ManagementModelRequestMessage
        {
            request.PerpectiveName = perspective;
            request.LoggedUserCode = user;
            request.InitialSearchParameters = parameters;
            return request;
        }

        [Fact]
        public void ManagementModelsSearchWithFilterPerspectiveAndPaging()
        {
            // "gc-" matches both GC-001 and GC-002 regardless of case. The one-row window at index
            // 1 keeps only the second match, GC-002.
            var parameters = new QueryParametersDataContract { Filters = new Dictionary<string, string> { { "Number", "gc-" } }, StartIndex = 1, EndIndex = 1 };
            var model = service.InitGuarantingContractManagementModel(Model(new InitGuarantingContractManagementModelRequestMessage(omega), "FinancialEntity", "omega.user", parameters));
            // beta.user in the Buyer perspective with empty parameters gets exactly its own
            // contract, id 2, preselected.
            var bulk = service.InitGuarantingContractManagementBulkActionModel(Model(new InitGuarantingContractManagementBulkActionModelRequestMessage(StandIns.Info("beta.user")), "Buyer", "beta.user", new QueryParametersDataContract()));

            Assert.Equal("GC-002", Assert.Single(model.MatchingResult).Number);
            Assert.True(model.DisplayAdvancedParams);
            Assert.Equal(PagingStyle.Pages, model.CurrentPagingStyle);
            // A one-row window starting at index 1 is reported as page 2, one-based, with paging
            // by pages.
            Assert.Equal(2, model.PageNumber);
            Assert.Equal(new long[] { 2 }, bulk.BuyerGuarantingContractsSelected);
            Assert.Equal(PagingStyle.None, bulk.CurrentPagingStyle);
        }

        [Fact]
        public void ManagementModelRunsNoSearchWithoutParametersAndRefusesAPerspectiveItsRowsLack()
        {
            // Null search parameters skip the search entirely, so SearchExecuted is false and
            // MatchingResult stays null. The state list is still filled.
            var model = service.InitGuarantingContractManagementModel(Model(new InitGuarantingContractManagementModelRequestMessage(omega), "FinancialEntity", "omega.user", null));
            // The Supplier perspective is refused because the contract rows carry no data for it.
            // The fault names the perspective.
            var request = Model(new InitGuarantingContractManagementModelRequestMessage(omega), "Supplier", "delta.user", new QueryParametersDataContract());

            Assert.False(model.SearchExecuted);
            Assert.Null(model.MatchingResult);
            Assert.Equal(3, model.GuarantingContractStates.Count);
            Assert.Contains("Perspective Supplier", Assert.ThrowsAny<FaultException>(() => service.InitGuarantingContractManagementModel(request)).Message);
        }

        [Fact]
        public void BuyerEditModelGivesPlafondFiguresOrCompaniesWithoutGuaranting()
        {
            // Putting map 1 at state 2 makes its 3000 count as pending payment for contract 1.
            StandIns.Change<PaymentMap>(1, m => m.StateId = 2);

            var model = service.InitBuyerGuarantingContractEditModel(new InitBuyerGuarantingContractEditModelRequestMessage(omega) { Id = 1 });
            // Without an Id, the model returns candidate companies instead of a contract.
            var empty = service.InitBuyerGuarantingContractEditModel(new InitBuyerGuarantingContractEditModelRequestMessage(omega));

            Assert.Equal("Alpha Retail", model.CompanyName);
            Assert.Equal(new[] { "INV-001", "INV-002" }, model.FinancialDocuments.Select(d => d.Number));
            // Pending is map 1's two documents, 1000 plus 2000. The available plafond is expected
            // to be 1000 alongside that.
            Assert.Equal(3000m, model.PendingPaymentAmount);
            Assert.Equal(1000m, model.AvailablePlafond);
            // Alpha Retail and Beta Foods hold buyer contracts and are left out. The remaining
            // companies come sorted by name.
            Assert.Equal(new[] { "Delta Supplies", "Epsilon Parts", "Gamma Stores", "Omega Bank" }, empty.FoundCompanies.Select(c => c.Name));
        }

        [Fact]
        public void StateChangesAddAVersionEach()
        {
            // Contract 2 is activated and then closed, ending at state 3. Contract 1 is
            // deactivated, ending at state 2.
            service.BuyerGuarantingContractActivate(new BuyerGuarantingContractActivateRequestMessage(omega) { BuyerGuarantingContractIds = new List<long> { 2 } });
            service.BuyerGuarantingContractDeactivate(new BuyerGuarantingContractDeactivateRequestMessage(omega) { BuyerGuarantingContractIds = new List<long> { 1 } });
            service.BuyerGuarantingContractClose(new BuyerGuarantingContractCloseRequestMessage(omega) { BuyerGuarantingContractIds = new List<long> { 2 } });

            Assert.Equal(2, StandIns.Read<BuyerGuarantingContract>(1).StateId);
            Assert.Equal(3, StandIns.Read<BuyerGuarantingContract>(2).StateId);
            // Version record 5 is expected to be the one written by the close: version number 3,
            // state 3, created by the calling user.
            var version = service.InitBuyerGuarantingContractVersionDisplayModel(new InitBuyerGuarantingContractVersionDisplayModelRequestMessage(omega) { Id = 5 }).BuyerGuarantingContractVersion;
            Assert.Equal(3, version.VersionNumber);
            Assert.Equal(3, version.StateId);
            Assert.Equal("omega.user", version.CreatedBy);
        }

        [Fact]
        public void StateChangesAreRefusedAllOrNone()
        {
            // Contract 2 alone could be activated, but contract 1 in the same list is refused. The
            // whole call faults and contract 2 stays at state 2.
            var activate = new BuyerGuarantingContractActivateRequestMessage(omega) { BuyerGuarantingContractIds = new List<long> { 2, 1 } };
            Assert.Contains("BuyerGuarantingContract 1 is not INACTIVE", Assert.ThrowsAny<FaultException>(() => service.BuyerGuarantingContractActivate(activate)).Message);
            Assert.Equal(2, StandIns.Read<BuyerGuarantingContract>(2).StateId);

            // State 4 is the state a map reaches once sent for payment. With map 1 there, contract
            // 1 counts as having pending maps and cannot be closed.
            StandIns.Change<PaymentMap>(1, m => m.StateId = 4);
            var close = new BuyerGuarantingContractCloseRequestMessage(omega) { BuyerGuarantingContractIds = new List<long> { 1 } };
            Assert.Contains("has pending payment maps", Assert.ThrowsAny<FaultException>(() => service.BuyerGuarantingContractClose(close)).Message);
            Assert.Equal(1, StandIns.Read<BuyerGuarantingContract>(1).StateId);
        }

        [Fact]
        public void SupplierEditModelGivesTheContractOrTheBuyersWithAnActiveContract()
        {
            // With Id 1 the model holds the supplier contract, its supplier DELTA, and the buyers
            // ALPHA and BETA.
            var model = service.InitSupplierGuarantingContractEditModel(new InitSupplierGuarantingContractEditModelRequestMessage(omega) { Id = 1 });
            // Without an Id, only buyers holding an active contract are offered. That is ALPHA
            // alone, since BETA's contract 2 is not active.
            var empty = service.InitSupplierGuarantingContractEditModel(new InitSupplierGuarantingContractEditModelRequestMessage(omega));

            Assert.Equal("SGC-001", model.SupplierGuarantingContract.Number);
            Assert.Equal("DELTA", model.Supplier.Code);
            Assert.Equal(new[] { "ALPHA", "BETA" }, model.BuyerCompanies.Select(c => c.Code));
            Assert.Equal(new[] { "ALPHA" }, empty.BuyerCompanies.Select(c => c.Code));
        }

        [Fact]
        public void CompanySearchWithoutGuarantingFiltersByNameAndPages()
        {
            // "GA" matches anywhere in the name and ignores case, so Omega Bank is found along
            // with Gamma Stores.
            var byName = service.CompanySearchWithoutGuaranting(new CompanySearchWithoutGuarantingRequestMessage(omega) { CompanyName = "GA" });
            // The window from index 1 to 2 skips DELTA and keeps the next two companies by code,
            // EPSILON and GAMMA.
            var paged = service.CompanySearchWithoutGuaranting(new CompanySearchWithoutGuarantingRequestMessage(omega) { StartIdx = 1, EndIdx = 2 });

            Assert.Equal(new[] { "Gamma Stores", "Omega Bank" }, byName.Companies.Select(c => c.Name));
            Assert.Equal(new[] { "EPSILON", "GAMMA" }, paged.Companies.Select(c => c.Code));
        }
    }
}
