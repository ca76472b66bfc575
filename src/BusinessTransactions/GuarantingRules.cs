/*
 * Shared lookups and state rules over RepositoryContext.Current. State codes are turned into ids
 * and back, a payment map's amount is the sum of its documents, and a buyer contract's pending
 * amount sums its maps in the pending states. Two ChangeState overloads move contracts or maps
 * after checking a caller's rule, Export turns a SENT_FOR_PAYMENT map into BES lines and marks it
 * EXPORTED, and NewDocument stores lines as a UTF-8 file. Every member reads the current context
 * at call time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using AlneDex.Entities.Marketplace;
using Fenlalio.CommonLibrary.Entities;

namespace AlneDex.Guaranting.Entities.Contracts.BusinessTransactions
{
    /// <summary>
    /// The rules the business transactions share, over the open repository context.
    /// </summary>
    internal static class GuarantingRules
    {
        /// <summary>
        /// Map states counted as unpaid; they decide PendingMapsOf, PendingAmountOf and whether a
        /// contract may close.
        /// </summary>
        private static readonly string[] PendingMapStates = { "PENDING_APPROVAL", "SENT_FOR_PAYMENT", "EXPORTED" };

        private static RepositoryContext Context
        {
            // Read on each use rather than stored, so each call works on the context current at
            // that moment.
            get { return RepositoryContext.Current; }
        }

        public static long CompanyIdOf(string userCode)
        {
            // SingleOrDefault throws if two users share the code; a missing user throws the
            // message below rather than yielding a company id.
            var user = Context.Query<User>().SingleOrDefault(u => u.Code == userCode);
            if (user == null)
            {
                throw new InvalidOperationException("User " + userCode + " not found");
            }
            return user.CompanyId;
        }

        public static string StateOf(BuyerGuarantingContract contract)
        {
            return Context.Get<GuarantingContractState>(contract.StateId).Code;
        }

        public static string StateOf(PaymentMap map)
        {
            return Context.Get<PaymentMapState>(map.StateId).Code;
        }

        public static long ContractStateId(string code)
        {
            // Single throws when no state or more than one has the code; the same holds for the
            // map and document lookups below.
            return Context.Query<GuarantingContractState>().Single(s => s.Code == code).Id;
        }

        public static long MapStateId(string code)
        {
            return Context.Query<PaymentMapState>().Single(s => s.Code == code).Id;
        }

        public static long DocumentStateId(string code, bool byFinancialEntity)
        {
            // Codes repeat across the two flag values, PAID among them, so both code and flag must
            // match.
            return Context.Query<FinancialDocumentState>().Single(s => s.Code == code && s.ByFinancialEntity == byFinancialEntity).Id;
        }

        /// <summary>
        /// The buyer contract of the company that is not CLOSED, or null.
        /// </summary>
        public static BuyerGuarantingContract OpenContractOf(long companyId)
        {
            // A company with only CLOSED contracts, or with none, has no open contract.
            return Context.Query<BuyerGuarantingContract>().FirstOrDefault(c => c.BuyerId == companyId && StateOf(c) != "CLOSED");
        }

        public static List<LookupItem> CompaniesWithoutGuaranting()
        {
            // Companies are sorted by name before being turned into lookup items.
            return Context.Query<Company>().Where(c => OpenContractOf(c.Id) == null).OrderBy(c => c.Name)
                .Select(c => new LookupItem { Id = c.Id, Code = c.Code, Name = c.Name }).ToList();
        }

        public static List<FinancialDocument> DocumentsOf(PaymentMap map)
        {
            // One Get per id, in the order of FinancialDocumentIds.
            return map.FinancialDocumentIds.Select(id => Context.Get<FinancialDocument>(id)).ToList();
        }

        public static decimal TotalOf(PaymentMap map)
        {
            return DocumentsOf(map).Sum(d => d.Amount);
        }

        /// <summary>
        /// The contract's maps in PENDING_APPROVAL, SENT_FOR_PAYMENT or EXPORTED.
        /// </summary>
        public static List<PaymentMap> PendingMapsOf(BuyerGuarantingContract contract)
        {
            return Context.Query<PaymentMap>().Where(m => m.BuyerGuarantingContractId == contract.Id && PendingMapStates.Contains(StateOf(m))).ToList();
        }

        public static decimal PendingAmountOf(BuyerGuarantingContract contract)
        {
            // Sums each pending map's total: maps of 1000 and 500 give 1500.
            return PendingMapsOf(contract).Sum(TotalOf);
        }

        /// <summary>
        /// Moves every contract to the state, adding a version for each; the first contract that
        /// breaks the rule (brokenRule gives its reason) stops the whole change.
        /// </summary>
        public static void ChangeState(IEnumerable<long> contractIds, string state, Func<BuyerGuarantingContract, string> brokenRule, string userCode)
        {
            foreach (var id in contractIds)
            {
                var contract = Context.Get<BuyerGuarantingContract>(id);
                var reason = brokenRule(contract);
                if (reason != null)
                {
                    throw new InvalidOperationException("BuyerGuarantingContract " + id + " " + reason);
                }
                // The rule is checked before the state changes, so a rejected contract is left as
                // it was.
                contract.StateId = ContractStateId(state);
                var versions = Context.Query<BuyerGuarantingContractVersion>().Where(v => v.BuyerGuarantingContractId == id);
                // Version numbers count up per contract: with no versions DefaultIfEmpty yields 0,
                // so the first is 1, and after versions 1 and 2 the next is 3. Each version copies
                // the new state and the current plafond.
                Context.Add(new BuyerGuarantingContractVersion
                {
                    BuyerGuarantingContractId = id,
                    VersionNumber = versions.Select(v => v.VersionNumber).DefaultIfEmpty().Max() + 1,
                    StateId = contract.StateId,
                    Plafond = contract.Plafond,
                    CreatedBy = userCode,
                    CreatedOn = DateTime.Now
                });
            }
        }

        /// <summary>
        /// Moves every map to the state; the first map that breaks the rule (brokenRule gives its
        /// reason) stops the whole change.
        /// </summary>
        public static void ChangeState(IEnumerable<long> mapIds, string state, Func<PaymentMap, string> brokenRule)
        {
            foreach (var id in mapIds)
            {
                var map = Context.Get<PaymentMap>(id);
                var reason = brokenRule(map);
                if (reason != null)
                {
                    throw new InvalidOperationException("PaymentMap " + id + " " + reason);
                }
                // Unlike the contract overload, no version is recorded for a map.
                map.StateId = MapStateId(state);
            }
        }

        /// <summary>
        /// The contract buyer's ISSUED invoices that no map holds yet.
        /// </summary>
        public static List<FinancialDocument> CandidatesOf(BuyerGuarantingContract contract)
        {
            var issuedId = DocumentStateId("ISSUED", false);
            // Credit notes and documents already held by any map are left out, so a document in a
            // map is not offered again.
            return Context.Query<FinancialDocument>().Where(d => d.BuyerId == contract.BuyerId && d.StateId == issuedId
                && !Context.Get<FinancialDocumentType>(d.TypeId).IsCreditNote && !InAnyMap(d)).ToList();
        }

        public static bool InAnyMap(FinancialDocument document)
        {
            return Context.Query<PaymentMap>().Any(m => m.FinancialDocumentIds.Contains(document.Id));
        }

        public static string Amount(decimal amount)
        {
            // Two decimals, a dot and no grouping: 1234.5 becomes 1234.50, the form the import
            // parses back.
            return amount.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds a document holding the lines as UTF-8 text.
        /// </summary>
        public static Document NewDocument(string fileName, IEnumerable<string> lines, string userCode)
        {
            // Lines are joined with newlines and no trailing one, the character the importer
            // splits on; the document is added to the context and returned so callers can read its
            // Id.
            var document = new Document
            {
                FileName = fileName,
                Content = Encoding.UTF8.GetBytes(string.Join("\n", lines)),
                SignedBy = new List<string>(),
                CreatedBy = userCode,
                CreatedOn = DateTime.Now
            };
            Context.Add(document);
            return document;
        }

        /// <summary>
        /// Marks a map SENT_FOR_PAYMENT as EXPORTED and gives its BES lines, one a document:
        /// map id, number, supplier code, supplier IBAN, amount.
        /// </summary>
        public static IEnumerable<string> Export(PaymentMap map)
        {
            // The state check comes first, so a map in any other state throws and stays unchanged.
            if (StateOf(map) != "SENT_FOR_PAYMENT")
            {
                throw new InvalidOperationException("PaymentMap " + map.Id + " is not SENT_FOR_PAYMENT");
            }
            // The map is marked EXPORTED before its lines are built.
            map.StateId = MapStateId("EXPORTED");
            return DocumentsOf(map).Select(d =>
            {
                var supplier = Context.Get<Company>(d.SupplierId);
                // Example line: 42;F1;S1;<iban>;150.00 for document F1 of map 42 from supplier S1;
                // ToList builds every line, supplier lookup included, during this call.
                return string.Join(";", map.Id, d.Number, supplier.Code, supplier.Iban, Amount(d.Amount));
            }).ToList();
        }
    }
}
