using System;
using System.Collections.Generic;
using System.Linq;
using AlneDex.Entities.Marketplace;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Guaranting.Entities.Contracts.BusinessTransactions
{
    public class InitPaymentMapManagementModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitPaymentMapManagementModelBusinessTransactionOuput : ManagementModelBusinessTransactionOuput<PaymentMapSearchQueryResultSetDataContract>
    {
        public List<PaymentMapState> PaymentMapStates { get; set; }
        public BuyerGuarantingContract BuyerGuarantingContract { get; set; }
        public bool? IsBuyerGuarantingContractActive { get; set; }
    }

    public class InitPaymentMapManagementModelBusinessTransaction : BusinessTransactionBase<InitPaymentMapManagementModelBusinessTransactionInput, InitPaymentMapManagementModelBusinessTransactionOuput>
    {
        public InitPaymentMapManagementModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitPaymentMapManagementModel is written by issue 5");
        }
    }

    public class InitPaymentMapManagementBulkActionModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitPaymentMapManagementBulkActionModelBusinessTransactionOuput : InitPaymentMapManagementModelBusinessTransactionOuput
    {
        public List<long> PaymentMapsSelected { get; set; }
    }

    public class InitPaymentMapManagementBulkActionModelBusinessTransaction : BusinessTransactionBase<InitPaymentMapManagementBulkActionModelBusinessTransactionInput, InitPaymentMapManagementBulkActionModelBusinessTransactionOuput>
    {
        public InitPaymentMapManagementBulkActionModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitPaymentMapManagementBulkActionModel is written by issue 5");
        }
    }

    public class InitPaymentMapBankManagementModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitPaymentMapBankManagementModelBusinessTransactionOuput : ManagementModelBusinessTransactionOuput<PaymentMapSearchQueryResultSetDataContract> { }

    public class InitPaymentMapBankManagementModelBusinessTransaction : BusinessTransactionBase<InitPaymentMapBankManagementModelBusinessTransactionInput, InitPaymentMapBankManagementModelBusinessTransactionOuput>
    {
        public InitPaymentMapBankManagementModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitPaymentMapBankManagementModel is written by issue 5");
        }
    }

    public class InitPaymentMapEditModelBusinessTransactionInput
    {
        public long? Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitPaymentMapEditModelBusinessTransactionOuput
    {
        public PaymentMap PaymentMap { get; set; }
        public BuyerGuarantingContract BuyerGuarantingContract { get; set; }
        public List<FinancialDocument> FinancialDocuments { get; set; }
        public List<FinancialDocument> FinancialDocumentSearchResults { get; set; }
        public string FinancialDocumentSearchText { get; set; }
        public List<long> FinancialDocumentSearchResultsSelection { get; set; }
        public List<long> FinancialDocumentSelectionToRemove { get; set; }
        public Document DocumentToSign { get; set; }
        public bool? PaymentMapIsSignedByUser { get; set; }
        public bool? IsBuyerGuarantingContractActive { get; set; }
        public List<long> SignDocumentIds { get; set; } = new List<long>();
        public List<long> SignAllDocumentIds { get; set; } = new List<long>();
        public bool? CreateDefaultOwners { get; set; }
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
            throw new NotImplementedException("InitPaymentMapEditModel is written by issue 5");
        }
    }

    public class PaymentMapSendToApprovalBusinessTransactionInput
    {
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
            throw new NotImplementedException("PaymentMapSendToApproval is written by issue 5");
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
            throw new NotImplementedException("PaymentMapReject is written by issue 5");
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
            throw new NotImplementedException("PaymentMapSendForPayment is written by issue 5");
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
            throw new NotImplementedException("CreatePaymentMapSignatureData is written by issue 5");
        }
    }

    public class IsPaymentMapSignedByUserBusinessTransactionInput
    {
        public long PaymentMapId { get; set; }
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
            throw new NotImplementedException("IsPaymentMapSignedByUser is written by issue 5");
        }
    }

    public class ApplyCreditNotesBusinessTransactionInput
    {
        public long? PaymentMapId { get; set; }
    }

    public class ApplyCreditNotesBusinessTransactionOuput
    {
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
            throw new NotImplementedException("ApplyCreditNotes is written by issue 5");
        }
    }
}
