/*
 * Business transactions for financial documents and their payment maps. Three export paths turn
 * maps in SENT_FOR_PAYMENT into semicolon-separated BES lines through GuarantingRules.Export,
 * which also moves each map to EXPORTED, and they store those lines as Documents through
 * GuarantingRules.NewDocument. The import path reads a stored file back by its hash, marks
 * matching documents PAID, and moves maps whose documents are all PAID to PAID. It then records a
 * BesImport whose messages the import screen later shows to the same user. The remaining
 * transactions load state lists, search results and related entities for the document management
 * and display screens.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using AlneDex.Entities.Marketplace;
using AlneDex.Services.Marketplace.Contracts.Tendering;
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities;

namespace AlneDex.Guaranting.Entities.Contracts.BusinessTransactions
{
    public class ExportPaymentMapToBESBusinessTransactionInput
    {
        /// <summary>
        /// Id of the map to export; the map must be in SENT_FOR_PAYMENT or Export throws.
        /// </summary>
        public long PaymentMapId { get; set; }
    }

    public class ExportPaymentMapToBESBusinessTransactionOuput
    {
        /// <summary>
        /// Id of the single Document that holds every line of the map.
        /// </summary>
        public long DocId { get; set; }
    }

    public class ExportPaymentMapToBESBusinessTransaction : BusinessTransactionBase<ExportPaymentMapToBESBusinessTransactionInput, ExportPaymentMapToBESBusinessTransactionOuput>
    {
        public ExportPaymentMapToBESBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var map = RepositoryContext.Current.Get<PaymentMap>(Input.PaymentMapId);
            // Export runs before NewDocument receives its lines: it throws unless the map is
            // SENT_FOR_PAYMENT and leaves the map EXPORTED. For map 42 the file is named
            // BES_PaymentMap_42.csv.
            var document = GuarantingRules.NewDocument("BES_PaymentMap_" + map.Id + ".csv", GuarantingRules.Export(map), SessionInfo.UserCode);
            Output = new ExportPaymentMapToBESBusinessTransactionOuput { DocId = document.Id };
        }
    }

    public class ExportPaymentMapToBESsplitSuppliersBusinessTransactionInput
    {
        public long PaymentMapId { get; set; }
    }

    public class ExportPaymentMapToBESsplitSuppliersBusinessTransactionOuput
    {
        /// <summary>
        /// A query-string fragment such as docIds=7,8 listing the ids of the Documents created, one
        /// per supplier.
        /// </summary>
        public string FileURIParameters { get; set; }
    }

    public class ExportPaymentMapToBESsplitSuppliersBusinessTransaction : BusinessTransactionBase<ExportPaymentMapToBESsplitSuppliersBusinessTransactionInput, ExportPaymentMapToBESsplitSuppliersBusinessTransactionOuput>
    {
        public ExportPaymentMapToBESsplitSuppliersBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var map = RepositoryContext.Current.Get<PaymentMap>(Input.PaymentMapId);
            // Field 2 of each exported line is the supplier code, so grouping on it yields one
            // file per supplier. Map 42 with documents from suppliers S1 and S2 gives
            // BES_PaymentMap_42_S1.csv and BES_PaymentMap_42_S2.csv; the map moves to EXPORTED
            // once, before any grouping.
            var documents = GuarantingRules.Export(map).GroupBy(line => line.Split(';')[2])
                .Select(lines => GuarantingRules.NewDocument("BES_PaymentMap_" + map.Id + "_" + lines.Key + ".csv", lines, SessionInfo.UserCode)).ToList();
            // ToList above has already created every Document, so joining the ids enumerates the
            // list and adds nothing more to the context.
            Output = new ExportPaymentMapToBESsplitSuppliersBusinessTransactionOuput { FileURIParameters = "docIds=" + string.Join(",", documents.Select(d => d.Id)) };
        }
    }

    public class ExportAllToBESBusinessTransactionInput { }

    public class ExportAllToBESBusinessTransactionOuput
    {
        /// <summary>
        /// Stays null when no map is SENT_FOR_PAYMENT, since no file is written then.
        /// </summary>
        public long? DocId { get; set; }
        /// <summary>
        /// Set to the number of maps found in SENT_FOR_PAYMENT, zero included.
        /// </summary>
        public int? NumberOfFiles { get; set; }
    }

    public class ExportAllToBESBusinessTransaction : BusinessTransactionBase<ExportAllToBESBusinessTransactionInput, ExportAllToBESBusinessTransactionOuput>
    {
        public ExportAllToBESBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // MapStateId throws unless exactly one PaymentMapState has this code.
            var sentId = GuarantingRules.MapStateId("SENT_FOR_PAYMENT");
            var maps = RepositoryContext.Current.Query<PaymentMap>().Where(m => m.StateId == sentId).ToList();
            // The output is created before the check, so the count is reported even when nothing
            // is exported.
            Output = new ExportAllToBESBusinessTransactionOuput { NumberOfFiles = maps.Count };
            if (maps.Count > 0)
            {
                // Every map's lines go into the one BES_All.csv, and Export moves each map to
                // EXPORTED as its lines are gathered; ToList forces all of that before the
                // document is built.
                Output.DocId = GuarantingRules.NewDocument("BES_All.csv", maps.SelectMany(GuarantingRules.Export).ToList(), SessionInfo.UserCode).Id;
            }
        }
    }

    public class ImportPaymentMapFromBESBusinessTransactionInput
    {
        /// <summary>
        /// Hash of a stored Document, identifying the BES file to read.
        /// </summary>
        public string FileHash { get; set; }
    }

    public class ImportPaymentMapFromBESBusinessTransactionOuput
    {
        /// <summary>
        /// Newline-separated per-line errors, or the not-found message; null when every line
        /// matched.
        /// </summary>
        public string ErrorMessage { get; set; }
    }

    public class ImportPaymentMapFromBESBusinessTransaction : BusinessTransactionBase<ImportPaymentMapFromBESBusinessTransactionInput, ImportPaymentMapFromBESBusinessTransactionOuput>
    {
        public ImportPaymentMapFromBESBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var context = RepositoryContext.Current;
            // The import record is filled in and added in both branches, so a failed file lookup
            // is recorded too.
            var import = new BesImport { UserCode = SessionInfo.UserCode, FileHash = Input.FileHash, ImportedOn = DateTime.Now };
            // When several Documents share the hash, FirstOrDefault takes one of them.
            var file = context.Query<Document>().FirstOrDefault(d => d.Hash == Input.FileHash);
            if (file == null)
            {
                import.ErrorMessage = "No BES file with hash " + Input.FileHash;
            }
            else
            {
                // PAID exists twice among document states, once with ByFinancialEntity false and
                // once true; a matched document gets both.
                var paidId = GuarantingRules.DocumentStateId("PAID", false);
                var paidByFinancialEntityId = GuarantingRules.DocumentStateId("PAID", true);
                var errors = new List<string>();
                var paidDocuments = 0;
                var maps = new List<PaymentMap>();
                // Lines are split on newline only, the separator NewDocument joins with; n counts
                // from 1, so messages number lines as a reader would.
                var lines = Encoding.UTF8.GetString(file.Content).Split('\n');
                for (var n = 1; n <= lines.Length; n++)
                {
                    var fields = lines[n - 1].Split(';');
                    long mapId;
                    decimal amount;
                    // A line needs at least three fields and a numeric first field before its map
                    // is looked up; otherwise map stays null and the line is reported as naming no
                    // payment map.
                    var map = fields.Length >= 3 && long.TryParse(fields[0], out mapId) ? context.Query<PaymentMap>().FirstOrDefault(m => m.Id == mapId) : null;
                    // The amount comes from the last field, parsed with the invariant culture, so
                    // it reads the 0.00 form Export writes. The document must belong to the map
                    // and match both the number in field 1 and the amount: for
                    // 42;F1;S1;<iban>;150.00 it is document F1 of map 42 with amount 150.00.
                    var document = map == null || !decimal.TryParse(fields[fields.Length - 1], NumberStyles.Number, CultureInfo.InvariantCulture, out amount) ? null
                        : GuarantingRules.DocumentsOf(map).FirstOrDefault(d => d.Number == fields[1] && d.Amount == amount);
                    // The checks run in order, so each line gives only its first error: unknown
                    // map, then map not EXPORTED, then no matching document.
                    if (map == null)
                    {
                        errors.Add("Line " + n + ": no payment map " + fields[0]);
                    }
                    else if (GuarantingRules.StateOf(map) != "EXPORTED")
                    {
                        errors.Add("Line " + n + ": PaymentMap " + map.Id + " is not EXPORTED");
                    }
                    else if (document == null)
                    {
                        errors.Add("Line " + n + ": PaymentMap " + map.Id + " holds no financial document " + fields[1] + " of that amount");
                    }
                    else
                    {
                        // Both state fields are set; only StateId is compared in the map check
                        // below.
                        document.StateId = paidId;
                        document.StateByFinancialEntityId = paidByFinancialEntityId;
                        paidDocuments++;
                        // A map is added once per paid line, so Distinct below drops the repeats.
                        maps.Add(map);
                    }
                }
                // A map counts as paid only when every one of its documents, not only those in
                // this file, has the PAID state whose ByFinancialEntity flag is false.
                var paidMaps = maps.Distinct().Where(m => GuarantingRules.DocumentsOf(m).All(d => d.StateId == paidId)).ToList();
                paidMaps.ForEach(m => m.StateId = GuarantingRules.MapStateId("PAID"));
                import.ErrorMessage = errors.Count == 0 ? null : string.Join("\n", errors);
                import.SuccessMessage = paidDocuments + " financial documents paid, " + paidMaps.Count + " payment maps paid";
            }
            // Added in both branches; SuccessMessage stays null when the file was not found.
            context.Add(import);
            Output = new ImportPaymentMapFromBESBusinessTransactionOuput { ErrorMessage = import.ErrorMessage };
        }
    }

    public class InitImportFinancialDocumentsFromBESModelBusinessTransactionInput
    {
        public string ControllerInitActionName { get; set; }
    }

    public class InitImportFinancialDocumentsFromBESModelBusinessTransactionOuput
    {
        /// <summary>
        /// Messages of the current user's latest import; both null when the user has none.
        /// </summary>
        public string ImportErrorMessage { get; set; }
        public string ImportSuccessMessage { get; set; }
    }

    public class InitImportFinancialDocumentsFromBESModelBusinessTransaction : BusinessTransactionBase<InitImportFinancialDocumentsFromBESModelBusinessTransactionInput, InitImportFinancialDocumentsFromBESModelBusinessTransactionOuput>
    {
        public InitImportFinancialDocumentsFromBESModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // The latest import is the current user's BesImport with the highest Id.
            var import = RepositoryContext.Current.Query<BesImport>().Where(i => i.UserCode == SessionInfo.UserCode).OrderBy(i => i.Id).LastOrDefault();
            Output = new InitImportFinancialDocumentsFromBESModelBusinessTransactionOuput { ImportErrorMessage = import?.ErrorMessage, ImportSuccessMessage = import?.SuccessMessage };
        }
    }

    public class InitFinancialDocumentManagementModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitFinancialDocumentManagementModelBusinessTransactionOuput : ManagementModelBusinessTransactionOuput<FinancialDocumentSearchQueryResultSetDataContract>
    {
        public List<FinancialDocumentState> FinancialDocumentStates { get; set; }
        public List<FinancialDocumentState> FinancialDocumentStateByFinancialEntity { get; set; }
    }

    public class InitFinancialDocumentManagementModelBusinessTransaction : BusinessTransactionBase<InitFinancialDocumentManagementModelBusinessTransactionInput, InitFinancialDocumentManagementModelBusinessTransactionOuput>
    {
        public InitFinancialDocumentManagementModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // One state query split on the ByFinancialEntity flag, so a code such as PAID shows up
            // in the list that matches each of its two states.
            var states = RepositoryContext.Current.Query<FinancialDocumentState>();
            Output = new InitFinancialDocumentManagementModelBusinessTransactionOuput
            {
                FinancialDocumentStates = states.Where(s => !s.ByFinancialEntity).ToList(),
                FinancialDocumentStateByFinancialEntity = states.Where(s => s.ByFinancialEntity).ToList()
            };
            // Runs the financial document search with the perspective named in the input and fills
            // the result part of Output.
            ManagementModel.Search(Input, Output, FinancialDocumentSearchQuery.Execute, Input.PerpectiveName);
        }
    }

    public class InitFinancialDocumentDisplayModelBusinessTransactionInput
    {
        /// <summary>
        /// Required: Value is read without a check below, so a null id throws
        /// InvalidOperationException.
        /// </summary>
        public long? Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitFinancialDocumentDisplayModelBusinessTransactionOuput
    {
        public FinancialDocument CurrentDocument { get; set; }
        public List<FinancialDocumentState> FinancialDocumentStates { get; set; }
        public List<FinancialDocumentState> StatesByFinancialEntity { get; set; }
        public List<FinancialDocumentType> FinancialDocumentTypes { get; set; }
        public List<FinancialCondition> FinancialConditions { get; set; }
        /// <summary>
        /// True when the document has a FinancialDossierId, the same test that decides whether
        /// CurrentFinancialDossier is loaded.
        /// </summary>
        public bool? IsAssociatedToFinancialDossier { get; set; }
        public List<FinancialDossier> FinancialDossiers { get; set; }
        public FinancialDossier CurrentFinancialDossier { get; set; }
        public Company Buyer { get; set; }
        public Company Supplier { get; set; }
    }

    public class InitFinancialDocumentDisplayModelBusinessTransaction : BusinessTransactionBase<InitFinancialDocumentDisplayModelBusinessTransactionInput, InitFinancialDocumentDisplayModelBusinessTransactionOuput>
    {
        public InitFinancialDocumentDisplayModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var context = RepositoryContext.Current;
            var document = context.Get<FinancialDocument>(Input.Id.Value);
            var states = context.Query<FinancialDocumentState>();
            // The dossiers offered are those of the document's buyer; CurrentFinancialDossier is
            // null when the document has no dossier, and Buyer and Supplier are loaded from the
            // document's own ids.
            Output = new InitFinancialDocumentDisplayModelBusinessTransactionOuput
            {
                CurrentDocument = document,
                FinancialDocumentStates = states.Where(s => !s.ByFinancialEntity).ToList(),
                StatesByFinancialEntity = states.Where(s => s.ByFinancialEntity).ToList(),
                FinancialDocumentTypes = context.Query<FinancialDocumentType>(),
                FinancialConditions = context.Query<FinancialCondition>(),
                IsAssociatedToFinancialDossier = document.FinancialDossierId.HasValue,
                FinancialDossiers = context.Query<FinancialDossier>().Where(d => d.BuyerId == document.BuyerId).ToList(),
                CurrentFinancialDossier = document.FinancialDossierId.HasValue ? context.Get<FinancialDossier>(document.FinancialDossierId.Value) : null,
                Buyer = context.Get<Company>(document.BuyerId),
                Supplier = context.Get<Company>(document.SupplierId)
            };
        }
    }
}
