/*
 * Declares the WCF service contract that the guaranting host exposes. Each operation takes exactly
 * one request message object and returns one response message object. None is marked one-way, so
 * every call waits for its response or a fault. The interface extends IServiceBase, so a client
 * bound to this contract also gets that interface's members. Nothing here holds logic: the file
 * only fixes the operation names and message shapes that clients bind to, and the implementing
 * service supplies the behaviour.
 */
using System.ServiceModel;
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Guaranting.Services.Contracts.Contracts
{
    /// <summary>
    /// The guaranting operations: contracts, payment maps, financial documents and BES bank files,
    /// and the gateways to the marketplace and community services.
    /// </summary>
    [ServiceContract]
    public interface IContractsService : IServiceBase
    {
        /// <summary>
        /// WCF names each operation after its method unless OperationContract sets a Name. Renaming
        /// any method in this interface therefore changes the action that callers send, and
        /// existing client proxies stop matching until they are regenerated.
        /// </summary>
        [OperationContract]
        CreatePaymentMapSignatureDataResponseMessage CreatePaymentMapSignatureData(CreatePaymentMapSignatureDataRequestMessage request);

        [OperationContract]
        PaymentMapSendToApprovalResponseMessage PaymentMapSendToApproval(PaymentMapSendToApprovalRequestMessage request);

        [OperationContract]
        InitFinancialDocumentManagementModelResponseMessage InitFinancialDocumentManagementModel(InitFinancialDocumentManagementModelRequestMessage request);

        [OperationContract]
        ExportPaymentMapToBESResponseMessage ExportPaymentMapToBES(ExportPaymentMapToBESRequestMessage request);

        [OperationContract]
        ExportAllToBESResponseMessage ExportAllToBES(ExportAllToBESRequestMessage request);

        [OperationContract]
        GuarantingContractSearchResponseMessage GuarantingContractSearch(GuarantingContractSearchRequestMessage request);

        [OperationContract]
        InitGuarantingContractManagementBulkActionModelResponseMessage InitGuarantingContractManagementBulkActionModel(InitGuarantingContractManagementBulkActionModelRequestMessage request);

        [OperationContract]
        InitPaymentMapBankManagementModelResponseMessage InitPaymentMapBankManagementModel(InitPaymentMapBankManagementModelRequestMessage request);

        [OperationContract]
        BuyerGuarantingContractCloseResponseMessage BuyerGuarantingContractClose(BuyerGuarantingContractCloseRequestMessage request);

        [OperationContract]
        PaymentMapSendForPaymentResponseMessage PaymentMapSendForPayment(PaymentMapSendForPaymentRequestMessage request);

        [OperationContract]
        ImportPaymentMapFromBESResponseMessage ImportPaymentMapFromBES(ImportPaymentMapFromBESRequestMessage request);

        [OperationContract]
        InitSupplierGuarantingContractEditModelResponseMessage InitSupplierGuarantingContractEditModel(InitSupplierGuarantingContractEditModelRequestMessage request);

        [OperationContract]
        InitImportFinancialDocumentsFromBESModelResponseMessage InitImportFinancialDocumentsFromBESModel(InitImportFinancialDocumentsFromBESModelRequestMessage request);

        [OperationContract]
        PaymentMapRejectResponseMessage PaymentMapReject(PaymentMapRejectRequestMessage request);

        [OperationContract]
        CUDPaymentMapResponseMessage CUDPaymentMap(CUDPaymentMapRequestMessage request);

        [OperationContract]
        FinancialDocumentSearchResponseMessage FinancialDocumentSearch(FinancialDocumentSearchRequestMessage request);

        [OperationContract]
        InitBuyerGuarantingContractVersionDisplayModelResponseMessage InitBuyerGuarantingContractVersionDisplayModel(InitBuyerGuarantingContractVersionDisplayModelRequestMessage request);

        [OperationContract]
        InitGuarantingContractManagementModelResponseMessage InitGuarantingContractManagementModel(InitGuarantingContractManagementModelRequestMessage request);

        [OperationContract]
        BuyerGuarantingContractDeactivateResponseMessage BuyerGuarantingContractDeactivate(BuyerGuarantingContractDeactivateRequestMessage request);

        [OperationContract]
        BuyerGuarantingContractActivateResponseMessage BuyerGuarantingContractActivate(BuyerGuarantingContractActivateRequestMessage request);

        [OperationContract]
        PaymentMapSearchResponseMessage PaymentMapSearch(PaymentMapSearchRequestMessage request);

        /// <summary>
        /// This is the only operation whose method name differs from its message type names. It
        /// takes GetCompanyByCodeRequestMessage and returns GetCompanyByCodeResponseMessage from
        /// the imported community companies contracts, the same pair that
        /// ICompaniesService.GetCompanyByCode uses. A change to those shared types therefore
        /// reaches both contracts, while the Gateway suffix keeps the operation names apart.
        /// </summary>
        [OperationContract]
        GetCompanyByCodeResponseMessage GetCompanyByCodeGateway(GetCompanyByCodeRequestMessage request);

        [OperationContract]
        IsPaymentMapSignedByUserResponseMessage IsPaymentMapSignedByUser(IsPaymentMapSignedByUserRequestMessage request);

        /// <summary>
        /// Each of the three BES export operations (ExportPaymentMapToBES, ExportAllToBES and this
        /// one) has its own request and response types. Changing the message shape of one leaves
        /// the other two untouched.
        /// </summary>
        [OperationContract]
        ExportPaymentMapToBESsplitSuppliersResponseMessage ExportPaymentMapToBESsplitSuppliers(ExportPaymentMapToBESsplitSuppliersRequestMessage request);

        [OperationContract]
        InitPaymentMapManagementBulkActionModelResponseMessage InitPaymentMapManagementBulkActionModel(InitPaymentMapManagementBulkActionModelRequestMessage request);

        [OperationContract]
        CompanySearchWithoutGuarantingResponseMessage CompanySearchWithoutGuaranting(CompanySearchWithoutGuarantingRequestMessage request);

        [OperationContract]
        InitPaymentMapManagementModelResponseMessage InitPaymentMapManagementModel(InitPaymentMapManagementModelRequestMessage request);

        [OperationContract]
        InitPaymentMapEditModelResponseMessage InitPaymentMapEditModel(InitPaymentMapEditModelRequestMessage request);

        [OperationContract]
        InitFinancialDocumentDisplayModelResponseMessage InitFinancialDocumentDisplayModel(InitFinancialDocumentDisplayModelRequestMessage request);

        [OperationContract]
        InitBuyerGuarantingContractEditModelResponseMessage InitBuyerGuarantingContractEditModel(InitBuyerGuarantingContractEditModelRequestMessage request);

        [OperationContract]
        ApplyCreditNotesResponseMessage ApplyCreditNotes(ApplyCreditNotesRequestMessage request);
    }
}
