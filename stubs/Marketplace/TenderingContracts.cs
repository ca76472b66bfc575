// Stand-in for the AlneDex marketplace server's tendering service contract, its client, messages and data contracts.
using System;
using System.ServiceModel;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Services.Marketplace.Contracts.Tendering
{
    [ServiceContract]
    public interface ITenderingService : IServiceBase
    {
        [OperationContract]
        FinancialDocumentSearchResponseMessage FinancialDocumentSearch(FinancialDocumentSearchRequestMessage request);
    }

    public class TenderingServiceClient : ClientBase<ITenderingService>, ITenderingService
    {
        public void Ping() { Channel.Ping(); }

        public FinancialDocumentSearchResponseMessage FinancialDocumentSearch(FinancialDocumentSearchRequestMessage request) { return Channel.FinancialDocumentSearch(request); }
    }

    public class FinancialDocumentSearchRequestMessage : RequestMessageBase
    {
        public FinancialDocumentSearchRequestMessage() { }
        public FinancialDocumentSearchRequestMessage(MessageInfo info) : base(info) { }
        public QueryParametersDataContract QueryParameters { get; set; }
    }

    public class FinancialDocumentSearchResponseMessage : ResponseMessageBase
    {
        public CustomListDataContract<FinancialDocumentSearchQueryResultSetDataContract> Result { get; set; }
    }

    public class FinancialDocumentSearchQueryResultSetDataContract
    {
        public long Id { get; set; }
        public string Number { get; set; }
        public string TypeCode { get; set; }
        public string TypeName { get; set; }
        public string StateCode { get; set; }
        public string StateName { get; set; }
        public long BuyerId { get; set; }
        public string BuyerName { get; set; }
        public long SupplierId { get; set; }
        public string SupplierName { get; set; }
        public decimal Amount { get; set; }
        public DateTime DueDate { get; set; }
        public long? PaymentMapId { get; set; }
    }

    public class FinancialDocumentDataContract
    {
        public long Id { get; set; }
        public string Number { get; set; }
        public long TypeId { get; set; }
        public long StateId { get; set; }
        public long StateByFinancialEntityId { get; set; }
        public long BuyerId { get; set; }
        public long SupplierId { get; set; }
        public long FinancialConditionId { get; set; }
        public long? FinancialDossierId { get; set; }
        public decimal Amount { get; set; }
        public DateTime IssueDate { get; set; }
        public DateTime DueDate { get; set; }
    }

    public class FinancialDocumentStateDataContract
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool ByFinancialEntity { get; set; }
    }

    public class FinancialDocumentTypeDataContract
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsCreditNote { get; set; }
    }

    public class FinancialConditionDataContract
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public int PaymentDays { get; set; }
    }

    public class FinancialDossierDataContract
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public long BuyerId { get; set; }
    }
}
