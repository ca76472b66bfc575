// Stand-in for the AlneDex marketplace server's guaranting and tendering services, working on the shared repository file.
using System;
using System.Collections.Generic;
using System.Linq;
using AlneDex.Entities.Marketplace;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Services.Marketplace.Implementation.Guaranting
{
    public class GuarantingService : ServiceImplementationBase, IGuarantingService
    {
        public GuarantingContractSearchResponseMessage GuarantingContractSearch(GuarantingContractSearchRequestMessage request)
        {
            return Execute(request, r =>
            {
                using (new RepositoryContext())
                {
                    return new GuarantingContractSearchResponseMessage { Result = new CustomListDataContract<GuarantingContractSearchQueryResultSetDataContract>(GuarantingContractSearchQuery.Execute(r.QueryParameters)) };
                }
            });
        }

        public PaymentMapSearchResponseMessage PaymentMapSearch(PaymentMapSearchRequestMessage request)
        {
            return Execute(request, r =>
            {
                using (new RepositoryContext())
                {
                    return new PaymentMapSearchResponseMessage { Result = new CustomListDataContract<PaymentMapSearchQueryResultSetDataContract>(PaymentMapSearchQuery.Execute(r.QueryParameters)) };
                }
            });
        }

        /// <summary>
        /// Creates maps as DRAFT, and updates or deletes maps only while they are DRAFT; anything
        /// else refuses the whole request.
        /// </summary>
        public CUDPaymentMapResponseMessage CUDPaymentMap(CUDPaymentMapRequestMessage request)
        {
            return Execute(request, r =>
            {
                using (var context = new RepositoryContext())
                {
                    var draftId = context.Query<PaymentMapState>().Single(s => s.Code == "DRAFT").Id;
                    var stored = new List<PaymentMap>();
                    foreach (var dc in r.EntitiesToCreate ?? new List<PaymentMapDataContract>())
                    {
                        var map = new PaymentMap { BuyerGuarantingContractId = dc.BuyerGuarantingContractId, StateId = draftId, FinancialDocumentIds = dc.FinancialDocumentIds ?? new List<long>(), CreatedBy = r.Info?.UserCode, CreatedOn = DateTime.Now };
                        context.Add(map);
                        stored.Add(map);
                    }
                    foreach (var dc in r.EntitiesToUpdate ?? new List<PaymentMapDataContract>())
                    {
                        var map = GetDraft(context, dc.Id, draftId);
                        map.BuyerGuarantingContractId = dc.BuyerGuarantingContractId;
                        map.FinancialDocumentIds = dc.FinancialDocumentIds ?? new List<long>();
                        stored.Add(map);
                    }
                    foreach (var dc in r.EntitiesToDelete ?? new List<PaymentMapDataContract>())
                    {
                        context.Remove(GetDraft(context, dc.Id, draftId));
                    }
                    context.SaveChanges();
                    return new CUDPaymentMapResponseMessage { Entities = stored.Select(GuarantingServiceAdapter.Transform).ToList() };
                }
            });
        }

        private static PaymentMap GetDraft(RepositoryContext context, long id, long draftId)
        {
            var map = context.Get<PaymentMap>(id);
            if (map.StateId != draftId)
            {
                throw new InvalidOperationException("PaymentMap " + id + " is not DRAFT and cannot be changed");
            }
            return map;
        }
    }
}

namespace AlneDex.Services.Marketplace.Implementation.Tendering
{
    public class TenderingService : ServiceImplementationBase, ITenderingService
    {
        public FinancialDocumentSearchResponseMessage FinancialDocumentSearch(FinancialDocumentSearchRequestMessage request)
        {
            return Execute(request, r =>
            {
                using (new RepositoryContext())
                {
                    return new FinancialDocumentSearchResponseMessage { Result = new CustomListDataContract<FinancialDocumentSearchQueryResultSetDataContract>(FinancialDocumentSearchQuery.Execute(r.QueryParameters)) };
                }
            });
        }
    }
}
