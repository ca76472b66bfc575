/*
 * Request and response messages for the guaranting service, each a property bag that derives from
 * RequestMessageBase or ResponseMessageBase. Every request has a parameterless constructor and one
 * that takes a MessageInfo and passes it to its base class. The management-model requests add
 * nothing to ManagementModelRequestMessage, so each screen is told apart by type alone. Their
 * responses extend the generic ManagementModelResponseMessage with a row type and their own
 * lookups. Several payment-map messages carry the same members as the payment-map
 * business-transaction inputs and outputs, with entities replaced by data contracts and some lists
 * by CustomListDataContract.
 */
using System.Collections.Generic;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Contracts.References;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using Fenlalio.CommonLibrary.EntitiesBase.SOA;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Guaranting.Services.Contracts.Contracts
{
    /// <summary>
    /// The request shared by the management models: the search to run and who runs it.
    /// </summary>
    public class ManagementModelRequestMessage : RequestMessageBase
    {
        /// <summary>
        /// These two constructor forms recur on every request in this file; the MessageInfo form
        /// hands its argument to RequestMessageBase.
        /// </summary>
        public ManagementModelRequestMessage() { }
        public ManagementModelRequestMessage(MessageInfo info) : base(info) { }
        public QueryParametersDataContract InitialSearchParameters { get; set; }
        /// <summary>
        /// Spelled PerpectiveName, like the business-transaction input member the payment-map Init
        /// reads. The bank model never reads it and always uses FinancialEntity.
        /// </summary>
        public string PerpectiveName { get; set; }
        /// <summary>
        /// The payment-map Init looks up the company from the same-named input member, not from the
        /// session user, to decide which contract it returns.
        /// </summary>
        public string LoggedUserCode { get; set; }
        public string ControllerScreenCode { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    /// <summary>
    /// The response shared by the management models: the rows found and the search state.
    /// </summary>
    public class ManagementModelResponseMessage<TRow> : ResponseMessageBase
    {
        /// <summary>
        /// Rows found by the search. TRow lets each screen choose its own result contract: both
        /// payment-map lists use PaymentMapSearchQueryResultSetDataContract, and the
        /// financial-document list uses its own.
        /// </summary>
        public CustomListDataContract<TRow> MatchingResult { get; set; }
        public QueryParametersDataContract SearchCriteria { get; set; }
        /// <summary>
        /// The flag and paging members are nullable, so a response can leave any of them unset
        /// instead of sending a default value.
        /// </summary>
        public bool? DisplayAdvancedParams { get; set; }
        public bool? SearchExecuted { get; set; }
        public int? PageNumber { get; set; }
        public int? StartIndex { get; set; }
        public int? EndIndex { get; set; }
        /// <summary>
        /// A nullable enum, so no paging style is sent when the response leaves it unset.
        /// </summary>
        public PagingStyle? CurrentPagingStyle { get; set; }
        public bool? CustomSearchMode { get; set; }
        public FolderDataContract SelectedFolder { get; set; }
        public CustomListDataContract<FolderDataContract> ExtraFolders { get; set; }
        public CustomQueryResultDataContract CustomQueryResult { get; set; }
        public CustomListDataContract<CustomQueryColumnDataContract> CustomQueryColumns { get; set; }
    }

    /// <summary>
    /// This request and the other guaranting-contract and financial-document management requests
    /// follow one pattern: no members of their own, only a distinct type per screen.
    /// </summary>
    public class InitGuarantingContractManagementModelRequestMessage : ManagementModelRequestMessage
    {
        public InitGuarantingContractManagementModelRequestMessage() { }
        public InitGuarantingContractManagementModelRequestMessage(MessageInfo info) : base(info) { }
    }

    public class InitGuarantingContractManagementBulkActionModelRequestMessage : ManagementModelRequestMessage
    {
        public InitGuarantingContractManagementBulkActionModelRequestMessage() { }
        public InitGuarantingContractManagementBulkActionModelRequestMessage(MessageInfo info) : base(info) { }
    }

    /// <summary>
    /// Request for the payment-map management screen; the bulk-action and bank variants below
    /// differ from it only by type.
    /// </summary>
    public class InitPaymentMapManagementModelRequestMessage : ManagementModelRequestMessage
    {
        public InitPaymentMapManagementModelRequestMessage() { }
        public InitPaymentMapManagementModelRequestMessage(MessageInfo info) : base(info) { }
    }

    public class InitPaymentMapManagementBulkActionModelRequestMessage : ManagementModelRequestMessage
    {
        public InitPaymentMapManagementBulkActionModelRequestMessage() { }
        public InitPaymentMapManagementBulkActionModelRequestMessage(MessageInfo info) : base(info) { }
    }

    public class InitPaymentMapBankManagementModelRequestMessage : ManagementModelRequestMessage
    {
        public InitPaymentMapBankManagementModelRequestMessage() { }
        public InitPaymentMapBankManagementModelRequestMessage(MessageInfo info) : base(info) { }
    }

    public class InitFinancialDocumentManagementModelRequestMessage : ManagementModelRequestMessage
    {
        public InitFinancialDocumentManagementModelRequestMessage() { }
        public InitFinancialDocumentManagementModelRequestMessage(MessageInfo info) : base(info) { }
    }

    /// <summary>
    /// Adds the contract-type and contract-state lookups to the generic response.
    /// </summary>
    public class InitGuarantingContractManagementModelResponseMessage : ManagementModelResponseMessage<GuarantingContractSearchQueryResultSetDataContract>
    {
        public CustomListDataContract<GuarantingContractTypeDataContract> GuarantingContractTypes { get; set; }
        public CustomListDataContract<GuarantingContractStateDataContract> GuarantingContractStates { get; set; }
    }

    /// <summary>
    /// Derives from the non-bulk response, so a bulk screen gets the same search results and
    /// lookups plus the ids of the selected contracts.
    /// </summary>
    public class InitGuarantingContractManagementBulkActionModelResponseMessage : InitGuarantingContractManagementModelResponseMessage
    {
        public CustomListDataContract<long> BuyerGuarantingContractsSelected { get; set; }
    }

    /// <summary>
    /// Carries the same three additions as InitPaymentMapManagementModelBusinessTransactionOuput,
    /// with the states as a CustomListDataContract of state contracts and the contract as a data
    /// contract.
    /// </summary>
    public class InitPaymentMapManagementModelResponseMessage : ManagementModelResponseMessage<PaymentMapSearchQueryResultSetDataContract>
    {
        public CustomListDataContract<PaymentMapStateDataContract> PaymentMapStates { get; set; }
        public BuyerGuarantingContractDataContract BuyerGuarantingContract { get; set; }
        public bool? IsBuyerGuarantingContractActive { get; set; }
    }

    public class InitPaymentMapManagementBulkActionModelResponseMessage : InitPaymentMapManagementModelResponseMessage
    {
        /// <summary>
        /// Matches the bulk-action output member, which Init fills with the ids of the rows found,
        /// or null when there is no result list.
        /// </summary>
        public CustomListDataContract<long> PaymentMapsSelected { get; set; }
    }

    /// <summary>
    /// Adds nothing to the generic response, just as
    /// InitPaymentMapBankManagementModelBusinessTransactionOuput adds nothing to its base.
    /// </summary>
    public class InitPaymentMapBankManagementModelResponseMessage : ManagementModelResponseMessage<PaymentMapSearchQueryResultSetDataContract> { }

    /// <summary>
    /// Holds two state lists of the same contract type; the financial documents handled by the
    /// business transactions also carry both a StateId and a StateByFinancialEntityId.
    /// </summary>
    public class InitFinancialDocumentManagementModelResponseMessage : ManagementModelResponseMessage<FinancialDocumentSearchQueryResultSetDataContract>
    {
        public CustomListDataContract<FinancialDocumentStateDataContract> FinancialDocumentStates { get; set; }
        public CustomListDataContract<FinancialDocumentStateDataContract> FinancialDocumentStateByFinancialEntity { get; set; }
    }

    public class CreatePaymentMapSignatureDataRequestMessage : RequestMessageBase
    {
        public CreatePaymentMapSignatureDataRequestMessage() { }
        public CreatePaymentMapSignatureDataRequestMessage(MessageInfo info) : base(info) { }
        /// <summary>
        /// Not nullable, so an unset id arrives as 0 rather than null.
        /// </summary>
        public long PaymentMapId { get; set; }
    }

    public class CreatePaymentMapSignatureDataResponseMessage : ResponseMessageBase
    {
        /// <summary>
        /// The document created for the map, whose id the signature-data transaction stores on the
        /// map as DocumentId.
        /// </summary>
        public DocumentDataContract PaymentMapDocument { get; set; }
    }

    public class PaymentMapSendToApprovalRequestMessage : RequestMessageBase
    {
        public PaymentMapSendToApprovalRequestMessage() { }
        public PaymentMapSendToApprovalRequestMessage(MessageInfo info) : base(info) { }
        /// <summary>
        /// This list and the other two PaymentMapIds lists below have no initializer and stay null
        /// unless set, whereas the matching business-transaction inputs start as empty lists.
        /// </summary>
        public List<long> PaymentMapIds { get; set; }
    }

    /// <summary>
    /// Like the matching business-transaction outputs, the three state-change responses carry
    /// nothing back, including no per-map check messages.
    /// </summary>
    public class PaymentMapSendToApprovalResponseMessage : ResponseMessageBase { }

    public class PaymentMapRejectRequestMessage : RequestMessageBase
    {
        public PaymentMapRejectRequestMessage() { }
        public PaymentMapRejectRequestMessage(MessageInfo info) : base(info) { }
        public List<long> PaymentMapIds { get; set; }
    }

    public class PaymentMapRejectResponseMessage : ResponseMessageBase { }

    public class PaymentMapSendForPaymentRequestMessage : RequestMessageBase
    {
        public PaymentMapSendForPaymentRequestMessage() { }
        public PaymentMapSendForPaymentRequestMessage(MessageInfo info) : base(info) { }
        public List<long> PaymentMapIds { get; set; }
    }

    public class PaymentMapSendForPaymentResponseMessage : ResponseMessageBase { }

    public class ExportPaymentMapToBESRequestMessage : RequestMessageBase
    {
        public ExportPaymentMapToBESRequestMessage() { }
        public ExportPaymentMapToBESRequestMessage(MessageInfo info) : base(info) { }
        /// <summary>
        /// A single map id that is not nullable, so an unset value arrives as 0.
        /// </summary>
        public long PaymentMapId { get; set; }
    }

    public class ExportPaymentMapToBESResponseMessage : ResponseMessageBase
    {
        /// <summary>
        /// Required here, while ExportAllToBESResponseMessage makes its DocId nullable and adds a
        /// file count.
        /// </summary>
        public long DocId { get; set; }
    }

    public class ExportPaymentMapToBESsplitSuppliersRequestMessage : RequestMessageBase
    {
        public ExportPaymentMapToBESsplitSuppliersRequestMessage() { }
        public ExportPaymentMapToBESsplitSuppliersRequestMessage(MessageInfo info) : base(info) { }
        public long PaymentMapId { get; set; }
    }

    public class ExportPaymentMapToBESsplitSuppliersResponseMessage : ResponseMessageBase
    {
        /// <summary>
        /// Returns a string rather than a document id, unlike the single-map export response.
        /// </summary>
        public string FileURIParameters { get; set; }
    }

    public class ExportAllToBESRequestMessage : RequestMessageBase
    {
        public ExportAllToBESRequestMessage() { }
        public ExportAllToBESRequestMessage(MessageInfo info) : base(info) { }
    }

    public class ExportAllToBESResponseMessage : ResponseMessageBase
    {
        /// <summary>
        /// Both members are nullable, so the response can be sent with neither set.
        /// </summary>
        public long? DocId { get; set; }
        public int? NumberOfFiles { get; set; }
    }

    public class ImportPaymentMapFromBESRequestMessage : RequestMessageBase
    {
        public ImportPaymentMapFromBESRequestMessage() { }
        public ImportPaymentMapFromBESRequestMessage(MessageInfo info) : base(info) { }
        /// <summary>
        /// The import request names its file by a hash string, not by a numeric id.
        /// </summary>
        public string FileHash { get; set; }
    }

    public class ImportPaymentMapFromBESResponseMessage : ResponseMessageBase
    {
        public string ErrorMessage { get; set; }
    }

    public class InitImportFinancialDocumentsFromBESModelRequestMessage : RequestMessageBase
    {
        public InitImportFinancialDocumentsFromBESModelRequestMessage() { }
        public InitImportFinancialDocumentsFromBESModelRequestMessage(MessageInfo info) : base(info) { }
        public string ControllerInitActionName { get; set; }
    }

    public class InitImportFinancialDocumentsFromBESModelResponseMessage : ResponseMessageBase
    {
        /// <summary>
        /// Separate error and success texts rather than a flag; a caller tells the outcome apart by
        /// which one is set.
        /// </summary>
        public string ImportErrorMessage { get; set; }
        public string ImportSuccessMessage { get; set; }
    }

    public class IsPaymentMapSignedByUserRequestMessage : RequestMessageBase
    {
        public IsPaymentMapSignedByUserRequestMessage() { }
        public IsPaymentMapSignedByUserRequestMessage(MessageInfo info) : base(info) { }
        /// <summary>
        /// UserCode travels with the request, so the check can be asked for any user; the edit
        /// model uses the session user instead.
        /// </summary>
        public long PaymentMapId { get; set; }
        public string UserCode { get; set; }
    }

    public class IsPaymentMapSignedByUserResponseMessage : ResponseMessageBase
    {
        /// <summary>
        /// The matching transaction gives false both when the map has no linked document and when
        /// the user has not signed, so this flag cannot tell those two cases apart.
        /// </summary>
        public bool PaymentMapIsSignedByUser { get; set; }
    }

    public class ApplyCreditNotesRequestMessage : RequestMessageBase
    {
        public ApplyCreditNotesRequestMessage() { }
        public ApplyCreditNotesRequestMessage(MessageInfo info) : base(info) { }
        /// <summary>
        /// Nullable, yet ApplyCreditNotesBusinessTransaction reads PaymentMapId.Value on its input,
        /// which throws when the id is null.
        /// </summary>
        public long? PaymentMapId { get; set; }
    }

    public class ApplyCreditNotesResponseMessage : ResponseMessageBase
    {
        /// <summary>
        /// In the matching output, Success is false with ErrorMessage set for a non-DRAFT map or
        /// when no notes qualify, and true with ErrorMessage null once notes are added.
        /// </summary>
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class BuyerGuarantingContractActivateRequestMessage : RequestMessageBase
    {
        public BuyerGuarantingContractActivateRequestMessage() { }
        public BuyerGuarantingContractActivateRequestMessage(MessageInfo info) : base(info) { }
        /// <summary>
        /// The activate, deactivate and close requests each take a list of ids, so one request can
        /// name several contracts; their responses carry nothing back.
        /// </summary>
        public List<long> BuyerGuarantingContractIds { get; set; }
    }

    public class BuyerGuarantingContractActivateResponseMessage : ResponseMessageBase { }

    public class BuyerGuarantingContractDeactivateRequestMessage : RequestMessageBase
    {
        public BuyerGuarantingContractDeactivateRequestMessage() { }
        public BuyerGuarantingContractDeactivateRequestMessage(MessageInfo info) : base(info) { }
        public List<long> BuyerGuarantingContractIds { get; set; }
    }

    public class BuyerGuarantingContractDeactivateResponseMessage : ResponseMessageBase { }

    public class BuyerGuarantingContractCloseRequestMessage : RequestMessageBase
    {
        public BuyerGuarantingContractCloseRequestMessage() { }
        public BuyerGuarantingContractCloseRequestMessage(MessageInfo info) : base(info) { }
        public List<long> BuyerGuarantingContractIds { get; set; }
    }

    public class BuyerGuarantingContractCloseResponseMessage : ResponseMessageBase { }

    public class InitBuyerGuarantingContractEditModelRequestMessage : RequestMessageBase
    {
        public InitBuyerGuarantingContractEditModelRequestMessage() { }
        public InitBuyerGuarantingContractEditModelRequestMessage(MessageInfo info) : base(info) { }
        public long? Id { get; set; }
        public ViewMode? ViewMode { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitBuyerGuarantingContractEditModelResponseMessage : ResponseMessageBase
    {
        public BuyerGuarantingContractDataContract BuyerGuarantingContract { get; set; }
        public CompanyDataContract Buyer { get; set; }
        public CompanyDataContract FinancialEntity { get; set; }
        public string CompanyName { get; set; }
        public CustomListDataContract<FinancialDocumentDataContract> FinancialDocuments { get; set; }
        public CustomListDataContract<LookupItemDataContract> FoundCompanies { get; set; }
        public string IBAN { get; set; }
        /// <summary>
        /// Nullable decimals, so an absent amount is not confused with zero. The send-to-approval
        /// check computes its available plafond as the contract's Plafond minus
        /// GuarantingRules.PendingAmountOf.
        /// </summary>
        public decimal? AvailablePlafond { get; set; }
        public decimal? PendingPaymentAmount { get; set; }
    }

    public class InitSupplierGuarantingContractEditModelRequestMessage : RequestMessageBase
    {
        public InitSupplierGuarantingContractEditModelRequestMessage() { }
        public InitSupplierGuarantingContractEditModelRequestMessage(MessageInfo info) : base(info) { }
        public long? Id { get; set; }
        public ViewMode? ViewMode { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitSupplierGuarantingContractEditModelResponseMessage : ResponseMessageBase
    {
        public SupplierGuarantingContractDataContract SupplierGuarantingContract { get; set; }
        public CompanyDataContract Supplier { get; set; }
        public CompanyDataContract FinancialEntity { get; set; }
        /// <summary>
        /// A list of buyer companies, unlike the buyer edit response, which carries a single Buyer.
        /// </summary>
        public CustomListDataContract<CompanyDataContract> BuyerCompanies { get; set; }
    }

    public class InitBuyerGuarantingContractVersionDisplayModelRequestMessage : RequestMessageBase
    {
        public InitBuyerGuarantingContractVersionDisplayModelRequestMessage() { }
        public InitBuyerGuarantingContractVersionDisplayModelRequestMessage(MessageInfo info) : base(info) { }
        public long? Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitBuyerGuarantingContractVersionDisplayModelResponseMessage : ResponseMessageBase
    {
        public BuyerGuarantingContractVersionDataContract BuyerGuarantingContractVersion { get; set; }
    }

    public class InitPaymentMapEditModelRequestMessage : RequestMessageBase
    {
        public InitPaymentMapEditModelRequestMessage() { }
        public InitPaymentMapEditModelRequestMessage(MessageInfo info) : base(info) { }
        /// <summary>
        /// A null id asks for a new map: the edit model then uses the session user's company
        /// contract and throws when there is none.
        /// </summary>
        public long? Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    /// <summary>
    /// Same members as InitPaymentMapEditModelBusinessTransactionOuput. The document lists and both
    /// selection lists become CustomListDataContract, while the sign-id, owner-code and owner-type
    /// lists stay plain List.
    /// </summary>
    public class InitPaymentMapEditModelResponseMessage : ResponseMessageBase
    {
        public PaymentMapDataContract PaymentMap { get; set; }
        public BuyerGuarantingContractDataContract BuyerGuarantingContract { get; set; }
        public CustomListDataContract<FinancialDocumentDataContract> FinancialDocuments { get; set; }
        public CustomListDataContract<FinancialDocumentDataContract> FinancialDocumentSearchResults { get; set; }
        public string FinancialDocumentSearchText { get; set; }
        public CustomListDataContract<long> FinancialDocumentSearchResultsSelection { get; set; }
        public CustomListDataContract<long> FinancialDocumentSelectionToRemove { get; set; }
        public DocumentDataContract DocumentToSign { get; set; }
        public bool? PaymentMapIsSignedByUser { get; set; }
        public bool? IsBuyerGuarantingContractActive { get; set; }
        /// <summary>
        /// Each sign list holds at most one id in the edit model, and SignDocumentIds is empty once
        /// the user has signed.
        /// </summary>
        public List<long> SignDocumentIds { get; set; }
        public List<long> SignAllDocumentIds { get; set; }
        public bool? CreateDefaultOwners { get; set; }
        /// <summary>
        /// Parallel lists of equal length: the owner type at each index belongs to the code at the
        /// same index, and the edit model sets every type to Buyer.
        /// </summary>
        public List<string> CustomOwnerCodes { get; set; }
        public List<string> CustomOwnerTypes { get; set; }
        /// <summary>
        /// These come from app settings in the edit model and stay null for a new map.
        /// </summary>
        public string SignatureType { get; set; }
        public string CreatedBy { get; set; }
        public string ProcessCodeBuyer { get; set; }
        public string ProcessCodeSupplier { get; set; }
    }

    public class InitFinancialDocumentDisplayModelRequestMessage : RequestMessageBase
    {
        public InitFinancialDocumentDisplayModelRequestMessage() { }
        public InitFinancialDocumentDisplayModelRequestMessage(MessageInfo info) : base(info) { }
        public long? Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitFinancialDocumentDisplayModelResponseMessage : ResponseMessageBase
    {
        public FinancialDocumentDataContract CurrentDocument { get; set; }
        public CustomListDataContract<FinancialDocumentStateDataContract> FinancialDocumentStates { get; set; }
        public CustomListDataContract<FinancialDocumentStateDataContract> StatesByFinancialEntity { get; set; }
        public CustomListDataContract<FinancialDocumentTypeDataContract> FinancialDocumentTypes { get; set; }
        public CustomListDataContract<FinancialConditionDataContract> FinancialConditions { get; set; }
        public bool? IsAssociatedToFinancialDossier { get; set; }
        public CustomListDataContract<FinancialDossierDataContract> FinancialDossiers { get; set; }
        public FinancialDossierDataContract CurrentFinancialDossier { get; set; }
        public CompanyDataContract Buyer { get; set; }
        public CompanyDataContract Supplier { get; set; }
    }

    public class CompanySearchWithoutGuarantingRequestMessage : RequestMessageBase
    {
        public CompanySearchWithoutGuarantingRequestMessage() { }
        public CompanySearchWithoutGuarantingRequestMessage(MessageInfo info) : base(info) { }
        public string CompanyName { get; set; }
        public int? StartIdx { get; set; }
        public int? EndIdx { get; set; }
    }

    public class CompanySearchWithoutGuarantingResponseMessage : ResponseMessageBase
    {
        /// <summary>
        /// Returned as lookup items, the same type used for FoundCompanies in the buyer-contract
        /// edit response.
        /// </summary>
        public CustomListDataContract<LookupItemDataContract> Companies { get; set; }
    }
}
