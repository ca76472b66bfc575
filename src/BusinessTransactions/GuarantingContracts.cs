/*
 * Business transactions for buyer and supplier guaranting contracts: screen setup that loads a
 * contract with its companies, documents and amounts, a search of companies with no open buyer
 * contract, and state changes on buyer contracts. The management and bulk-action screens share one
 * static Init, which runs the contract search and loads type and state lookups; the bulk variant
 * then preselects every matching row. Activate, deactivate and close each hand
 * GuarantingRules.ChangeState the chosen ids, a target state code and a rule. ChangeState checks
 * each contract in turn, throws at the first one the rule rejects, and otherwise sets the state
 * and adds a version.
 */
using System.Collections.Generic;
using System.Linq;
using AlneDex.Entities.Marketplace;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using Fenlalio.CommonLibrary.BusinessTransactions;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;

namespace AlneDex.Guaranting.Entities.Contracts.BusinessTransactions
{
    public class InitGuarantingContractManagementModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    public class InitGuarantingContractManagementModelBusinessTransactionOuput : ManagementModelBusinessTransactionOuput<GuarantingContractSearchQueryResultSetDataContract>
    {
        public List<GuarantingContractType> GuarantingContractTypes { get; set; }
        public List<GuarantingContractState> GuarantingContractStates { get; set; }
    }

    public class InitGuarantingContractManagementModelBusinessTransaction : BusinessTransactionBase<InitGuarantingContractManagementModelBusinessTransactionInput, InitGuarantingContractManagementModelBusinessTransactionOuput>
    {
        public InitGuarantingContractManagementModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // Init fills and returns the output it is given, so this transaction and the
            // bulk-action one build their own output types and share the filling.
            Output = Init(Input, new InitGuarantingContractManagementModelBusinessTransactionOuput());
        }

