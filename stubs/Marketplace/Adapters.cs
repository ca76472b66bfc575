// Stand-in for the AlneDex marketplace server's service adapters: marketplace entities to their data contracts.
using AlneDex.Entities.Marketplace;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Services.Marketplace.Implementation.Guaranting
{
    public class GuarantingServiceAdapter : ServiceAdapterBase
    {
        public static PaymentMapDataContract Transform(PaymentMap e) { return new PaymentMapDataContract { Id = e.Id, BuyerGuarantingContractId = e.BuyerGuarantingContractId, StateId = e.StateId, FinancialDocumentIds = e.FinancialDocumentIds, DocumentId = e.DocumentId, CreatedBy = e.CreatedBy, CreatedOn = e.CreatedOn }; }
    }
}

namespace AlneDex.Services.Marketplace.Implementation.References
{
    using System.Collections.Generic;
    using AlneDex.Services.Marketplace.Contracts.References;

    /// <summary>
    /// Audit fields are left empty.
    /// </summary>
    public class ReferencesServiceAdapter : ServiceAdapterBase
    {
        public static CompanyDataContract Transform(Company e) { return new CompanyDataContract { Id = e.Id, Code = e.Code, Name = e.Name, Iban = e.Iban }; }
        public static CustomListDataContract<CompanyDataContract> Transform(List<Company> items) { return TransformList(items, Transform); }
    }
}
