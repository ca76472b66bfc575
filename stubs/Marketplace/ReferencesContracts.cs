// Stand-in for the AlneDex marketplace server's references data contracts.
using System;

namespace AlneDex.Services.Marketplace.Contracts.References
{
    public class CompanyDataContract
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Iban { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
