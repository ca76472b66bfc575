// Stand-in for the AlneDex marketplace server's guaranting service contract, its client, messages and data contracts.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Services.Marketplace.Contracts.Guaranting
{
    [ServiceContract]
    public interface IGuarantingService : IServiceBase
    {
        [OperationContract]
        GuarantingContractSearchResponseMessage GuarantingContractSearch(GuarantingContractSearchRequestMessage request);

        [OperationContract]
        PaymentMapSearchResponseMessage PaymentMapSearch(PaymentMapSearchRequestMessage request);

        [OperationContract]
        CUDPaymentMapResponseMessage CUDPaymentMap(CUDPaymentMapRequestMessage request);
    }

    public class GuarantingServiceClient : ClientBase<IGuarantingService>, IGuarantingService
    {
        public void Ping() { Channel.Ping(); }

        public GuarantingContractSearchResponseMessage GuarantingContractSearch(GuarantingContractSearchRequestMessage request) { return Channel.GuarantingContractSearch(request); }

        public PaymentMapSearchResponseMessage PaymentMapSearch(PaymentMapSearchRequestMessage request) { return Channel.PaymentMapSearch(request); }

        public CUDPaymentMapResponseMessage CUDPaymentMap(CUDPaymentMapRequestMessage request) { return Channel.CUDPaymentMap(request); }
    }

    public class GuarantingContractSearchRequestMessage : RequestMessageBase
    {
        public GuarantingContractSearchRequestMessage() { }
        public GuarantingContractSearchRequestMessage(MessageInfo info) : base(info) { }
        public QueryParametersDataContract QueryParameters { get; set; }
    }

    public class GuarantingContractSearchResponseMessage : ResponseMessageBase
    {
        public CustomListDataContract<GuarantingContractSearchQueryResultSetDataContract> Result { get; set; }
    }

    public class PaymentMapSearchRequestMessage : RequestMessageBase
    {
        public PaymentMapSearchRequestMessage() { }
        public PaymentMapSearchRequestMessage(MessageInfo info) : base(info) { }
        public QueryParametersDataContract QueryParameters { get; set; }
    }

    public class PaymentMapSearchResponseMessage : ResponseMessageBase
    {
        public CustomListDataContract<PaymentMapSearchQueryResultSetDataContract> Result { get; set; }
    }

    public class CUDPaymentMapRequestMessage : RequestMessageBase
    {
        public CUDPaymentMapRequestMessage() { }
        public CUDPaymentMapRequestMessage(MessageInfo info) : base(info) { }
        public List<PaymentMapDataContract> EntitiesToCreate { get; set; }
        public List<PaymentMapDataContract> EntitiesToUpdate { get; set; }
        public List<PaymentMapDataContract> EntitiesToDelete { get; set; }
    }

    public class CUDPaymentMapResponseMessage : ResponseMessageBase
    {
        public List<PaymentMapDataContract> Entities { get; set; }
    }

    public class PaymentMapDataContract
    {
        public long Id { get; set; }
        public long BuyerGuarantingContractId { get; set; }
        public long StateId { get; set; }
        public List<long> FinancialDocumentIds { get; set; }
        public long? DocumentId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class GuarantingContractSearchQueryResultSetDataContract
    {
        public long Id { get; set; }
        public string Number { get; set; }
        public long BuyerId { get; set; }
        public string BuyerName { get; set; }
        public long FinancialEntityId { get; set; }
        public string FinancialEntityName { get; set; }
        public string TypeCode { get; set; }
        public string TypeName { get; set; }
        public string StateCode { get; set; }
        public string StateName { get; set; }
        public decimal Plafond { get; set; }
    }

    public class PaymentMapSearchQueryResultSetDataContract
    {
        public long Id { get; set; }
        public long BuyerGuarantingContractId { get; set; }
        public long BuyerId { get; set; }
        public string BuyerName { get; set; }
        public long FinancialEntityId { get; set; }
        public string FinancialEntityName { get; set; }
        public string StateCode { get; set; }
        public string StateName { get; set; }
        public int DocumentCount { get; set; }
        public decimal Total { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class BuyerGuarantingContractDataContract
    {
        public long Id { get; set; }
        public string Number { get; set; }
        public long BuyerId { get; set; }
        public long FinancialEntityId { get; set; }
        public long TypeId { get; set; }
        public long StateId { get; set; }
        public decimal Plafond { get; set; }
        public string Iban { get; set; }
    }

    public class BuyerGuarantingContractVersionDataContract
    {
        public long Id { get; set; }
        public long BuyerGuarantingContractId { get; set; }
        public int VersionNumber { get; set; }
        public long StateId { get; set; }
        public decimal Plafond { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class SupplierGuarantingContractDataContract
    {
        public long Id { get; set; }
        public string Number { get; set; }
        public long SupplierId { get; set; }
        public long FinancialEntityId { get; set; }
        public List<long> BuyerIds { get; set; }
    }

    public class GuarantingContractTypeDataContract
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class GuarantingContractStateDataContract
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class PaymentMapStateDataContract
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
