// Stand-in for the AlneDex community server's companies service: contract, client, messages and the service itself.
using System;
using System.Linq;
using System.ServiceModel;
using AlneDex.Entities.Marketplace;
using AlneDex.Services.Community.Contracts.Companies;
using AlneDex.Services.Marketplace.Contracts.References;
using AlneDex.Services.Marketplace.Implementation.References;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Services.Community.Contracts.Companies
{
    [ServiceContract]
    public interface ICompaniesService : IServiceBase
    {
        [OperationContract]
        GetCompanyByCodeResponseMessage GetCompanyByCode(GetCompanyByCodeRequestMessage request);
    }

    public class CompaniesServiceClient : ClientBase<ICompaniesService>, ICompaniesService
    {
        public void Ping() { Channel.Ping(); }

        public GetCompanyByCodeResponseMessage GetCompanyByCode(GetCompanyByCodeRequestMessage request) { return Channel.GetCompanyByCode(request); }
    }

    public class GetCompanyByCodeRequestMessage : RequestMessageBase
    {
        public GetCompanyByCodeRequestMessage() { }
        public GetCompanyByCodeRequestMessage(MessageInfo info) : base(info) { }
        public string Code { get; set; }
        public bool GetAuditFields { get; set; }
    }

    public class GetCompanyByCodeResponseMessage : ResponseMessageBase
    {
        public CompanyDataContract Company { get; set; }
    }
}

namespace AlneDex.Services.Community.Implementation.Companies
{
    public class CompaniesService : ServiceImplementationBase, ICompaniesService
    {
        public GetCompanyByCodeResponseMessage GetCompanyByCode(GetCompanyByCodeRequestMessage request)
        {
            return Execute(request, r =>
            {
                using (var context = new RepositoryContext())
                {
                    var company = context.Query<Company>().FirstOrDefault(c => string.Equals(c.Code, r.Code, StringComparison.OrdinalIgnoreCase));
                    if (company == null)
                    {
                        throw new InvalidOperationException("Company " + r.Code + " not found");
                    }
                    var dc = ReferencesServiceAdapter.Transform(company);
                    if (r.GetAuditFields)
                    {
                        dc.CreatedBy = company.CreatedBy;
                        dc.CreatedOn = company.CreatedOn;
                    }
                    return new GetCompanyByCodeResponseMessage { Company = dc };
                }
            });
        }
    }
}
