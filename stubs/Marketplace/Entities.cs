// Stand-in for the AlneDex marketplace server's entities (the remote marketplace database).
using System;
using System.Collections.Generic;
using Fenlalio.CommonLibrary.Entities;

namespace AlneDex.Entities.Marketplace
{
    public class Company : EntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public string Iban { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class User : EntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public long CompanyId { get; set; }
    }

    public class GuarantingContractType : EntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class GuarantingContractState : EntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class BuyerGuarantingContract : EntityBase
    {
        public string Number { get; set; }
        public long BuyerId { get; set; }
        public long FinancialEntityId { get; set; }
        public long TypeId { get; set; }
        public long StateId { get; set; }
        public decimal Plafond { get; set; }
        public string Iban { get; set; }
    }

    public class BuyerGuarantingContractVersion : EntityBase
    {
        public long BuyerGuarantingContractId { get; set; }
        public int VersionNumber { get; set; }
        public long StateId { get; set; }
        public decimal Plafond { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class SupplierGuarantingContract : EntityBase
    {
        public string Number { get; set; }
        public long SupplierId { get; set; }
        public long FinancialEntityId { get; set; }
        public List<long> BuyerIds { get; set; }
    }

    public class PaymentMapState : EntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class PaymentMap : EntityBase
    {
        public long BuyerGuarantingContractId { get; set; }
        public long StateId { get; set; }
        public List<long> FinancialDocumentIds { get; set; }
        public long? DocumentId { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class FinancialDocumentType : EntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsCreditNote { get; set; }
    }

    public class FinancialDocumentState : EntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public bool ByFinancialEntity { get; set; }
    }

    public class FinancialCondition : EntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public int PaymentDays { get; set; }
    }

    public class FinancialDossier : EntityBase
    {
        public string Code { get; set; }
        public string Name { get; set; }
        public long BuyerId { get; set; }
    }

    /// <summary>
    /// Credit notes carry a negative Amount.
    /// </summary>
    public class FinancialDocument : EntityBase
    {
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
}
