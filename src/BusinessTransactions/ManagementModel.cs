/*
 * Defines the input and output shared by management searches and the static Search that fills that
 * output. Search asks the caller's view for rows matching the input filters. When a perspective is
 * named, it keeps the rows whose perspective id property equals GuarantingRules.CompanyIdOf for
 * the logged user, reading that property by reflection. It then applies the optional keep
 * predicate and the requested indexes. Last, it copies the search state into the output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Guaranting.Entities.Contracts.BusinessTransactions
{
    /// <summary>
    /// The input shared by the management models: the search to run and who runs it.
    /// </summary>
    public class ManagementModelBusinessTransactionInput
    {
        public QueryParametersDataContract InitialSearchParameters { get; set; }
        public string PerpectiveName { get; set; }
        public string LoggedUserCode { get; set; }
        public string ControllerScreenCode { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    /// <summary>
    /// The output shared by the management models: the rows found and the search state.
    /// </summary>
    public class ManagementModelBusinessTransactionOuput<TRow>
    {
        public List<TRow> MatchingResult { get; set; }
        public QueryParametersDataContract SearchCriteria { get; set; }
        public bool? DisplayAdvancedParams { get; set; }
        public bool? SearchExecuted { get; set; }
        public int? PageNumber { get; set; }
        public int? StartIndex { get; set; }
        public int? EndIndex { get; set; }
        public PagingStyle? CurrentPagingStyle { get; set; }
        public bool? CustomSearchMode { get; set; }
        public Folder SelectedFolder { get; set; }
        public List<Folder> ExtraFolders { get; set; }
        public CustomQueryResult CustomQueryResult { get; set; }
        public List<CustomQueryColumn> CustomQueryColumns { get; set; }
    }

    /// <summary>
    /// The search every management model runs.
    /// </summary>
    internal static class ManagementModel
    {
        /// <summary>
        /// Maps a perspective name to the TRow property holding that party's id; a name missing
        /// here makes Search throw whenever a perspective is passed.
        /// </summary>
        private static readonly Dictionary<string, string> PerspectiveFields = new Dictionary<string, string>
        {
            { "Buyer", "BuyerId" },
            { "Supplier", "SupplierId" },
            { "FinancialEntity", "FinancialEntityId" }
        };

        /// <summary>
        /// Runs the view only when the input carries search parameters: its filters, then the rows
        /// of the perspective's company (the logged user's) and those that keep accepts, then the
        /// page the parameters ask for.
        /// </summary>
        public static void Search<TRow>(ManagementModelBusinessTransactionInput input, ManagementModelBusinessTransactionOuput<TRow> output,
            Func<QueryParametersDataContract, List<TRow>> view, string perspectiveName, Func<TRow, bool> keep = null)
        {
            var parameters = input.InitialSearchParameters;
            // Set before the null check, so a call without parameters still reports that no search
            // ran and leaves every other output field as it was.
            output.SearchExecuted = parameters != null;
            if (parameters == null)
            {
                return;
            }
            // Only the filters reach the view; the indexes are applied after the perspective and
            // keep filtering, so pages count only the rows left after them.
            IEnumerable<TRow> rows = view(new QueryParametersDataContract { Filters = parameters.Filters });
            if (!string.IsNullOrEmpty(perspectiveName))
            {
                string field;
                // A missing key and a row type without the named property both yield null and end
                // in the exception below.
                var property = PerspectiveFields.TryGetValue(perspectiveName, out field) ? typeof(TRow).GetProperty(field) : null;
                if (property == null)
                {
                    throw new InvalidOperationException("Perspective " + perspectiveName + " does not apply to " + typeof(TRow).Name);
                }
                var companyId = GuarantingRules.CompanyIdOf(input.LoggedUserCode);
                // The value must box to a long, so an int-typed property throws
                // InvalidCastException; the check runs lazily, when the rows are enumerated.
                rows = rows.Where(row => (long)property.GetValue(row) == companyId);
            }
            if (keep != null)
            {
                rows = rows.Where(keep);
            }
            // A new contract holding only the two indexes is used, leaving out the filters the
            // view already applied.
            output.MatchingResult = new QueryParametersDataContract { StartIndex = parameters.StartIndex, EndIndex = parameters.EndIndex }.Apply(rows);
            output.SearchCriteria = parameters;
            // Advanced parameters show only when at least one filter exists.
            output.DisplayAdvancedParams = parameters.Filters != null && parameters.Filters.Count > 0;
            output.StartIndex = parameters.StartIndex;
            output.EndIndex = parameters.EndIndex;
            var paged = parameters.StartIndex.HasValue && parameters.EndIndex.HasValue;
            output.CurrentPagingStyle = paged ? PagingStyle.Pages : PagingStyle.None;
            // Indexes are inclusive, so page size is End minus Start plus one; Start 20 and End 29
            // give size 10 and page 20/10+1 = 3. Without both indexes, the page is 1.
            output.PageNumber = paged ? parameters.StartIndex.Value / (parameters.EndIndex.Value - parameters.StartIndex.Value + 1) + 1 : 1;
        }
    }
}
