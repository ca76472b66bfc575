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
    public class InitGuarantingContractManagementModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitGuarantingContractManagementModelBusinessTransactionOuput : ManagementModelBusinessTransactionOuput<GuarantingContractSearchQueryResultSetDataContract>
    {
        public List<GuarantingContractType> GuarantingContractTypes { get; set; }
        public List<GuarantingContractState> GuarantingContractStates { get; set; }
    }

    public class InitGuarantingContractManagementModelBusinessTransaction : BusinessTransactionBase<InitGuarantingContractManagementModelBusinessTransactionInput, InitGuarantingContractManagementModelBusinessTransactionOuput>
    {
        public InitGuarantingContractManagementModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitGuarantingContractManagementModel is written by issue 4");
        }
    }

    public class InitGuarantingContractManagementBulkActionModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitGuarantingContractManagementBulkActionModelBusinessTransactionOuput : InitGuarantingContractManagementModelBusinessTransactionOuput
    {
        public List<long> BuyerGuarantingContractsSelected { get; set; }
    }

    public class InitGuarantingContractManagementBulkActionModelBusinessTransaction : BusinessTransactionBase<InitGuarantingContractManagementBulkActionModelBusinessTransactionInput, InitGuarantingContractManagementBulkActionModelBusinessTransactionOuput>
    {
        public InitGuarantingContractManagementBulkActionModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitGuarantingContractManagementBulkActionModel is written by issue 4");
        }
    }

    public class InitBuyerGuarantingContractEditModelBusinessTransactionInput
    {
        public long? Id { get; set; }
        public ViewMode? ViewMode { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitBuyerGuarantingContractEditModelBusinessTransactionOuput
    {
        public BuyerGuarantingContract BuyerGuarantingContract { get; set; }
        public Company Buyer { get; set; }
        public Company FinancialEntity { get; set; }
        public string CompanyName { get; set; }
        public List<FinancialDocument> FinancialDocuments { get; set; }
        public List<LookupItem> FoundCompanies { get; set; }
        public string IBAN { get; set; }
        public decimal? AvailablePlafond { get; set; }
        public decimal? PendingPaymentAmount { get; set; }
    }

    public class InitBuyerGuarantingContractEditModelBusinessTransaction : BusinessTransactionBase<InitBuyerGuarantingContractEditModelBusinessTransactionInput, InitBuyerGuarantingContractEditModelBusinessTransactionOuput>
    {
        public InitBuyerGuarantingContractEditModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitBuyerGuarantingContractEditModel is written by issue 4");
        }
    }

    public class InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionInput
    {
        public long? Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionOuput
    {
        public BuyerGuarantingContractVersion BuyerGuarantingContractVersion { get; set; }
    }

    public class InitBuyerGuarantingContractVersionDisplayModelBusinessTransaction : BusinessTransactionBase<InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionInput, InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionOuput>
    {
        public InitBuyerGuarantingContractVersionDisplayModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitBuyerGuarantingContractVersionDisplayModel is written by issue 4");
        }
    }

    public class BuyerGuarantingContractActivateBusinessTransactionInput
    {
        public List<long> BuyerGuarantingContractIds { get; set; } = new List<long>();
    }

    public class BuyerGuarantingContractActivateBusinessTransactionOuput { }

    public class BuyerGuarantingContractActivateBusinessTransaction : BusinessTransactionBase<BuyerGuarantingContractActivateBusinessTransactionInput, BuyerGuarantingContractActivateBusinessTransactionOuput>
    {
        public BuyerGuarantingContractActivateBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("BuyerGuarantingContractActivate is written by issue 4");
        }
    }

    public class BuyerGuarantingContractDeactivateBusinessTransactionInput
    {
        public List<long> BuyerGuarantingContractIds { get; set; } = new List<long>();
    }

    public class BuyerGuarantingContractDeactivateBusinessTransactionOuput { }

    public class BuyerGuarantingContractDeactivateBusinessTransaction : BusinessTransactionBase<BuyerGuarantingContractDeactivateBusinessTransactionInput, BuyerGuarantingContractDeactivateBusinessTransactionOuput>
    {
        public BuyerGuarantingContractDeactivateBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("BuyerGuarantingContractDeactivate is written by issue 4");
        }
    }

    public class BuyerGuarantingContractCloseBusinessTransactionInput
    {
        public List<long> BuyerGuarantingContractIds { get; set; } = new List<long>();
    }

    public class BuyerGuarantingContractCloseBusinessTransactionOuput { }

    public class BuyerGuarantingContractCloseBusinessTransaction : BusinessTransactionBase<BuyerGuarantingContractCloseBusinessTransactionInput, BuyerGuarantingContractCloseBusinessTransactionOuput>
    {
        public BuyerGuarantingContractCloseBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("BuyerGuarantingContractClose is written by issue 4");
        }
    }

    public class InitSupplierGuarantingContractEditModelBusinessTransactionInput
    {
        public long? Id { get; set; }
        public ViewMode? ViewMode { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitSupplierGuarantingContractEditModelBusinessTransactionOuput
    {
        public SupplierGuarantingContract SupplierGuarantingContract { get; set; }
        public Company Supplier { get; set; }
        public Company FinancialEntity { get; set; }
        public List<Company> BuyerCompanies { get; set; }
    }

    public class InitSupplierGuarantingContractEditModelBusinessTransaction : BusinessTransactionBase<InitSupplierGuarantingContractEditModelBusinessTransactionInput, InitSupplierGuarantingContractEditModelBusinessTransactionOuput>
    {
        public InitSupplierGuarantingContractEditModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitSupplierGuarantingContractEditModel is written by issue 4");
        }
    }

    public class CompanySearchWithoutGuarantingBusinessTransactionInput
    {
        public string CompanyName { get; set; }
        public int? StartIdx { get; set; }
        public int? EndIdx { get; set; }
    }

    public class CompanySearchWithoutGuarantingBusinessTransactionOuput
    {
        public List<LookupItem> Companies { get; set; }
    }

    public class CompanySearchWithoutGuarantingBusinessTransaction : BusinessTransactionBase<CompanySearchWithoutGuarantingBusinessTransactionInput, CompanySearchWithoutGuarantingBusinessTransactionOuput>
    {
        public CompanySearchWithoutGuarantingBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("CompanySearchWithoutGuaranting is written by issue 4");
        }
    }
}
