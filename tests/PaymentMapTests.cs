/*
 * Tests the payment map lifecycle through ContractsService. It covers the buyer and bank
 * management models and the edit model with its signing fields. It also covers the move from draft
 * through approval, rejection and payment, the signable text built for a map, and the application
 * of credit notes. The helpers Create and Send wrap the CUD and send-to-approval calls for
 * alpha.user. State-changing calls are checked both for their effect on stored maps and documents
 * and for refusing a whole batch when one map is not eligible.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using AlneDex.Entities.Marketplace;
using AlneDex.Guaranting.Services.Contracts.Contracts;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;
using Xunit;

namespace Guaranting.Tests
{
    [Collection("StandIns")]
    public class PaymentMapTests : ServiceTests
    {
        /// <summary>
        /// Creates one draft map under the given contract and returns the id the service assigned
        /// to it.
        /// </summary>
        private long Create(long contractId, params long[] documentIds)
        {
            return service.CUDPaymentMap(new CUDPaymentMapRequestMessage(alpha) { EntitiesToCreate = Maps(0, contractId, documentIds) }).Entities[0].Id;
        }

        /// <summary>
        /// Sends the given maps to approval in a single request, so one refused map faults the
        /// whole batch.
        /// </summary>
        private void Send(params long[] ids)
        {
            service.PaymentMapSendToApproval(new PaymentMapSendToApprovalRequestMessage(alpha) { PaymentMapIds = ids.ToList() });
        }

        [Fact]
        public void ManagementModelsShowTheBuyersMapsAndTheBanksSentOnes()
        {
            var all = new QueryParametersDataContract();
            var model = service.InitPaymentMapManagementModel(new InitPaymentMapManagementModelRequestMessage(alpha) { PerpectiveName = "Buyer", LoggedUserCode = "alpha.user", InitialSearchParameters = all });
            var bulk = service.InitPaymentMapManagementBulkActionModel(new InitPaymentMapManagementBulkActionModelRequestMessage(alpha) { PerpectiveName = "Buyer", LoggedUserCode = "alpha.user", InitialSearchParameters = all });
            var bank = new InitPaymentMapBankManagementModelRequestMessage(alpha) { LoggedUserCode = "omega.user", InitialSearchParameters = all };

            // In the Buyer perspective alpha.user sees only map 1, total 3000, under its contract
            // GC-001. That contract is active.
            Assert.Equal(3000m, Assert.Single(model.MatchingResult).Total);
            Assert.Equal("GC-001", model.BuyerGuarantingContract.Number);
            Assert.True(model.IsBuyerGuarantingContractActive);
            Assert.Equal(new long[] { 1 }, bulk.PaymentMapsSelected);
            // The bank model lists no map while map 1 is still a draft. Once map 1 is at state 5
            // it shows up.
            Assert.Empty(service.InitPaymentMapBankManagementModel(bank).MatchingResult);
            StandIns.Change<PaymentMap>(1, m => m.StateId = 5);
            Assert.Single(service.InitPaymentMapBankManagementModel(bank).MatchingResult);
        }

        [Fact]
        public void EditModelGivesDocumentsCandidatesAndSigningFields()
        {
            // The signature document is created first, so the edit model can list its id among
            // SignDocumentIds.
            var document = service.CreatePaymentMapSignatureData(new CreatePaymentMapSignatureDataRequestMessage(alpha) { PaymentMapId = 1 }).PaymentMapDocument;
            var model = service.InitPaymentMapEditModel(new InitPaymentMapEditModelRequestMessage(alpha) { Id = 1 });
            var empty = service.InitPaymentMapEditModel(new InitPaymentMapEditModelRequestMessage(alpha));

            Assert.Equal(new[] { "INV-001", "INV-002" }, model.FinancialDocuments.Select(d => d.Number));
            // Search candidates are alpha's documents that map 1 does not already hold.
            Assert.Equal(new[] { "INV-003", "INV-004" }, model.FinancialDocumentSearchResults.Select(d => d.Number));
            Assert.False(model.PaymentMapIsSignedByUser);
            Assert.Equal(new[] { document.Id }, model.SignDocumentIds);
            Assert.Equal(new[] { "alpha.user" }, model.CustomOwnerCodes);
            Assert.Equal("XAdES", model.SignatureType);
            // With no Id, the edit model still resolves the caller's buyer contract, GC-001.
            Assert.Equal("GC-001", empty.BuyerGuarantingContract.Number);
            // gamma.user has no buyer contract, so even the empty edit model faults.
            Assert.ThrowsAny<FaultException>(() => service.InitPaymentMapEditModel(new InitPaymentMapEditModelRequestMessage(StandIns.Info("gamma.user"))));
        }

        [Fact]
        public void MapGoesThroughApprovalRejectionAndPayment()
        {
            // A second map under contract 1 over documents 3 and 4.
            var second = Create(1, 3, 4);
            Send(1);
            // Map 1 already pending approval uses up enough plafond that the second map no longer
            // fits.
            Assert.Contains("exceeds the available plafond", Assert.ThrowsAny<FaultException>(() => Send(second)).Message);
            // Rejection returns map 1 to state 3, from which it can be sent to approval again.
            service.PaymentMapReject(new PaymentMapRejectRequestMessage(alpha) { PaymentMapIds = new List<long> { 1 } });
            Assert.Equal(3, StandIns.Read<PaymentMap>(1).StateId);
            Send(1);
            service.PaymentMapSendForPayment(new PaymentMapSendForPaymentRequestMessage(alpha) { PaymentMapIds = new List<long> { 1 } });

            // After being sent for payment, map 1 is at state 4. Its documents 1 and 2 are set to
            // state 4 on the financial entity side too.
            Assert.Equal(4, StandIns.Read<PaymentMap>(1).StateId);
            var reject = new PaymentMapRejectRequestMessage(alpha) { PaymentMapIds = new List<long> { second } };
            // The second map is still a draft, so rejecting it is refused.
            Assert.Contains("is not PENDING_APPROVAL", Assert.ThrowsAny<FaultException>(() => service.PaymentMapReject(reject)).Message);
            Assert.All(new long[] { 1, 2 }, id => Assert.Equal(4, StandIns.Read<FinancialDocument>(id).StateByFinancialEntityId));
        }

        [Fact]
        public void SendToApprovalIsAllOrNoneAndNeedsAnActiveContract()
        {
            // Contract 2 is not active, so a map created under it cannot be sent to approval.
            var inactive = Create(2, 5);

            // Map 1 is eligible but sits in the same batch as the refused map, so it stays at
            // state 1.
            Assert.Contains("PaymentMap " + inactive + " belongs to a contract that is not ACTIVE", Assert.ThrowsAny<FaultException>(() => Send(1, inactive)).Message);
            Assert.Equal(1, StandIns.Read<PaymentMap>(1).StateId);
        }

        [Fact]
        public void SignatureDataDescribesTheMapAndSigningIsCheckedPerUser()
        {
            var document = service.CreatePaymentMapSignatureData(new CreatePaymentMapSignatureDataRequestMessage(alpha) { PaymentMapId = 1 }).PaymentMapDocument;
            var check = new IsPaymentMapSignedByUserRequestMessage(alpha) { PaymentMapId = 1, UserCode = "alpha.user" };

            Assert.Equal("PaymentMap_1.txt", document.FileName);
            // The content lists the map id, buyer name and bank name, then one "number;supplier
            // code;amount" line per document with two decimals, and finally the total. Lines are
            // joined by "\n" with no trailing newline.
            Assert.Equal("1\nAlpha Retail\nOmega Bank\nINV-001;DELTA;1000.00\nINV-002;EPSILON;2000.00\n3000.00", Encoding.UTF8.GetString(document.Content));
            Assert.False(service.IsPaymentMapSignedByUser(check).PaymentMapIsSignedByUser);
            // Signing is detected by the user's code appearing in the document's SignedBy list.
            StandIns.Change<Document>(document.Id, d => d.SignedBy.Add("alpha.user"));
            Assert.True(service.IsPaymentMapSignedByUser(check).PaymentMapIsSignedByUser);
        }

        [Fact]
        public void CreditNotesJoinADraftMapOnlyOnce()
        {
            var apply = new ApplyCreditNotesRequestMessage(alpha) { PaymentMapId = 1 };

            Assert.True(service.ApplyCreditNotes(apply).Success);
            // Applying the available credit notes lowers map 1 from 3000 to 2800.
            Assert.Equal(2800m, service.PaymentMapSearch(new PaymentMapSearchRequestMessage(alpha)).Result.Single().Total);
            var again = service.ApplyCreditNotes(apply);
            // A second application finds no credit note left. It reports this through Success and
            // ErrorMessage, not a fault.
            Assert.False(again.Success);
            Assert.Contains("No credit note", again.ErrorMessage);
            StandIns.Change<PaymentMap>(1, m => m.StateId = 2);
            // A map that is not a draft is refused the same way, without a fault.
            Assert.Contains("is not DRAFT", service.ApplyCreditNotes(apply).ErrorMessage);
        }
    }
}
