/*
 * Business transactions for payment maps. Each one pairs an input class with an output class and
 * sets Output in ExecuteInternal. Entities are read through RepositoryContext.Current, and state
 * and amount rules are left to GuarantingRules. The management and bulk-action models share the
 * static Init, and the bulk one also collects the ids of the rows found; the bank model runs its
 * own filtered search. Approval, rejection and sending for payment move maps between state codes
 * through GuarantingRules.ChangeState, which runs a check on each map. The signature-data
 * transaction links a generated text document to the map, and the edit model and the signed-by
 * check read that link back.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using AlneDex.Entities.Marketplace;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities;

namespace AlneDex.Guaranting.Entities.Contracts.BusinessTransactions
{
    /// <summary>
    /// Declares nothing of its own; Init reads PerpectiveName and LoggedUserCode from the shared
    /// base input.
    /// </summary>
    public class InitPaymentMapManagementModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    /// <summary>
    /// Search output for the management screen, extended with the map-state lookup and the logged
    /// user's company contract. The bulk-action output derives from it so that Init can fill both.
    /// </summary>
    public class InitPaymentMapManagementModelBusinessTransactionOuput : ManagementModelBusinessTransactionOuput<PaymentMapSearchQueryResultSetDataContract>
    {
        public List<PaymentMapState> PaymentMapStates { get; set; }
        public BuyerGuarantingContract BuyerGuarantingContract { get; set; }
        /// <summary>
        /// Init always sets this to true or false, never null: a company without a contract gives
        /// false, so callers can test it without checking the contract first.
        /// </summary>
        public bool? IsBuyerGuarantingContractActive { get; set; }
    }

    /// <summary>
    /// Search model for the payment-map management screen. ExecuteInternal only hands a new output
    /// to Init, so changes to what this screen returns belong in Init.
    /// </summary>
    public class InitPaymentMapManagementModelBusinessTransaction : BusinessTransactionBase<InitPaymentMapManagementModelBusinessTransactionInput, InitPaymentMapManagementModelBusinessTransactionOuput>
    {
        public InitPaymentMapManagementModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            Output = Init(Input, new InitPaymentMapManagementModelBusinessTransactionOuput());
        }

        /// <summary>
        /// The search, the map states and the logged user's company contract, shared with the
        /// bulk-action model.
        /// </summary>
        internal static TOutput Init<TOutput>(ManagementModelBusinessTransactionInput input, TOutput output)
            where TOutput : InitPaymentMapManagementModelBusinessTransactionOuput
        {
            // Runs the payment-map search under the perspective named in the input. The bank model
            // instead passes the fixed name FinancialEntity and a row predicate.
            ManagementModel.Search(input, output, PaymentMapSearchQuery.Execute, input.PerpectiveName);
            // Every PaymentMapState row is loaded, with no filter.
            output.PaymentMapStates = RepositoryContext.Current.Query<PaymentMapState>();
            // The company comes from input.LoggedUserCode, the code carried in the input, whereas
            // the edit model uses SessionInfo.UserCode. OpenContractOf may return null here, and
            // the next step allows for that.
            output.BuyerGuarantingContract = GuarantingRules.OpenContractOf(GuarantingRules.CompanyIdOf(input.LoggedUserCode));
            // The null test comes first so StateOf never gets a null contract. Only the exact,
            // case-sensitive code ACTIVE gives true.
            output.IsBuyerGuarantingContractActive = output.BuyerGuarantingContract != null && GuarantingRules.StateOf(output.BuyerGuarantingContract) == "ACTIVE";
            return output;
        }
    }

    public class InitPaymentMapManagementBulkActionModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitPaymentMapManagementBulkActionModelBusinessTransactionOuput : InitPaymentMapManagementModelBusinessTransactionOuput
    {
        /// <summary>
        /// Ids of the rows in MatchingResult after the shared search, or null when there is no
        /// result list.
        /// </summary>
        public List<long> PaymentMapsSelected { get; set; }
    }

    public class InitPaymentMapManagementBulkActionModelBusinessTransaction : BusinessTransactionBase<InitPaymentMapManagementBulkActionModelBusinessTransactionInput, InitPaymentMapManagementBulkActionModelBusinessTransactionOuput>
    {
        public InitPaymentMapManagementBulkActionModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // Calling Init with the derived output type makes TOutput the bulk-action output, so
            // its extra member can be set below without a cast.
            Output = InitPaymentMapManagementModelBusinessTransaction.Init(Input, new InitPaymentMapManagementBulkActionModelBusinessTransactionOuput());
            // The null-conditional turns a missing MatchingResult into a null list instead of an
            // exception. Otherwise the ids keep row order: rows with ids 7, 3 and 9 give [7, 3,
            // 9].
            Output.PaymentMapsSelected = Output.MatchingResult?.Select(row => row.Id).ToList();
        }
    }

    public class InitPaymentMapBankManagementModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitPaymentMapBankManagementModelBusinessTransactionOuput : ManagementModelBusinessTransactionOuput<PaymentMapSearchQueryResultSetDataContract> { }

    /// <summary>
    /// Search model for the bank-side list. Unlike the other two, it builds its own output and adds
    /// no state lookup or contract.
    /// </summary>
    public class InitPaymentMapBankManagementModelBusinessTransaction : BusinessTransactionBase<InitPaymentMapBankManagementModelBusinessTransactionInput, InitPaymentMapBankManagementModelBusinessTransactionOuput>
    {
        public InitPaymentMapBankManagementModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // The predicate below compares each row's StateCode with these three codes using the
            // default, ordinal and case-sensitive string equality, so a row in DRAFT or
            // PENDING_APPROVAL fails it.
            var states = new[] { "SENT_FOR_PAYMENT", "EXPORTED", "PAID" };
            Output = new InitPaymentMapBankManagementModelBusinessTransactionOuput();
            // The perspective is fixed to FinancialEntity here rather than taken from
            // Input.PerpectiveName.
            ManagementModel.Search(Input, Output, PaymentMapSearchQuery.Execute, "FinancialEntity", row => states.Contains(row.StateCode));
        }
    }

    /// <summary>
    /// A null Id asks for a new map; a value asks to load the stored map with that id.
    /// </summary>
    public class InitPaymentMapEditModelBusinessTransactionInput
    {
        public long? Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    /// <summary>
    /// Which members are filled depends on the branch taken. The map, its documents, signature
    /// data, owners and settings are filled only for an existing map; the contract, the active flag
    /// and the candidate documents are filled in both cases.
    /// </summary>
    public class InitPaymentMapEditModelBusinessTransactionOuput
    {
        public PaymentMap PaymentMap { get; set; }
        public BuyerGuarantingContract BuyerGuarantingContract { get; set; }
        public List<FinancialDocument> FinancialDocuments { get; set; }
        public List<FinancialDocument> FinancialDocumentSearchResults { get; set; }
        public string FinancialDocumentSearchText { get; set; }
        public List<long> FinancialDocumentSearchResultsSelection { get; set; }
        public List<long> FinancialDocumentSelectionToRemove { get; set; }
        /// <summary>
        /// DocumentToSign, PaymentMapIsSignedByUser and both sign-id lists stay null when the map
        /// has no linked document.
        /// </summary>
        public Document DocumentToSign { get; set; }
        public bool? PaymentMapIsSignedByUser { get; set; }
        public bool? IsBuyerGuarantingContractActive { get; set; }
        /// <summary>
        /// SignDocumentIds is empty once the session user has signed and otherwise holds the linked
        /// document's id; SignAllDocumentIds always holds that id. Each list holds at most one id.
        /// </summary>
        public List<long> SignDocumentIds { get; set; }
        public List<long> SignAllDocumentIds { get; set; }
        /// <summary>
        /// Parsed from app settings, so it is null for a new map and true or false for an existing
        /// one.
        /// </summary>
        public bool? CreateDefaultOwners { get; set; }
        /// <summary>
        /// CustomOwnerCodes and CustomOwnerTypes are parallel lists of equal length: the type at
        /// each index belongs to the code at the same index.
        /// </summary>
        public List<string> CustomOwnerCodes { get; set; }
        public List<string> CustomOwnerTypes { get; set; }
        public string SignatureType { get; set; }
        public string CreatedBy { get; set; }
        public string ProcessCodeBuyer { get; set; }
        public string ProcessCodeSupplier { get; set; }
    }

    public class InitPaymentMapEditModelBusinessTransaction : BusinessTransactionBase<InitPaymentMapEditModelBusinessTransactionInput, InitPaymentMapEditModelBusinessTransactionOuput>
    {
        public InitPaymentMapEditModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var context = RepositoryContext.Current;
            // The session user, not a code from the input, drives the signed-by check and the
            // contract lookup for a new map.
            var user = SessionInfo.UserCode;
            Output = new InitPaymentMapEditModelBusinessTransactionOuput();
            if (Input.Id.HasValue)
            {
                var map = context.Get<PaymentMap>(Input.Id.Value);
                Output.PaymentMap = map;
                // The contract is loaded by the map's own BuyerGuarantingContractId, not by the
                // user's company, so an existing map always shows the contract it was made under.
                Output.BuyerGuarantingContract = context.Get<BuyerGuarantingContract>(map.BuyerGuarantingContractId);
                Output.FinancialDocuments = GuarantingRules.DocumentsOf(map);
                Output.CreatedBy = map.CreatedBy;
                // Every user of the buyer company on the map's contract becomes an owner code, in
                // query order.
                Output.CustomOwnerCodes = context.Query<User>().Where(u => u.CompanyId == Output.BuyerGuarantingContract.BuyerId).Select(u => u.Code).ToList();
                // Each code gets the fixed type Buyer, so three users give three codes and
                // ["Buyer", "Buyer", "Buyer"].
                Output.CustomOwnerTypes = Output.CustomOwnerCodes.Select(code => "Buyer").ToList();
                if (map.DocumentId.HasValue)
                {
                    Output.DocumentToSign = context.Get<Document>(map.DocumentId.Value);
                    // A plain membership test of the session user's code in the document's
                    // SignedBy collection.
                    Output.PaymentMapIsSignedByUser = Output.DocumentToSign.SignedBy.Contains(user);
                    Output.SignAllDocumentIds = new List<long> { Output.DocumentToSign.Id };
                    // For example, document 42 not yet signed by this user gives [42] for both
                    // lists; once the user has signed, SignDocumentIds becomes empty.
                    Output.SignDocumentIds = Output.PaymentMapIsSignedByUser.Value ? new List<long>() : new List<long> { Output.DocumentToSign.Id };
                }
                // Settings are read only for an existing map. AppSettings returns null for a
                // missing key, so the three string settings may be null.
                var settings = ConfigurationManager.AppSettings;
                Output.SignatureType = settings["PaymentMapSignatureType"];
                Output.ProcessCodeBuyer = settings["PaymentMapProcessCodeBuyer"];
                Output.ProcessCodeSupplier = settings["PaymentMapProcessCodeSupplier"];
                // bool.Parse accepts only true or false, ignoring case. A missing key passes null
                // and throws ArgumentNullException, any other text throws FormatException, and
                // either one ends the whole transaction.
                Output.CreateDefaultOwners = bool.Parse(settings["PaymentMapCreateDefaultOwners"]);
            }
            else
            {
                // A new map gets the open contract of the session user's company, the same lookup
                // Init does for the list screen.
                Output.BuyerGuarantingContract = GuarantingRules.OpenContractOf(GuarantingRules.CompanyIdOf(user));
                // Throwing here means the state check below never receives a null contract on this
                // path.
                if (Output.BuyerGuarantingContract == null)
                {
                    throw new InvalidOperationException("The company of user " + user + " has no buyer guaranting contract");
                }
            }
            // Runs for both branches; only the exact code ACTIVE gives true.
            Output.IsBuyerGuarantingContractActive = GuarantingRules.StateOf(Output.BuyerGuarantingContract) == "ACTIVE";
            // Candidate documents depend on the contract alone, so they are loaded for new and
            // existing maps alike.
            Output.FinancialDocumentSearchResults = GuarantingRules.CandidatesOf(Output.BuyerGuarantingContract);
        }
    }

    public class PaymentMapSendToApprovalBusinessTransactionInput
    {
        /// <summary>
        /// Starts as an empty list, so an input built without setting the ids passes an empty list
        /// to ChangeState rather than null.
        /// </summary>
        public List<long> PaymentMapIds { get; set; } = new List<long>();
    }

    public class PaymentMapSendToApprovalBusinessTransactionOuput { }

    public class PaymentMapSendToApprovalBusinessTransaction : BusinessTransactionBase<PaymentMapSendToApprovalBusinessTransactionInput, PaymentMapSendToApprovalBusinessTransactionOuput>
    {
        public PaymentMapSendToApprovalBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var context = RepositoryContext.Current;
            // ChangeState gets the ids, the target state code and a per-map check. The check
            // returns null to allow the move, or a phrase saying why the map cannot move; each
            // phrase is worded to follow a mention of the map.
            GuarantingRules.ChangeState(Input.PaymentMapIds, "PENDING_APPROVAL", map =>
            {
                // The contract is loaded before the checks because two of them need it.
                var contract = context.Get<BuyerGuarantingContract>(map.BuyerGuarantingContractId);
                var state = GuarantingRules.StateOf(map);
                // Only DRAFT and REJECTED maps may be sent, so a rejected map can be sent again.
                // The checks run in order, and the first one that fails is the one returned.
                if (state != "DRAFT" && state != "REJECTED")
                {
                    return "is not DRAFT or REJECTED";
                }
                // A map with no documents is refused before any amount is computed.
                if (map.FinancialDocumentIds.Count == 0)
                {
                    return "has no financial documents";
                }
                if (GuarantingRules.StateOf(contract) != "ACTIVE")
                {
                    return "belongs to a contract that is not ACTIVE";
                }
                // The available plafond is the contract's Plafond minus its pending amount, and
                // the map's total must not exceed it; an equal total passes. For example, Plafond
                // 100000 with 70000 pending leaves 30000: a total of 30000 passes, while 30000.01
                // returns the message.
                return GuarantingRules.TotalOf(map) > contract.Plafond - GuarantingRules.PendingAmountOf(contract) ? "exceeds the available plafond" : null;
            });
            Output = new PaymentMapSendToApprovalBusinessTransactionOuput();
        }
    }

    public class PaymentMapRejectBusinessTransactionInput
    {
        public List<long> PaymentMapIds { get; set; } = new List<long>();
    }

    public class PaymentMapRejectBusinessTransactionOuput { }

    public class PaymentMapRejectBusinessTransaction : BusinessTransactionBase<PaymentMapRejectBusinessTransactionInput, PaymentMapRejectBusinessTransactionOuput>
    {
        public PaymentMapRejectBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // Rejection is allowed only from PENDING_APPROVAL; any other state returns the message
            // for that map.
            GuarantingRules.ChangeState(Input.PaymentMapIds, "REJECTED", map => GuarantingRules.StateOf(map) == "PENDING_APPROVAL" ? null : "is not PENDING_APPROVAL");
            Output = new PaymentMapRejectBusinessTransactionOuput();
        }
    }

    public class PaymentMapSendForPaymentBusinessTransactionInput
    {
        public List<long> PaymentMapIds { get; set; } = new List<long>();
    }

    public class PaymentMapSendForPaymentBusinessTransactionOuput { }

    public class PaymentMapSendForPaymentBusinessTransaction : BusinessTransactionBase<PaymentMapSendForPaymentBusinessTransactionInput, PaymentMapSendForPaymentBusinessTransactionOuput>
    {
        public PaymentMapSendForPaymentBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // Only PENDING_APPROVAL maps pass the check, so DRAFT or REJECTED maps cannot skip
            // approval.
            GuarantingRules.ChangeState(Input.PaymentMapIds, "SENT_FOR_PAYMENT", map => GuarantingRules.StateOf(map) == "PENDING_APPROVAL" ? null : "is not PENDING_APPROVAL");
            // The state id is looked up once, by code, before the loop that assigns it.
            var guaranteedId = GuarantingRules.DocumentStateId("GUARANTEED", true);
            // SelectMany joins the documents of every input map into one sequence, reloading each
            // map by its id.
            foreach (var document in Input.PaymentMapIds.SelectMany(id => GuarantingRules.DocumentsOf(RepositoryContext.Current.Get<PaymentMap>(id))))
            {
                // Only StateByFinancialEntityId changes here; the document's StateId is left as it
                // was.
                document.StateByFinancialEntityId = guaranteedId;
            }
            Output = new PaymentMapSendForPaymentBusinessTransactionOuput();
        }
    }

    public class CreatePaymentMapSignatureDataBusinessTransactionInput
    {
        public long PaymentMapId { get; set; }
    }

    public class CreatePaymentMapSignatureDataBusinessTransactionOuput
    {
        public Document PaymentMapDocument { get; set; }
    }

    public class CreatePaymentMapSignatureDataBusinessTransaction : BusinessTransactionBase<CreatePaymentMapSignatureDataBusinessTransactionInput, CreatePaymentMapSignatureDataBusinessTransactionOuput>
    {
        public CreatePaymentMapSignatureDataBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var context = RepositoryContext.Current;
            var map = context.Get<PaymentMap>(Input.PaymentMapId);
            var contract = context.Get<BuyerGuarantingContract>(map.BuyerGuarantingContractId);
            var documents = GuarantingRules.DocumentsOf(map);
            // The first three text lines are the map id, the buyer's company name and the
            // financial entity's company name, both companies reached through the map's contract.
            var lines = new List<string> { map.Id.ToString(), context.Get<Company>(contract.BuyerId).Name, context.Get<Company>(contract.FinancialEntityId).Name };
            // One line per document, in DocumentsOf order: the number, the supplier's company code
            // and the amount formatted by GuarantingRules.Amount, joined by semicolons.
            lines.AddRange(documents.Select(d => d.Number + ";" + context.Get<Company>(d.SupplierId).Code + ";" + GuarantingRules.Amount(d.Amount)));
            // The last line formats the sum of the raw amounts, not of the formatted strings.
            // Amounts 100 and 250.50 give 350.50 before formatting; with no documents the sum is
            // 0.
            lines.Add(GuarantingRules.Amount(documents.Sum(d => d.Amount)));
            // The file name carries the map id, so map 17 gives PaymentMap_17.txt; the session
            // user's code is passed along with the lines.
            var document = GuarantingRules.NewDocument("PaymentMap_" + map.Id + ".txt", lines, SessionInfo.UserCode);
            // The edit model and IsPaymentMapSignedByUser read this link later. Running this
            // transaction again replaces the link, so signatures on the earlier document are no
            // longer looked at.
            map.DocumentId = document.Id;
            Output = new CreatePaymentMapSignatureDataBusinessTransactionOuput { PaymentMapDocument = document };
        }
    }

    public class IsPaymentMapSignedByUserBusinessTransactionInput
    {
        public long PaymentMapId { get; set; }
        /// <summary>
        /// The user comes from the input, so the check can be made for any user, not only the
        /// session user.
        /// </summary>
        public string UserCode { get; set; }
    }

    public class IsPaymentMapSignedByUserBusinessTransactionOuput
    {
        public bool PaymentMapIsSignedByUser { get; set; }
    }

    public class IsPaymentMapSignedByUserBusinessTransaction : BusinessTransactionBase<IsPaymentMapSignedByUserBusinessTransactionInput, IsPaymentMapSignedByUserBusinessTransactionOuput>
    {
        public IsPaymentMapSignedByUserBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var context = RepositoryContext.Current;
            var map = context.Get<PaymentMap>(Input.PaymentMapId);
            // The && stops early, so a map with no linked document gives false without loading a
            // Document.
            Output = new IsPaymentMapSignedByUserBusinessTransactionOuput
            {
                PaymentMapIsSignedByUser = map.DocumentId.HasValue && context.Get<Document>(map.DocumentId.Value).SignedBy.Contains(Input.UserCode)
            };
        }
    }

    public class ApplyCreditNotesBusinessTransactionInput
    {
        /// <summary>
        /// Nullable, but ExecuteInternal reads .Value, so a null id throws
        /// InvalidOperationException before any check runs.
        /// </summary>
        public long? PaymentMapId { get; set; }
    }

    public class ApplyCreditNotesBusinessTransactionOuput
    {
        /// <summary>
        /// Success stays false on both error paths, and ErrorMessage stays null on success.
        /// </summary>
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class ApplyCreditNotesBusinessTransaction : BusinessTransactionBase<ApplyCreditNotesBusinessTransactionInput, ApplyCreditNotesBusinessTransactionOuput>
    {
        public ApplyCreditNotesBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var context = RepositoryContext.Current;
            var map = context.Get<PaymentMap>(Input.PaymentMapId.Value);
            Output = new ApplyCreditNotesBusinessTransactionOuput();
            // Only DRAFT maps take credit notes; any other state ends the transaction with a
            // message and no change.
            if (GuarantingRules.StateOf(map) != "DRAFT")
            {
                Output.ErrorMessage = "PaymentMap " + map.Id + " is not DRAFT";
                return;
            }
            var buyerId = context.Get<BuyerGuarantingContract>(map.BuyerGuarantingContractId).BuyerId;
            // Supplier ids of the documents already in the map; duplicates do no harm in the
            // Contains test below.
            var supplierIds = GuarantingRules.DocumentsOf(map).Select(d => d.SupplierId).ToList();
            // The ISSUED state id is looked up once and compared with each document's StateId.
            var issuedId = GuarantingRules.DocumentStateId("ISSUED", false);
            // A note qualifies when it has the contract's buyer, a supplier already present in the
            // map, the ISSUED state and a type flagged IsCreditNote, and when
            // GuarantingRules.InAnyMap reports it in no map.
            var creditNotes = context.Query<FinancialDocument>().Where(d => d.BuyerId == buyerId && supplierIds.Contains(d.SupplierId) && d.StateId == issuedId
                && context.Get<FinancialDocumentType>(d.TypeId).IsCreditNote && !GuarantingRules.InAnyMap(d)).ToList();
            // An empty result is reported as an error rather than as a success with nothing added.
            if (creditNotes.Count == 0)
            {
                Output.ErrorMessage = "No credit note to apply to PaymentMap " + map.Id;
                return;
            }
            // The ids are appended to the map's existing list, so the map keeps its original
            // documents and gains every qualifying note.
            map.FinancialDocumentIds.AddRange(creditNotes.Select(d => d.Id));
            Output.Success = true;
        }
    }
}
