using System;
using System.Collections.Generic;
using System.Linq;
using AlneDex.Entities.Marketplace;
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
}
