// Stand-in for the AlneDex marketplace server's service adapters: marketplace entities to their data contracts.
using System.Collections.Generic;
using AlneDex.Entities.Marketplace;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Contracts.References;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using AlneDex.Services.Marketplace.Implementation.Tendering;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Services.Marketplace.Implementation.Guaranting
{
    public class GuarantingServiceAdapter : ServiceAdapterBase
    {
        public static BuyerGuarantingContractDataContract Transform(BuyerGuarantingContract e) { return new BuyerGuarantingContractDataContract { Id = e.Id, Number = e.Number, BuyerId = e.BuyerId, FinancialEntityId = e.FinancialEntityId, TypeId = e.TypeId, StateId = e.StateId, Plafond = e.Plafond, Iban = e.Iban }; }
        public static BuyerGuarantingContractVersionDataContract Transform(BuyerGuarantingContractVersion e) { return new BuyerGuarantingContractVersionDataContract { Id = e.Id, BuyerGuarantingContractId = e.BuyerGuarantingContractId, VersionNumber = e.VersionNumber, StateId = e.StateId, Plafond = e.Plafond, CreatedBy = e.CreatedBy, CreatedOn = e.CreatedOn }; }
        public static SupplierGuarantingContractDataContract Transform(SupplierGuarantingContract e) { return new SupplierGuarantingContractDataContract { Id = e.Id, Number = e.Number, SupplierId = e.SupplierId, FinancialEntityId = e.FinancialEntityId, BuyerIds = e.BuyerIds }; }
        public static PaymentMapDataContract Transform(PaymentMap e) { return new PaymentMapDataContract { Id = e.Id, BuyerGuarantingContractId = e.BuyerGuarantingContractId, StateId = e.StateId, FinancialDocumentIds = e.FinancialDocumentIds, DocumentId = e.DocumentId, CreatedBy = e.CreatedBy, CreatedOn = e.CreatedOn }; }
        public static CustomListDataContract<PaymentMapStateDataContract> Transform(List<PaymentMapState> items) { return TransformList(items, e => new PaymentMapStateDataContract { Id = e.Id, Code = e.Code, Name = e.Name }); }
        public static CustomListDataContract<GuarantingContractTypeDataContract> Transform(List<GuarantingContractType> items) { return TransformList(items, e => new GuarantingContractTypeDataContract { Id = e.Id, Code = e.Code, Name = e.Name }); }
        public static CustomListDataContract<GuarantingContractStateDataContract> Transform(List<GuarantingContractState> items) { return TransformList(items, e => new GuarantingContractStateDataContract { Id = e.Id, Code = e.Code, Name = e.Name }); }
        public static CustomListDataContract<FinancialDocumentDataContract> Transform(List<FinancialDocument> items) { return TransformList(items, TenderingServiceAdapter.Transform); }
    }
}

namespace AlneDex.Services.Marketplace.Implementation.References
{
    /// <summary>
    /// Audit fields are left empty.
    /// </summary>
    public class ReferencesServiceAdapter : ServiceAdapterBase
    {
        public static CompanyDataContract Transform(Company e) { return new CompanyDataContract { Id = e.Id, Code = e.Code, Name = e.Name, Iban = e.Iban }; }
        public static CustomListDataContract<CompanyDataContract> Transform(List<Company> items) { return TransformList(items, Transform); }
    }
}

namespace AlneDex.Services.Marketplace.Implementation.Tendering
{
    public class TenderingServiceAdapter : ServiceAdapterBase
    {
        public static FinancialDocumentDataContract Transform(FinancialDocument e) { return new FinancialDocumentDataContract { Id = e.Id, Number = e.Number, TypeId = e.TypeId, StateId = e.StateId, StateByFinancialEntityId = e.StateByFinancialEntityId, BuyerId = e.BuyerId, SupplierId = e.SupplierId, FinancialConditionId = e.FinancialConditionId, FinancialDossierId = e.FinancialDossierId, Amount = e.Amount, IssueDate = e.IssueDate, DueDate = e.DueDate }; }
        public static FinancialDossierDataContract Transform(FinancialDossier e) { return new FinancialDossierDataContract { Id = e.Id, Code = e.Code, Name = e.Name, BuyerId = e.BuyerId }; }
        public static CustomListDataContract<FinancialDocumentStateDataContract> Transform(List<FinancialDocumentState> items) { return TransformList(items, e => new FinancialDocumentStateDataContract { Id = e.Id, Code = e.Code, Name = e.Name, ByFinancialEntity = e.ByFinancialEntity }); }
        public static CustomListDataContract<FinancialDocumentTypeDataContract> Transform(List<FinancialDocumentType> items) { return TransformList(items, e => new FinancialDocumentTypeDataContract { Id = e.Id, Code = e.Code, Name = e.Name, IsCreditNote = e.IsCreditNote }); }
        public static CustomListDataContract<FinancialConditionDataContract> Transform(List<FinancialCondition> items) { return TransformList(items, e => new FinancialConditionDataContract { Id = e.Id, Code = e.Code, Name = e.Name, PaymentDays = e.PaymentDays }); }
        public static CustomListDataContract<FinancialDossierDataContract> Transform(List<FinancialDossier> items) { return TransformList(items, Transform); }
    }
}
