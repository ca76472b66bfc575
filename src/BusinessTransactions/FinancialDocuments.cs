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
    public class ExportPaymentMapToBESBusinessTransactionInput
    {
        public long PaymentMapId { get; set; }
    }

    public class ExportPaymentMapToBESBusinessTransactionOuput
    {
        public long DocId { get; set; }
    }

    public class ExportPaymentMapToBESBusinessTransaction : BusinessTransactionBase<ExportPaymentMapToBESBusinessTransactionInput, ExportPaymentMapToBESBusinessTransactionOuput>
    {
        public ExportPaymentMapToBESBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("ExportPaymentMapToBES is written by issue 6");
        }
    }

    public class ExportPaymentMapToBESsplitSuppliersBusinessTransactionInput
    {
        public long PaymentMapId { get; set; }
    }

    public class ExportPaymentMapToBESsplitSuppliersBusinessTransactionOuput
    {
        public string FileURIParameters { get; set; }
    }

    public class ExportPaymentMapToBESsplitSuppliersBusinessTransaction : BusinessTransactionBase<ExportPaymentMapToBESsplitSuppliersBusinessTransactionInput, ExportPaymentMapToBESsplitSuppliersBusinessTransactionOuput>
    {
        public ExportPaymentMapToBESsplitSuppliersBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("ExportPaymentMapToBESsplitSuppliers is written by issue 6");
        }
    }

    public class ExportAllToBESBusinessTransactionInput { }

    public class ExportAllToBESBusinessTransactionOuput
    {
        public long? DocId { get; set; }
        public int? NumberOfFiles { get; set; }
    }

    public class ExportAllToBESBusinessTransaction : BusinessTransactionBase<ExportAllToBESBusinessTransactionInput, ExportAllToBESBusinessTransactionOuput>
    {
        public ExportAllToBESBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("ExportAllToBES is written by issue 6");
        }
    }

    public class ImportPaymentMapFromBESBusinessTransactionInput
    {
        public string FileHash { get; set; }
    }

    public class ImportPaymentMapFromBESBusinessTransactionOuput
    {
        public string ErrorMessage { get; set; }
    }

    public class ImportPaymentMapFromBESBusinessTransaction : BusinessTransactionBase<ImportPaymentMapFromBESBusinessTransactionInput, ImportPaymentMapFromBESBusinessTransactionOuput>
    {
        public ImportPaymentMapFromBESBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("ImportPaymentMapFromBES is written by issue 6");
        }
    }

    public class InitImportFinancialDocumentsFromBESModelBusinessTransactionInput
    {
        public string ControllerInitActionName { get; set; }
    }

    public class InitImportFinancialDocumentsFromBESModelBusinessTransactionOuput
    {
        public string ImportErrorMessage { get; set; }
        public string ImportSuccessMessage { get; set; }
    }

    public class InitImportFinancialDocumentsFromBESModelBusinessTransaction : BusinessTransactionBase<InitImportFinancialDocumentsFromBESModelBusinessTransactionInput, InitImportFinancialDocumentsFromBESModelBusinessTransactionOuput>
    {
        public InitImportFinancialDocumentsFromBESModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitImportFinancialDocumentsFromBESModel is written by issue 6");
        }
    }

    public class InitFinancialDocumentManagementModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitFinancialDocumentManagementModelBusinessTransactionOuput : ManagementModelBusinessTransactionOuput<FinancialDocumentSearchQueryResultSetDataContract>
    {
        public List<FinancialDocumentState> FinancialDocumentStates { get; set; }
        public List<FinancialDocumentState> FinancialDocumentStateByFinancialEntity { get; set; }
    }

    public class InitFinancialDocumentManagementModelBusinessTransaction : BusinessTransactionBase<InitFinancialDocumentManagementModelBusinessTransactionInput, InitFinancialDocumentManagementModelBusinessTransactionOuput>
    {
        public InitFinancialDocumentManagementModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitFinancialDocumentManagementModel is written by issue 6");
        }
    }

    public class InitFinancialDocumentDisplayModelBusinessTransactionInput
    {
        public long? Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitFinancialDocumentDisplayModelBusinessTransactionOuput
    {
        public FinancialDocument CurrentDocument { get; set; }
        public List<FinancialDocumentState> FinancialDocumentStates { get; set; }
        public List<FinancialDocumentState> StatesByFinancialEntity { get; set; }
        public List<FinancialDocumentType> FinancialDocumentTypes { get; set; }
        public List<FinancialCondition> FinancialConditions { get; set; }
        public bool? IsAssociatedToFinancialDossier { get; set; }
        public List<FinancialDossier> FinancialDossiers { get; set; }
        public FinancialDossier CurrentFinancialDossier { get; set; }
        public Company Buyer { get; set; }
        public Company Supplier { get; set; }
    }

    public class InitFinancialDocumentDisplayModelBusinessTransaction : BusinessTransactionBase<InitFinancialDocumentDisplayModelBusinessTransactionInput, InitFinancialDocumentDisplayModelBusinessTransactionOuput>
    {
        public InitFinancialDocumentDisplayModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            throw new NotImplementedException("InitFinancialDocumentDisplayModel is written by issue 6");
        }
    }
}