        /// <summary>
        /// The search and the contract type and state lookups, shared with the bulk-action model.
        /// </summary>
        internal static TOutput Init<TOutput>(ManagementModelBusinessTransactionInput input, TOutput output)
            where TOutput : InitGuarantingContractManagementModelBusinessTransactionOuput
        {
            // Runs the contract search with the perspective named in the input and stores the
            // results on output before the lookups are added.
            ManagementModel.Search(input, output, GuarantingContractSearchQuery.Execute, input.PerpectiveName);
            output.GuarantingContractTypes = RepositoryContext.Current.Query<GuarantingContractType>();
            output.GuarantingContractStates = RepositoryContext.Current.Query<GuarantingContractState>();
            return output;
        }
    }

    public class InitGuarantingContractManagementBulkActionModelBusinessTransactionInput : ManagementModelBusinessTransactionInput { }

    /// <summary>
    /// Derives from the management output, so it meets Init's generic constraint and is filled the
    /// same way.
    /// </summary>
    public class InitGuarantingContractManagementBulkActionModelBusinessTransactionOuput : InitGuarantingContractManagementModelBusinessTransactionOuput
    {
        /// <summary>
        /// Ids of the rows the search returned, used as the initial selection.
        /// </summary>
        public List<long> BuyerGuarantingContractsSelected { get; set; }
    }

    public class InitGuarantingContractManagementBulkActionModelBusinessTransaction : BusinessTransactionBase<InitGuarantingContractManagementBulkActionModelBusinessTransactionInput, InitGuarantingContractManagementBulkActionModelBusinessTransactionOuput>
    {
        public InitGuarantingContractManagementBulkActionModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            Output = InitGuarantingContractManagementModelBusinessTransaction.Init(Input, new InitGuarantingContractManagementBulkActionModelBusinessTransactionOuput());
            // Every matching row is preselected; when MatchingResult is null, the null-conditional
            // leaves the list null instead of throwing.
            Output.BuyerGuarantingContractsSelected = Output.MatchingResult?.Select(row => row.Id).ToList();
        }
    }

    public class InitBuyerGuarantingContractEditModelBusinessTransactionInput
    {
        /// <summary>
        /// Null means a new contract, for which only candidate buyer companies are loaded.
        /// </summary>
        public long? Id { get; set; }
        public ViewMode? ViewMode { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitBuyerGuarantingContractEditModelBusinessTransactionOuput
    {
        public BuyerGuarantingContract BuyerGuarantingContract { get; set; }
        public Company Buyer { get; set; }
        public Company FinancialEntity { get; set; }
        public string CompanyName { get; set; }
        public List<FinancialDocument> FinancialDocuments { get; set; }
        /// <summary>
        /// Filled only when creating, with companies that have no contract other than CLOSED ones.
        /// </summary>
        public List<LookupItem> FoundCompanies { get; set; }
        public string IBAN { get; set; }
        /// <summary>
        /// Plafond minus PendingPaymentAmount, with no lower bound, so it goes negative when
        /// pending maps exceed the plafond.
        /// </summary>
        public decimal? AvailablePlafond { get; set; }
        /// <summary>
        /// Total of the documents in the contract's pending maps, as computed by PendingAmountOf.
        /// </summary>
        public decimal? PendingPaymentAmount { get; set; }
    }

    public class InitBuyerGuarantingContractEditModelBusinessTransaction : BusinessTransactionBase<InitBuyerGuarantingContractEditModelBusinessTransactionInput, InitBuyerGuarantingContractEditModelBusinessTransactionOuput>
    {
        public InitBuyerGuarantingContractEditModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var context = RepositoryContext.Current;
            Output = new InitBuyerGuarantingContractEditModelBusinessTransactionOuput();
            if (!Input.Id.HasValue)
            {
                // Create mode stops here; every other output field stays null.
                Output.FoundCompanies = GuarantingRules.CompaniesWithoutGuaranting();
                return;
            }
            var contract = context.Get<BuyerGuarantingContract>(Input.Id.Value);
            Output.BuyerGuarantingContract = contract;
            Output.Buyer = context.Get<Company>(contract.BuyerId);
            Output.FinancialEntity = context.Get<Company>(contract.FinancialEntityId);
            Output.CompanyName = Output.Buyer.Name;
            Output.IBAN = contract.Iban;
            // Documents from every map of the contract, whatever the map's state, flattened into
            // one list.
            Output.FinancialDocuments = context.Query<PaymentMap>().Where(m => m.BuyerGuarantingContractId == contract.Id).SelectMany(GuarantingRules.DocumentsOf).ToList();
            Output.PendingPaymentAmount = GuarantingRules.PendingAmountOf(contract);
            // Pending is computed first because the subtraction reuses it: a plafond of 10000 with
            // pending maps totalling 2500 leaves 7500 available.
            Output.AvailablePlafond = contract.Plafond - Output.PendingPaymentAmount;
        }
    }

    public class InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionInput
    {
        /// <summary>
        /// Required: Value is read unchecked, so a null id throws InvalidOperationException.
        /// </summary>
        public long? Id { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionOuput
    {
        public BuyerGuarantingContractVersion BuyerGuarantingContractVersion { get; set; }
    }

    public class InitBuyerGuarantingContractVersionDisplayModelBusinessTransaction : BusinessTransactionBase<InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionInput, InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionOuput>
    {
        public InitBuyerGuarantingContractVersionDisplayModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            Output = new InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionOuput { BuyerGuarantingContractVersion = RepositoryContext.Current.Get<BuyerGuarantingContractVersion>(Input.Id.Value) };
        }
    }

    public class BuyerGuarantingContractActivateBusinessTransactionInput
    {
        /// <summary>
        /// Defaults to an empty list, so a request with no ids changes nothing and raises no error.
        /// </summary>
        public List<long> BuyerGuarantingContractIds { get; set; } = new List<long>();
    }

    public class BuyerGuarantingContractActivateBusinessTransactionOuput { }

    public class BuyerGuarantingContractActivateBusinessTransaction : BusinessTransactionBase<BuyerGuarantingContractActivateBusinessTransactionInput, BuyerGuarantingContractActivateBusinessTransactionOuput>
    {
        public BuyerGuarantingContractActivateBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // Only INACTIVE contracts may become ACTIVE; the rule returns null to allow a
            // contract, or a reason that ChangeState puts in its exception message.
            GuarantingRules.ChangeState(Input.BuyerGuarantingContractIds, "ACTIVE", c => GuarantingRules.StateOf(c) == "INACTIVE" ? null : "is not INACTIVE", SessionInfo.UserCode);
            Output = new BuyerGuarantingContractActivateBusinessTransactionOuput();
        }
    }

    public class BuyerGuarantingContractDeactivateBusinessTransactionInput
    {
        /// <summary>
        /// Defaults to an empty list, so no ids means no change.
        /// </summary>
        public List<long> BuyerGuarantingContractIds { get; set; } = new List<long>();
    }

    public class BuyerGuarantingContractDeactivateBusinessTransactionOuput { }

    public class BuyerGuarantingContractDeactivateBusinessTransaction : BusinessTransactionBase<BuyerGuarantingContractDeactivateBusinessTransactionInput, BuyerGuarantingContractDeactivateBusinessTransactionOuput>
    {
        public BuyerGuarantingContractDeactivateBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // The reverse of activation: only ACTIVE contracts may become INACTIVE.
            GuarantingRules.ChangeState(Input.BuyerGuarantingContractIds, "INACTIVE", c => GuarantingRules.StateOf(c) == "ACTIVE" ? null : "is not ACTIVE", SessionInfo.UserCode);
            Output = new BuyerGuarantingContractDeactivateBusinessTransactionOuput();
        }
    }

    public class BuyerGuarantingContractCloseBusinessTransactionInput
    {
        /// <summary>
        /// Defaults to an empty list, so no ids means no change.
        /// </summary>
        public List<long> BuyerGuarantingContractIds { get; set; } = new List<long>();
    }

    public class BuyerGuarantingContractCloseBusinessTransactionOuput { }

    public class BuyerGuarantingContractCloseBusinessTransaction : BusinessTransactionBase<BuyerGuarantingContractCloseBusinessTransactionInput, BuyerGuarantingContractCloseBusinessTransactionOuput>
    {
        public BuyerGuarantingContractCloseBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // Closing is allowed from any state but CLOSED, and only when no map of the contract
            // is PENDING_APPROVAL, SENT_FOR_PAYMENT or EXPORTED. The already-closed test runs
            // first, so a closed contract reports that reason.
            GuarantingRules.ChangeState(Input.BuyerGuarantingContractIds, "CLOSED",
                c => GuarantingRules.StateOf(c) == "CLOSED" ? "is already CLOSED" : GuarantingRules.PendingMapsOf(c).Any() ? "has pending payment maps" : null,
                SessionInfo.UserCode);
            Output = new BuyerGuarantingContractCloseBusinessTransactionOuput();
        }
    }

    public class InitSupplierGuarantingContractEditModelBusinessTransactionInput
    {
        /// <summary>
        /// Null means a new contract, for which the output lists the buyers it could cover.
        /// </summary>
        public long? Id { get; set; }
        public ViewMode? ViewMode { get; set; }
        public string ControllerInitActionName { get; set; }
    }

    public class InitSupplierGuarantingContractEditModelBusinessTransactionOuput
    {
        public SupplierGuarantingContract SupplierGuarantingContract { get; set; }
        public Company Supplier { get; set; }
        public Company FinancialEntity { get; set; }
        /// <summary>
        /// For a new contract, companies holding an ACTIVE buyer contract; for an existing one, the
        /// buyers the contract lists.
        /// </summary>
        public List<Company> BuyerCompanies { get; set; }
    }

    public class InitSupplierGuarantingContractEditModelBusinessTransaction : BusinessTransactionBase<InitSupplierGuarantingContractEditModelBusinessTransactionInput, InitSupplierGuarantingContractEditModelBusinessTransactionOuput>
    {
        public InitSupplierGuarantingContractEditModelBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            var context = RepositoryContext.Current;
            Output = new InitSupplierGuarantingContractEditModelBusinessTransactionOuput();
            if (!Input.Id.HasValue)
            {
                var activeId = GuarantingRules.ContractStateId("ACTIVE");
                // A company qualifies when any buyer contract naming it as buyer is ACTIVE, so
                // companies whose contracts are all INACTIVE or CLOSED are left out.
                Output.BuyerCompanies = context.Query<Company>().Where(c => context.Query<BuyerGuarantingContract>().Any(b => b.BuyerId == c.Id && b.StateId == activeId)).ToList();
                return;
            }
            var contract = context.Get<SupplierGuarantingContract>(Input.Id.Value);
            Output.SupplierGuarantingContract = contract;
            Output.Supplier = context.Get<Company>(contract.SupplierId);
            Output.FinancialEntity = context.Get<Company>(contract.FinancialEntityId);
            // Each listed buyer id is loaded with its own Get, in the order of BuyerIds.
            Output.BuyerCompanies = contract.BuyerIds.Select(id => context.Get<Company>(id)).ToList();
        }
    }

    public class CompanySearchWithoutGuarantingBusinessTransactionInput
    {
        /// <summary>
        /// Name filter; null or empty means no filter.
        /// </summary>
        public string CompanyName { get; set; }
        /// <summary>
        /// Paging bounds, passed unchanged into the query parameters.
        /// </summary>
        public int? StartIdx { get; set; }
        public int? EndIdx { get; set; }
    }

    public class CompanySearchWithoutGuarantingBusinessTransactionOuput
    {
        public List<LookupItem> Companies { get; set; }
    }

    public class CompanySearchWithoutGuarantingBusinessTransaction : BusinessTransactionBase<CompanySearchWithoutGuarantingBusinessTransactionInput, CompanySearchWithoutGuarantingBusinessTransactionOuput>
    {
        public CompanySearchWithoutGuarantingBusinessTransaction(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
            : base(applicationInfo, sessionInfo, processInfo)
        { }

        protected override void ExecuteInternal()
        {
            // A null or empty name sends null filters rather than an empty Name entry.
            var filters = string.IsNullOrEmpty(Input.CompanyName) ? null : new Dictionary<string, string> { { "Name", Input.CompanyName } };
            var parameters = new QueryParametersDataContract { Filters = filters, StartIndex = Input.StartIdx, EndIndex = Input.EndIdx };
            // The full list of companies without an open contract is built first; Apply then
            // filters and pages it.
            Output = new CompanySearchWithoutGuarantingBusinessTransactionOuput { Companies = parameters.Apply(GuarantingRules.CompaniesWithoutGuaranting()) };
        }
    }
}
