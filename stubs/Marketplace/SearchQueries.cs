// Stand-in for the AlneDex marketplace server's search views over the open repository context.
using System.Collections.Generic;
using System.Linq;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Entities.Marketplace
{
    public static class GuarantingContractSearchQuery
    {
        public static List<GuarantingContractSearchQueryResultSetDataContract> Execute(QueryParametersDataContract parameters)
        {
            var context = RepositoryContext.Current;
            var rows = context.Query<BuyerGuarantingContract>().OrderBy(c => c.Id).Select(c => new GuarantingContractSearchQueryResultSetDataContract
            {
                Id = c.Id,
                Number = c.Number,
                BuyerId = c.BuyerId,
                BuyerName = context.Get<Company>(c.BuyerId).Name,
                FinancialEntityId = c.FinancialEntityId,
                FinancialEntityName = context.Get<Company>(c.FinancialEntityId).Name,
                TypeCode = context.Get<GuarantingContractType>(c.TypeId).Code,
                TypeName = context.Get<GuarantingContractType>(c.TypeId).Name,
                StateCode = context.Get<GuarantingContractState>(c.StateId).Code,
                StateName = context.Get<GuarantingContractState>(c.StateId).Name,
                Plafond = c.Plafond
            });
            return (parameters ?? new QueryParametersDataContract()).Apply(rows);
        }
    }

    public static class PaymentMapSearchQuery
    {
        public static List<PaymentMapSearchQueryResultSetDataContract> Execute(QueryParametersDataContract parameters)
        {
            var context = RepositoryContext.Current;
            var rows = context.Query<PaymentMap>().OrderBy(m => m.Id).Select(m =>
            {
                var contract = context.Get<BuyerGuarantingContract>(m.BuyerGuarantingContractId);
                return new PaymentMapSearchQueryResultSetDataContract
                {
                    Id = m.Id,
                    BuyerGuarantingContractId = contract.Id,
                    BuyerId = contract.BuyerId,
                    BuyerName = context.Get<Company>(contract.BuyerId).Name,
                    FinancialEntityId = contract.FinancialEntityId,
                    FinancialEntityName = context.Get<Company>(contract.FinancialEntityId).Name,
                    StateCode = context.Get<PaymentMapState>(m.StateId).Code,
                    StateName = context.Get<PaymentMapState>(m.StateId).Name,
                    DocumentCount = m.FinancialDocumentIds.Count,
                    Total = m.FinancialDocumentIds.Sum(id => context.Get<FinancialDocument>(id).Amount),
                    CreatedBy = m.CreatedBy,
                    CreatedOn = m.CreatedOn
                };
            });
            return (parameters ?? new QueryParametersDataContract()).Apply(rows);
        }
    }

    public static class FinancialDocumentSearchQuery
    {
        public static List<FinancialDocumentSearchQueryResultSetDataContract> Execute(QueryParametersDataContract parameters)
        {
            var context = RepositoryContext.Current;
            var rows = context.Query<FinancialDocument>().OrderBy(d => d.Id).Select(d => new FinancialDocumentSearchQueryResultSetDataContract
            {
                Id = d.Id,
                Number = d.Number,
                TypeCode = context.Get<FinancialDocumentType>(d.TypeId).Code,
                TypeName = context.Get<FinancialDocumentType>(d.TypeId).Name,
                StateCode = context.Get<FinancialDocumentState>(d.StateId).Code,
                StateName = context.Get<FinancialDocumentState>(d.StateId).Name,
                BuyerId = d.BuyerId,
                BuyerName = context.Get<Company>(d.BuyerId).Name,
                SupplierId = d.SupplierId,
                SupplierName = context.Get<Company>(d.SupplierId).Name,
                Amount = d.Amount,
                DueDate = d.DueDate,
                PaymentMapId = context.Query<PaymentMap>().Where(m => m.FinancialDocumentIds.Contains(d.Id)).Select(m => (long?)m.Id).FirstOrDefault()
            });
            return (parameters ?? new QueryParametersDataContract()).Apply(rows);
        }
    }
}
