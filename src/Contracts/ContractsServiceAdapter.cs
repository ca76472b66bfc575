/// <summary>
/// Main code file for the 'Guaranting Services (Implementation)' containing the AlneDex.Guaranting.Services.Implementation.Contracts.ContractsServiceAdapter class.
/// </summary>
namespace AlneDex.Guaranting.Services.Implementation.Contracts
{
	using AlneDex.Guaranting.Entities.Contracts.BusinessTransactions;
	using AlneDex.Guaranting.Services.Contracts.Contracts;
	using AlneDex.Services.Marketplace.Contracts.Guaranting;
	using AlneDex.Services.Marketplace.Contracts.Tendering;
	using AlneDex.Services.Marketplace.Implementation.Guaranting;
	using AlneDex.Services.Marketplace.Implementation.References;
	using AlneDex.Services.Marketplace.Implementation.Tendering;
	using Fenlalio.CommonLibrary.SOA;
	using Fenlalio.CommonLibrary.Services.Implementation.Common;
	using Fenlalio.CommonLibrary.Services.Implementation.Documents;
	using Fenlalio.CommonLibrary.Services.Implementation.Querybuilder;
	
	/// <summary>
	/// The Service Adapter used to interact transform Service message into Business Transaction objects for the 'Contracts' entity.
	/// </summary>
	public class ContractsServiceAdapter : Fenlalio.CommonLibrary.SOA.ServiceAdapterBase
	{
		/// <summary>
		/// Converts between the contracts service's wire messages and its business transaction
		/// objects, in both directions. Each request message has a Transform that builds the
		/// matching business transaction input, and each business transaction output has a
		/// Transform that builds the matching response message. Every Transform returns null for a
		/// null argument; otherwise it creates the target and passes it to the Fill overload that
		/// C# overload resolution picks from the two argument types. Fill copies fields one by one
		/// and often skips null or valueless sources, so those leave the target's constructed
		/// value. Nested entities go to the Guaranting, References, Common, Querybuilder, Tendering
		/// and Documents adapters, and no state is kept between calls.
		/// </summary>
		public static IsPaymentMapSignedByUserBusinessTransactionInput Transform(IsPaymentMapSignedByUserRequestMessage dc)
		{
			// Starting from null means a missing request reaches the business transaction as null
			// rather than as an input object with constructed defaults.
			IsPaymentMapSignedByUserBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new IsPaymentMapSignedByUserBusinessTransactionInput();
				// Fill is only reached with a non-null message here, which matters because Fill
				// reads dc's properties without checking dc itself.
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Both fields are copied with no guard, so whatever the message holds, null or a default
		/// value included, overwrites the input's constructed value. Calling this directly with a
		/// null dc throws a NullReferenceException on the first property read.
		/// </summary>
		public static void Fill(IsPaymentMapSignedByUserBusinessTransactionInput btInput, IsPaymentMapSignedByUserRequestMessage dc)
		{
			btInput.PaymentMapId = dc.PaymentMapId;
			btInput.UserCode = dc.UserCode;
		}

		/// <summary>
		/// Same null-in, null-out shape as every other Transform; only the Fill overload chosen by
		/// the argument types differs.
		/// </summary>
		public static InitGuarantingContractManagementBulkActionModelBusinessTransactionInput Transform(InitGuarantingContractManagementBulkActionModelRequestMessage dc)
		{
			InitGuarantingContractManagementBulkActionModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitGuarantingContractManagementBulkActionModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// The four search and context fields are copied unconditionally, so a null
		/// InitialSearchParameters or LoggedUserCode in the message becomes null on the input.
		/// ControllerInitActionName alone is guarded. The same split appears in every
		/// management-model and bulk-action request Fill in this class.
		/// </summary>
		public static void Fill(InitGuarantingContractManagementBulkActionModelBusinessTransactionInput btInput, InitGuarantingContractManagementBulkActionModelRequestMessage dc)
		{
			btInput.InitialSearchParameters = dc.InitialSearchParameters;
			btInput.PerpectiveName = dc.PerpectiveName;
			btInput.LoggedUserCode = dc.LoggedUserCode;
			btInput.ControllerScreenCode = dc.ControllerScreenCode;
			// The guard means a null action name never clears the input's value: if the input's
			// constructor sets a default, that default survives. A non-null value, even an empty
			// string, is copied.
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Builds the supplier contract edit input; compare the buyer edit request, whose Fill has
		/// the same three guarded fields.
		/// </summary>
		public static InitSupplierGuarantingContractEditModelBusinessTransactionInput Transform(InitSupplierGuarantingContractEditModelRequestMessage dc)
		{
			InitSupplierGuarantingContractEditModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitSupplierGuarantingContractEditModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Each of the three fields is optional and copied independently, so a message carrying
		/// only Id still yields an input with Id set and ViewMode left as constructed.
		/// </summary>
		public static void Fill(InitSupplierGuarantingContractEditModelBusinessTransactionInput btInput, InitSupplierGuarantingContractEditModelRequestMessage dc)
		{
			// Id is nullable on both sides. For example, Id = 15 is copied as 15, while a null Id
			// skips the assignment instead of writing null. Both outcomes leave the input with no
			// Id only if its constructor also leaves it null.
			if (dc.Id.HasValue)
			{
				btInput.Id = dc.Id;
			}
			// ViewMode follows the same rule as Id: a value, including the enum or numeric zero,
			// is copied, and only a missing value is skipped.
			if (dc.ViewMode.HasValue)
			{
				btInput.ViewMode = dc.ViewMode;
			}
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Builds the financial document management input from its request; the null rule matches
		/// the other Transform methods.
		/// </summary>
		public static InitFinancialDocumentManagementModelBusinessTransactionInput Transform(InitFinancialDocumentManagementModelRequestMessage dc)
		{
			InitFinancialDocumentManagementModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitFinancialDocumentManagementModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Same four unconditional search fields plus the guarded action name as the guaranting
		/// contract management Fill, so a change to that shape usually has to be repeated across
		/// all of them.
		/// </summary>
		public static void Fill(InitFinancialDocumentManagementModelBusinessTransactionInput btInput, InitFinancialDocumentManagementModelRequestMessage dc)
		{
			btInput.InitialSearchParameters = dc.InitialSearchParameters;
			btInput.PerpectiveName = dc.PerpectiveName;
			btInput.LoggedUserCode = dc.LoggedUserCode;
			btInput.ControllerScreenCode = dc.ControllerScreenCode;
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Entry point for the export-to-BES request for one payment map.
		/// </summary>
		public static ExportPaymentMapToBESBusinessTransactionInput Transform(ExportPaymentMapToBESRequestMessage dc)
		{
			ExportPaymentMapToBESBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new ExportPaymentMapToBESBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// PaymentMapId is copied with no HasValue or null check, unlike ApplyCreditNotes, which
		/// guards its PaymentMapId. Whatever the message holds, a missing value included, reaches
		/// the input.
		/// </summary>
		public static void Fill(ExportPaymentMapToBESBusinessTransactionInput btInput, ExportPaymentMapToBESRequestMessage dc)
		{
			btInput.PaymentMapId = dc.PaymentMapId;
		}

		/// <summary>
		/// Builds the payment map management input. The matching response Fill later fills the same
		/// paging and search fields.
		/// </summary>
		public static InitPaymentMapManagementModelBusinessTransactionInput Transform(InitPaymentMapManagementModelRequestMessage dc)
		{
			InitPaymentMapManagementModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitPaymentMapManagementModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Copies the search context unconditionally and the action name only when present, as in
		/// the other management requests.
		/// </summary>
		public static void Fill(InitPaymentMapManagementModelBusinessTransactionInput btInput, InitPaymentMapManagementModelRequestMessage dc)
		{
			btInput.InitialSearchParameters = dc.InitialSearchParameters;
			btInput.PerpectiveName = dc.PerpectiveName;
			btInput.LoggedUserCode = dc.LoggedUserCode;
			btInput.ControllerScreenCode = dc.ControllerScreenCode;
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Reject works on a set of payment maps rather than one, so the message carries a
		/// collection of IDs.
		/// </summary>
		public static PaymentMapRejectBusinessTransactionInput Transform(PaymentMapRejectRequestMessage dc)
		{
			PaymentMapRejectBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new PaymentMapRejectBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Only a null collection is skipped; an empty but non-null collection is assigned, so the
		/// business transaction sees zero IDs rather than its constructed value. Whether the
		/// collection is shared or copied depends on its type, which is not visible here.
		/// </summary>
		public static void Fill(PaymentMapRejectBusinessTransactionInput btInput, PaymentMapRejectRequestMessage dc)
		{
			if (dc.PaymentMapIds != null)
			{
				btInput.PaymentMapIds = dc.PaymentMapIds;
			}
		}

		/// <summary>
		/// Builds the payment map edit input. The paired response Fill is the largest in this
		/// class.
		/// </summary>
		public static InitPaymentMapEditModelBusinessTransactionInput Transform(InitPaymentMapEditModelRequestMessage dc)
		{
			InitPaymentMapEditModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitPaymentMapEditModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Id and the action name are optional and copied independently. A message with neither set
		/// still produces a non-null input that has only its constructed values.
		/// </summary>
		public static void Fill(InitPaymentMapEditModelBusinessTransactionInput btInput, InitPaymentMapEditModelRequestMessage dc)
		{
			if (dc.Id.HasValue)
			{
				btInput.Id = dc.Id;
			}
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Builds the input for creating signature data for one payment map; the response side
		/// hands the document back through DocumentsServiceAdapter.
		/// </summary>
		public static CreatePaymentMapSignatureDataBusinessTransactionInput Transform(CreatePaymentMapSignatureDataRequestMessage dc)
		{
			CreatePaymentMapSignatureDataBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new CreatePaymentMapSignatureDataBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// PaymentMapId is copied without a guard, so an unset value in the message is passed
		/// through as is.
		/// </summary>
		public static void Fill(CreatePaymentMapSignatureDataBusinessTransactionInput btInput, CreatePaymentMapSignatureDataRequestMessage dc)
		{
			btInput.PaymentMapId = dc.PaymentMapId;
		}

		/// <summary>
		/// Deactivation, activation and closing of buyer contracts share one input shape: a
		/// collection of contract IDs.
		/// </summary>
		public static BuyerGuarantingContractDeactivateBusinessTransactionInput Transform(BuyerGuarantingContractDeactivateRequestMessage dc)
		{
			BuyerGuarantingContractDeactivateBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new BuyerGuarantingContractDeactivateBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// A null ID collection leaves the input's property untouched; an empty one is passed
		/// through. The activate and close Fill methods use the same rule.
		/// </summary>
		public static void Fill(BuyerGuarantingContractDeactivateBusinessTransactionInput btInput, BuyerGuarantingContractDeactivateRequestMessage dc)
		{
			if (dc.BuyerGuarantingContractIds != null)
			{
				btInput.BuyerGuarantingContractIds = dc.BuyerGuarantingContractIds;
			}
		}

		/// <summary>
		/// Activation counterpart of the deactivate Transform; the null handling and ID guard are
		/// identical.
		/// </summary>
		public static BuyerGuarantingContractActivateBusinessTransactionInput Transform(BuyerGuarantingContractActivateRequestMessage dc)
		{
			BuyerGuarantingContractActivateBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new BuyerGuarantingContractActivateBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Same guarded ID copy as deactivate and close; only the input type differs.
		/// </summary>
		public static void Fill(BuyerGuarantingContractActivateBusinessTransactionInput btInput, BuyerGuarantingContractActivateRequestMessage dc)
		{
			if (dc.BuyerGuarantingContractIds != null)
			{
				btInput.BuyerGuarantingContractIds = dc.BuyerGuarantingContractIds;
			}
		}

		/// <summary>
		/// Send-for-payment takes a batch of payment map IDs, like reject and send-to-approval.
		/// </summary>
		public static PaymentMapSendForPaymentBusinessTransactionInput Transform(PaymentMapSendForPaymentRequestMessage dc)
		{
			PaymentMapSendForPaymentBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new PaymentMapSendForPaymentBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Guarded exactly like the reject and approval Fill methods, so all three batch actions
		/// treat a null ID list the same way.
		/// </summary>
		public static void Fill(PaymentMapSendForPaymentBusinessTransactionInput btInput, PaymentMapSendForPaymentRequestMessage dc)
		{
			if (dc.PaymentMapIds != null)
			{
				btInput.PaymentMapIds = dc.PaymentMapIds;
			}
		}

		/// <summary>
		/// Builds the credit-note input for a single payment map.
		/// </summary>
		public static ApplyCreditNotesBusinessTransactionInput Transform(ApplyCreditNotesRequestMessage dc)
		{
			ApplyCreditNotesBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new ApplyCreditNotesBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Here the single PaymentMapId is guarded with HasValue. For example, PaymentMapId = 7 is
		/// copied, and a null value leaves the input's PaymentMapId as constructed instead of
		/// overwriting it with null.
		/// </summary>
		public static void Fill(ApplyCreditNotesBusinessTransactionInput btInput, ApplyCreditNotesRequestMessage dc)
		{
			if (dc.PaymentMapId.HasValue)
			{
				btInput.PaymentMapId = dc.PaymentMapId;
			}
		}

		/// <summary>
		/// Send-to-approval request, another batch action over payment map IDs.
		/// </summary>
		public static PaymentMapSendToApprovalBusinessTransactionInput Transform(PaymentMapSendToApprovalRequestMessage dc)
		{
			PaymentMapSendToApprovalBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new PaymentMapSendToApprovalBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// A non-null, possibly empty, ID collection is assigned; null is skipped.
		/// </summary>
		public static void Fill(PaymentMapSendToApprovalBusinessTransactionInput btInput, PaymentMapSendToApprovalRequestMessage dc)
		{
			if (dc.PaymentMapIds != null)
			{
				btInput.PaymentMapIds = dc.PaymentMapIds;
			}
		}

		/// <summary>
		/// The split-suppliers export takes one payment map, like the plain export-to-BES request.
		/// </summary>
		public static ExportPaymentMapToBESsplitSuppliersBusinessTransactionInput Transform(ExportPaymentMapToBESsplitSuppliersRequestMessage dc)
		{
			ExportPaymentMapToBESsplitSuppliersBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new ExportPaymentMapToBESsplitSuppliersBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Copied unconditionally, matching the plain export, so both export inputs receive the
		/// message's PaymentMapId whatever it holds.
		/// </summary>
		public static void Fill(ExportPaymentMapToBESsplitSuppliersBusinessTransactionInput btInput, ExportPaymentMapToBESsplitSuppliersRequestMessage dc)
		{
			btInput.PaymentMapId = dc.PaymentMapId;
		}

		/// <summary>
		/// Builds the input for searching companies, carrying a name filter and an index window.
		/// </summary>
		public static CompanySearchWithoutGuarantingBusinessTransactionInput Transform(CompanySearchWithoutGuarantingRequestMessage dc)
		{
			CompanySearchWithoutGuarantingBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new CompanySearchWithoutGuarantingBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// The three fields pass through unchanged, with no range or order check here. For example,
		/// StartIdx = 0 and EndIdx = 19 arrive as 0 and 19, and even StartIdx greater than EndIdx
		/// would be copied as given, leaving their meaning to the business transaction.
		/// </summary>
		public static void Fill(CompanySearchWithoutGuarantingBusinessTransactionInput btInput, CompanySearchWithoutGuarantingRequestMessage dc)
		{
			btInput.CompanyName = dc.CompanyName;
			btInput.StartIdx = dc.StartIdx;
			btInput.EndIdx = dc.EndIdx;
		}

		/// <summary>
		/// Builds the buyer contract edit input. Its response Fill brings back the contract,
		/// parties, documents and amounts.
		/// </summary>
		public static InitBuyerGuarantingContractEditModelBusinessTransactionInput Transform(InitBuyerGuarantingContractEditModelRequestMessage dc)
		{
			InitBuyerGuarantingContractEditModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitBuyerGuarantingContractEditModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Same three independently guarded fields as the supplier edit Fill; a value of zero for
		/// Id or ViewMode still counts as present and is copied.
		/// </summary>
		public static void Fill(InitBuyerGuarantingContractEditModelBusinessTransactionInput btInput, InitBuyerGuarantingContractEditModelRequestMessage dc)
		{
			if (dc.Id.HasValue)
			{
				btInput.Id = dc.Id;
			}
			if (dc.ViewMode.HasValue)
			{
				btInput.ViewMode = dc.ViewMode;
			}
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Builds the guaranting contract management input; the bulk-action variant uses the same
		/// request fields.
		/// </summary>
		public static InitGuarantingContractManagementModelBusinessTransactionInput Transform(InitGuarantingContractManagementModelRequestMessage dc)
		{
			InitGuarantingContractManagementModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitGuarantingContractManagementModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// The search context is copied even when null; only the action name is guarded.
		/// </summary>
		public static void Fill(InitGuarantingContractManagementModelBusinessTransactionInput btInput, InitGuarantingContractManagementModelRequestMessage dc)
		{
			btInput.InitialSearchParameters = dc.InitialSearchParameters;
			btInput.PerpectiveName = dc.PerpectiveName;
			btInput.LoggedUserCode = dc.LoggedUserCode;
			btInput.ControllerScreenCode = dc.ControllerScreenCode;
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Builds the financial document display input for one document, addressed by Id.
		/// </summary>
		public static InitFinancialDocumentDisplayModelBusinessTransactionInput Transform(InitFinancialDocumentDisplayModelRequestMessage dc)
		{
			InitFinancialDocumentDisplayModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitFinancialDocumentDisplayModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Id and the action name are each copied only when present, so a message with no Id
		/// produces an input with only its constructed Id.
		/// </summary>
		public static void Fill(InitFinancialDocumentDisplayModelBusinessTransactionInput btInput, InitFinancialDocumentDisplayModelRequestMessage dc)
		{
			if (dc.Id.HasValue)
			{
				btInput.Id = dc.Id;
			}
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// The export-all request has no fields to map, yet a non-null message still yields a new,
		/// non-null input.
		/// </summary>
		public static ExportAllToBESBusinessTransactionInput Transform(ExportAllToBESRequestMessage dc)
		{
			ExportAllToBESBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new ExportAllToBESBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// No fields are copied; the input carries only what its constructor sets.
		/// </summary>
		public static void Fill(ExportAllToBESBusinessTransactionInput btInput, ExportAllToBESRequestMessage dc)
		{
		}

		/// <summary>
		/// Builds the input for displaying one buyer contract version.
		/// </summary>
		public static InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionInput Transform(InitBuyerGuarantingContractVersionDisplayModelRequestMessage dc)
		{
			InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Same optional Id and action name pair as the financial document display Fill.
		/// </summary>
		public static void Fill(InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionInput btInput, InitBuyerGuarantingContractVersionDisplayModelRequestMessage dc)
		{
			if (dc.Id.HasValue)
			{
				btInput.Id = dc.Id;
			}
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Bulk-action variant of payment map management. The request side is the same as the plain
		/// management request; the response adds the selected map IDs.
		/// </summary>
		public static InitPaymentMapManagementBulkActionModelBusinessTransactionInput Transform(InitPaymentMapManagementBulkActionModelRequestMessage dc)
		{
			InitPaymentMapManagementBulkActionModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitPaymentMapManagementBulkActionModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Copies the same five fields as the other management requests, with only the action name
		/// guarded.
		/// </summary>
		public static void Fill(InitPaymentMapManagementBulkActionModelBusinessTransactionInput btInput, InitPaymentMapManagementBulkActionModelRequestMessage dc)
		{
			btInput.InitialSearchParameters = dc.InitialSearchParameters;
			btInput.PerpectiveName = dc.PerpectiveName;
			btInput.LoggedUserCode = dc.LoggedUserCode;
			btInput.ControllerScreenCode = dc.ControllerScreenCode;
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// The import-from-BES model request carries only the action name.
		/// </summary>
		public static InitImportFinancialDocumentsFromBESModelBusinessTransactionInput Transform(InitImportFinancialDocumentsFromBESModelRequestMessage dc)
		{
			InitImportFinancialDocumentsFromBESModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitImportFinancialDocumentsFromBESModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// A null action name leaves the input exactly as constructed, so the business transaction
		/// receives an input with no fields copied from the message.
		/// </summary>
		public static void Fill(InitImportFinancialDocumentsFromBESModelBusinessTransactionInput btInput, InitImportFinancialDocumentsFromBESModelRequestMessage dc)
		{
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Builds the input for importing a payment map file from BES.
		/// </summary>
		public static ImportPaymentMapFromBESBusinessTransactionInput Transform(ImportPaymentMapFromBESRequestMessage dc)
		{
			ImportPaymentMapFromBESBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new ImportPaymentMapFromBESBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// FileHash is copied without a null check, so a missing hash arrives as null.
		/// </summary>
		public static void Fill(ImportPaymentMapFromBESBusinessTransactionInput btInput, ImportPaymentMapFromBESRequestMessage dc)
		{
			btInput.FileHash = dc.FileHash;
		}

		/// <summary>
		/// Builds the bank-side payment map management input; its response lacks the state list and
		/// buyer contract fields of the plain payment map response.
		/// </summary>
		public static InitPaymentMapBankManagementModelBusinessTransactionInput Transform(InitPaymentMapBankManagementModelRequestMessage dc)
		{
			InitPaymentMapBankManagementModelBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new InitPaymentMapBankManagementModelBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Same search-context shape as the other management requests.
		/// </summary>
		public static void Fill(InitPaymentMapBankManagementModelBusinessTransactionInput btInput, InitPaymentMapBankManagementModelRequestMessage dc)
		{
			btInput.InitialSearchParameters = dc.InitialSearchParameters;
			btInput.PerpectiveName = dc.PerpectiveName;
			btInput.LoggedUserCode = dc.LoggedUserCode;
			btInput.ControllerScreenCode = dc.ControllerScreenCode;
			if (dc.ControllerInitActionName != null)
			{
				btInput.ControllerInitActionName = dc.ControllerInitActionName;
			}
		}

		/// <summary>
		/// Close counterpart of activate and deactivate for buyer contracts.
		/// </summary>
		public static BuyerGuarantingContractCloseBusinessTransactionInput Transform(BuyerGuarantingContractCloseRequestMessage dc)
		{
			BuyerGuarantingContractCloseBusinessTransactionInput result = null;
			if (dc != null)
			{
				result = new BuyerGuarantingContractCloseBusinessTransactionInput();
				Fill(result, dc);
			}
			return result;
		}

		/// <summary>
		/// Same guarded collection copy as activate and deactivate.
		/// </summary>
		public static void Fill(BuyerGuarantingContractCloseBusinessTransactionInput btInput, BuyerGuarantingContractCloseRequestMessage dc)
		{
			if (dc.BuyerGuarantingContractIds != null)
			{
				btInput.BuyerGuarantingContractIds = dc.BuyerGuarantingContractIds;
			}
		}

		/// <summary>
		/// From here on the direction reverses: business transaction outputs become response
		/// messages, with the same null-in, null-out rule.
		/// </summary>
		public static InitBuyerGuarantingContractEditModelResponseMessage Transform(InitBuyerGuarantingContractEditModelBusinessTransactionOuput btOutput)
		{
			InitBuyerGuarantingContractEditModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitBuyerGuarantingContractEditModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Every reference property is checked before delegating, so the nested adapters are never
		/// called with null and a missing entity leaves the response property as constructed.
		/// Contract and documents go through GuarantingServiceAdapter, the two parties through
		/// ReferencesServiceAdapter, and the found companies through CommonServiceAdapter.
		/// </summary>
		public static void Fill(InitBuyerGuarantingContractEditModelResponseMessage dc, InitBuyerGuarantingContractEditModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.BuyerGuarantingContract != null)
			{
				dc.BuyerGuarantingContract = GuarantingServiceAdapter.Transform(btOutput.BuyerGuarantingContract);
			}
			if (btOutput.Buyer != null)
			{
				dc.Buyer = ReferencesServiceAdapter.Transform(btOutput.Buyer);
			}
			if (btOutput.FinancialEntity != null)
			{
				dc.FinancialEntity = ReferencesServiceAdapter.Transform(btOutput.FinancialEntity);
			}
			// Plain strings such as CompanyName and IBAN are assigned directly when non-null; an
			// empty string is non-null and is copied.
			if (btOutput.CompanyName != null)
			{
				dc.CompanyName = btOutput.CompanyName;
			}
			if (btOutput.FinancialDocuments != null)
			{
				dc.FinancialDocuments = GuarantingServiceAdapter.Transform(btOutput.FinancialDocuments);
			}
			if (btOutput.FoundCompanies != null)
			{
				dc.FoundCompanies = CommonServiceAdapter.Transform(btOutput.FoundCompanies);
			}
			if (btOutput.IBAN != null)
			{
				dc.IBAN = btOutput.IBAN;
			}
			// The amounts are nullable, and HasValue is true for zero. So AvailablePlafond = 0 is
			// copied as 0, and only a truly missing amount is skipped, which lets the response
			// tell no amount apart from a zero amount.
			if (btOutput.AvailablePlafond.HasValue)
			{
				dc.AvailablePlafond = btOutput.AvailablePlafond;
			}
			if (btOutput.PendingPaymentAmount.HasValue)
			{
				dc.PendingPaymentAmount = btOutput.PendingPaymentAmount;
			}
		}

		/// <summary>
		/// Response for one buyer contract version display.
		/// </summary>
		public static InitBuyerGuarantingContractVersionDisplayModelResponseMessage Transform(InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionOuput btOutput)
		{
			InitBuyerGuarantingContractVersionDisplayModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitBuyerGuarantingContractVersionDisplayModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Only the version entity is mapped, through GuarantingServiceAdapter, and only when it is
		/// present.
		/// </summary>
		public static void Fill(InitBuyerGuarantingContractVersionDisplayModelResponseMessage dc, InitBuyerGuarantingContractVersionDisplayModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.BuyerGuarantingContractVersion != null)
			{
				dc.BuyerGuarantingContractVersion = GuarantingServiceAdapter.Transform(btOutput.BuyerGuarantingContractVersion);
			}
		}

		/// <summary>
		/// Export-all response; its output reports a document ID and a file count.
		/// </summary>
		public static ExportAllToBESResponseMessage Transform(ExportAllToBESBusinessTransactionOuput btOutput)
		{
			ExportAllToBESResponseMessage result = null;
			if (btOutput != null)
			{
				result = new ExportAllToBESResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Both values are optional. For example, DocId = 120 with NumberOfFiles null copies only
		/// the DocId, so a partial result reaches the response without clearing the other field.
		/// </summary>
		public static void Fill(ExportAllToBESResponseMessage dc, ExportAllToBESBusinessTransactionOuput btOutput)
		{
			if (btOutput.DocId.HasValue)
			{
				dc.DocId = btOutput.DocId;
			}
			if (btOutput.NumberOfFiles.HasValue)
			{
				dc.NumberOfFiles = btOutput.NumberOfFiles;
			}
		}

		/// <summary>
		/// Response for the import-from-BES model, carrying import feedback text.
		/// </summary>
		public static InitImportFinancialDocumentsFromBESModelResponseMessage Transform(InitImportFinancialDocumentsFromBESModelBusinessTransactionOuput btOutput)
		{
			InitImportFinancialDocumentsFromBESModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitImportFinancialDocumentsFromBESModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// The error and success messages are copied independently, so the response can hold
		/// either, both or neither, depending on what the business transaction set.
		/// </summary>
		public static void Fill(InitImportFinancialDocumentsFromBESModelResponseMessage dc, InitImportFinancialDocumentsFromBESModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.ImportErrorMessage != null)
			{
				dc.ImportErrorMessage = btOutput.ImportErrorMessage;
			}
			if (btOutput.ImportSuccessMessage != null)
			{
				dc.ImportSuccessMessage = btOutput.ImportSuccessMessage;
			}
		}

		/// <summary>
		/// Bulk-action payment map response: the same search and paging payload as the plain
		/// management response plus the selected payment map IDs.
		/// </summary>
		public static InitPaymentMapManagementBulkActionModelResponseMessage Transform(InitPaymentMapManagementBulkActionModelBusinessTransactionOuput btOutput)
		{
			InitPaymentMapManagementBulkActionModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitPaymentMapManagementBulkActionModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Mirrors the plain payment map management Fill field for field, then adds
		/// PaymentMapsSelected. Any field added to one usually needs adding to the other to keep
		/// the two responses alike.
		/// </summary>
		public static void Fill(InitPaymentMapManagementBulkActionModelResponseMessage dc, InitPaymentMapManagementBulkActionModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.MatchingResult != null)
			{
				// The result rows are wrapped in a new CustomListDataContract typed to
				// PaymentMapSearchQueryResultSetDataContract, so the output's rows must be of that
				// element type for this construction to compile.
				dc.MatchingResult = new CustomListDataContract<PaymentMapSearchQueryResultSetDataContract>(btOutput.MatchingResult);
			}
			if (btOutput.SearchCriteria != null)
			{
				// SearchCriteria is assigned as is, without passing through another adapter,
				// unlike SelectedFolder and the query data below.
				dc.SearchCriteria = btOutput.SearchCriteria;
			}
			if (btOutput.DisplayAdvancedParams.HasValue)
			{
				dc.DisplayAdvancedParams = btOutput.DisplayAdvancedParams;
			}
			if (btOutput.SearchExecuted.HasValue)
			{
				dc.SearchExecuted = btOutput.SearchExecuted;
			}
			// Paging values are copied one at a time with no cross-check. For example, PageNumber
			// = 2, StartIndex = 20 and EndIndex = 39 arrive unchanged, and if only EndIndex is
			// null the other two are still copied.
			if (btOutput.PageNumber.HasValue)
			{
				dc.PageNumber = btOutput.PageNumber;
			}
			if (btOutput.StartIndex.HasValue)
			{
				dc.StartIndex = btOutput.StartIndex;
			}
			if (btOutput.EndIndex.HasValue)
			{
				dc.EndIndex = btOutput.EndIndex;
			}
			if (btOutput.CurrentPagingStyle.HasValue)
			{
				dc.CurrentPagingStyle = btOutput.CurrentPagingStyle;
			}
			if (btOutput.CustomSearchMode.HasValue)
			{
				dc.CustomSearchMode = btOutput.CustomSearchMode;
			}
			// Folder, state and custom-query objects are each converted by their own adapter after
			// a null check, so a missing one is left unset instead of being passed to that
			// adapter.
			if (btOutput.SelectedFolder != null)
			{
				dc.SelectedFolder = CommonServiceAdapter.Transform(btOutput.SelectedFolder);
			}
			if (btOutput.PaymentMapStates != null)
			{
				dc.PaymentMapStates = GuarantingServiceAdapter.Transform(btOutput.PaymentMapStates);
			}
			if (btOutput.ExtraFolders != null)
			{
				dc.ExtraFolders = CommonServiceAdapter.Transform(btOutput.ExtraFolders);
			}
			if (btOutput.CustomQueryResult != null)
			{
				dc.CustomQueryResult = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryResult);
			}
			if (btOutput.CustomQueryColumns != null)
			{
				dc.CustomQueryColumns = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryColumns);
			}
			if (btOutput.BuyerGuarantingContract != null)
			{
				dc.BuyerGuarantingContract = GuarantingServiceAdapter.Transform(btOutput.BuyerGuarantingContract);
			}
			if (btOutput.IsBuyerGuarantingContractActive.HasValue)
			{
				dc.IsBuyerGuarantingContractActive = btOutput.IsBuyerGuarantingContractActive;
			}
			if (btOutput.PaymentMapsSelected != null)
			{
				// The selected map IDs are wrapped in a CustomListDataContract of long, like the
				// other selection lists in this class.
				dc.PaymentMapsSelected = new CustomListDataContract<long>(btOutput.PaymentMapsSelected);
			}
		}

		/// <summary>
		/// Response for the split-suppliers export, carrying file URI parameters.
		/// </summary>
		public static ExportPaymentMapToBESsplitSuppliersResponseMessage Transform(ExportPaymentMapToBESsplitSuppliersBusinessTransactionOuput btOutput)
		{
			ExportPaymentMapToBESsplitSuppliersResponseMessage result = null;
			if (btOutput != null)
			{
				result = new ExportPaymentMapToBESsplitSuppliersResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Copied with no null check, so a null FileURIParameters in the output is written as null.
		/// </summary>
		public static void Fill(ExportPaymentMapToBESsplitSuppliersResponseMessage dc, ExportPaymentMapToBESsplitSuppliersBusinessTransactionOuput btOutput)
		{
			dc.FileURIParameters = btOutput.FileURIParameters;
		}

		/// <summary>
		/// Response reporting whether the user has signed the payment map.
		/// </summary>
		public static IsPaymentMapSignedByUserResponseMessage Transform(IsPaymentMapSignedByUserBusinessTransactionOuput btOutput)
		{
			IsPaymentMapSignedByUserResponseMessage result = null;
			if (btOutput != null)
			{
				result = new IsPaymentMapSignedByUserResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Assigned unconditionally here, whereas the payment map edit response guards its
		/// PaymentMapIsSignedByUser with HasValue; a missing value in this output therefore
		/// overwrites the response's constructed value.
		/// </summary>
		public static void Fill(IsPaymentMapSignedByUserResponseMessage dc, IsPaymentMapSignedByUserBusinessTransactionOuput btOutput)
		{
			dc.PaymentMapIsSignedByUser = btOutput.PaymentMapIsSignedByUser;
		}

		/// <summary>
		/// Reject response; only the null rule of Transform matters, because Fill copies nothing.
		/// </summary>
		public static PaymentMapRejectResponseMessage Transform(PaymentMapRejectBusinessTransactionOuput btOutput)
		{
			PaymentMapRejectResponseMessage result = null;
			if (btOutput != null)
			{
				result = new PaymentMapRejectResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// No fields are mapped: a non-null output yields a new response message with only its
		/// constructed values.
		/// </summary>
		public static void Fill(PaymentMapRejectResponseMessage dc, PaymentMapRejectBusinessTransactionOuput btOutput)
		{
		}

		/// <summary>
		/// Response for the financial document display.
		/// </summary>
		public static InitFinancialDocumentDisplayModelResponseMessage Transform(InitFinancialDocumentDisplayModelBusinessTransactionOuput btOutput)
		{
			InitFinancialDocumentDisplayModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitFinancialDocumentDisplayModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Document, states, types, conditions and dossiers go through TenderingServiceAdapter, and
		/// buyer and supplier go through ReferencesServiceAdapter, each only when present.
		/// </summary>
		public static void Fill(InitFinancialDocumentDisplayModelResponseMessage dc, InitFinancialDocumentDisplayModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.CurrentDocument != null)
			{
				dc.CurrentDocument = TenderingServiceAdapter.Transform(btOutput.CurrentDocument);
			}
			if (btOutput.FinancialDocumentStates != null)
			{
				dc.FinancialDocumentStates = TenderingServiceAdapter.Transform(btOutput.FinancialDocumentStates);
			}
			if (btOutput.StatesByFinancialEntity != null)
			{
				dc.StatesByFinancialEntity = TenderingServiceAdapter.Transform(btOutput.StatesByFinancialEntity);
			}
			if (btOutput.FinancialDocumentTypes != null)
			{
				dc.FinancialDocumentTypes = TenderingServiceAdapter.Transform(btOutput.FinancialDocumentTypes);
			}
			if (btOutput.FinancialConditions != null)
			{
				dc.FinancialConditions = TenderingServiceAdapter.Transform(btOutput.FinancialConditions);
			}
			// The dossier flag is nullable, so false is copied and only a missing value is
			// skipped.
			if (btOutput.IsAssociatedToFinancialDossier.HasValue)
			{
				dc.IsAssociatedToFinancialDossier = btOutput.IsAssociatedToFinancialDossier;
			}
			if (btOutput.FinancialDossiers != null)
			{
				dc.FinancialDossiers = TenderingServiceAdapter.Transform(btOutput.FinancialDossiers);
			}
			if (btOutput.CurrentFinancialDossier != null)
			{
				dc.CurrentFinancialDossier = TenderingServiceAdapter.Transform(btOutput.CurrentFinancialDossier);
			}
			if (btOutput.Buyer != null)
			{
				dc.Buyer = ReferencesServiceAdapter.Transform(btOutput.Buyer);
			}
			if (btOutput.Supplier != null)
			{
				dc.Supplier = ReferencesServiceAdapter.Transform(btOutput.Supplier);
			}
		}

		/// <summary>
		/// Plain payment map management response.
		/// </summary>
		public static InitPaymentMapManagementModelResponseMessage Transform(InitPaymentMapManagementModelBusinessTransactionOuput btOutput)
		{
			InitPaymentMapManagementModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitPaymentMapManagementModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Same search, paging, folder and custom-query mapping as the bulk-action response, but
		/// without selected IDs.
		/// </summary>
		public static void Fill(InitPaymentMapManagementModelResponseMessage dc, InitPaymentMapManagementModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.MatchingResult != null)
			{
				dc.MatchingResult = new CustomListDataContract<PaymentMapSearchQueryResultSetDataContract>(btOutput.MatchingResult);
			}
			if (btOutput.SearchCriteria != null)
			{
				dc.SearchCriteria = btOutput.SearchCriteria;
			}
			if (btOutput.DisplayAdvancedParams.HasValue)
			{
				dc.DisplayAdvancedParams = btOutput.DisplayAdvancedParams;
			}
			if (btOutput.SearchExecuted.HasValue)
			{
				dc.SearchExecuted = btOutput.SearchExecuted;
			}
			if (btOutput.PageNumber.HasValue)
			{
				dc.PageNumber = btOutput.PageNumber;
			}
			if (btOutput.StartIndex.HasValue)
			{
				dc.StartIndex = btOutput.StartIndex;
			}
			if (btOutput.EndIndex.HasValue)
			{
				dc.EndIndex = btOutput.EndIndex;
			}
			if (btOutput.CurrentPagingStyle.HasValue)
			{
				dc.CurrentPagingStyle = btOutput.CurrentPagingStyle;
			}
			if (btOutput.CustomSearchMode.HasValue)
			{
				dc.CustomSearchMode = btOutput.CustomSearchMode;
			}
			if (btOutput.SelectedFolder != null)
			{
				dc.SelectedFolder = CommonServiceAdapter.Transform(btOutput.SelectedFolder);
			}
			if (btOutput.PaymentMapStates != null)
			{
				dc.PaymentMapStates = GuarantingServiceAdapter.Transform(btOutput.PaymentMapStates);
			}
			if (btOutput.ExtraFolders != null)
			{
				dc.ExtraFolders = CommonServiceAdapter.Transform(btOutput.ExtraFolders);
			}
			if (btOutput.CustomQueryResult != null)
			{
				dc.CustomQueryResult = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryResult);
			}
			if (btOutput.CustomQueryColumns != null)
			{
				dc.CustomQueryColumns = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryColumns);
			}
			// The buyer contract and its active flag are mapped independently, so either can be
			// present without the other.
			if (btOutput.BuyerGuarantingContract != null)
			{
				dc.BuyerGuarantingContract = GuarantingServiceAdapter.Transform(btOutput.BuyerGuarantingContract);
			}
			if (btOutput.IsBuyerGuarantingContractActive.HasValue)
			{
				dc.IsBuyerGuarantingContractActive = btOutput.IsBuyerGuarantingContractActive;
			}
		}

		/// <summary>
		/// Response for the payment map signature data.
		/// </summary>
		public static CreatePaymentMapSignatureDataResponseMessage Transform(CreatePaymentMapSignatureDataBusinessTransactionOuput btOutput)
		{
			CreatePaymentMapSignatureDataResponseMessage result = null;
			if (btOutput != null)
			{
				result = new CreatePaymentMapSignatureDataResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		public static void Fill(CreatePaymentMapSignatureDataResponseMessage dc, CreatePaymentMapSignatureDataBusinessTransactionOuput btOutput)
		{
			// The document is handed to DocumentsServiceAdapter with no null check here, so what
			// the response gets when PaymentMapDocument is null depends on that adapter.
			dc.PaymentMapDocument = DocumentsServiceAdapter.Transform(btOutput.PaymentMapDocument);
		}

		/// <summary>
		/// Bulk-action response for guaranting contract management.
		/// </summary>
		public static InitGuarantingContractManagementBulkActionModelResponseMessage Transform(InitGuarantingContractManagementBulkActionModelBusinessTransactionOuput btOutput)
		{
			InitGuarantingContractManagementBulkActionModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitGuarantingContractManagementBulkActionModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Has the same mapping as the plain contract management response plus the selected
		/// contract IDs. Types and states come from GuarantingServiceAdapter, whereas the financial
		/// document responses take their states from TenderingServiceAdapter.
		/// </summary>
		public static void Fill(InitGuarantingContractManagementBulkActionModelResponseMessage dc, InitGuarantingContractManagementBulkActionModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.MatchingResult != null)
			{
				// Rows are wrapped as GuarantingContractSearchQueryResultSetDataContract, the
				// contract counterpart of the payment map row type used in the payment map
				// responses.
				dc.MatchingResult = new CustomListDataContract<GuarantingContractSearchQueryResultSetDataContract>(btOutput.MatchingResult);
			}
			if (btOutput.SearchCriteria != null)
			{
				dc.SearchCriteria = btOutput.SearchCriteria;
			}
			if (btOutput.DisplayAdvancedParams.HasValue)
			{
				dc.DisplayAdvancedParams = btOutput.DisplayAdvancedParams;
			}
			if (btOutput.SearchExecuted.HasValue)
			{
				dc.SearchExecuted = btOutput.SearchExecuted;
			}
			if (btOutput.PageNumber.HasValue)
			{
				dc.PageNumber = btOutput.PageNumber;
			}
			if (btOutput.StartIndex.HasValue)
			{
				dc.StartIndex = btOutput.StartIndex;
			}
			if (btOutput.EndIndex.HasValue)
			{
				dc.EndIndex = btOutput.EndIndex;
			}
			if (btOutput.CurrentPagingStyle.HasValue)
			{
				dc.CurrentPagingStyle = btOutput.CurrentPagingStyle;
			}
			if (btOutput.CustomSearchMode.HasValue)
			{
				dc.CustomSearchMode = btOutput.CustomSearchMode;
			}
			if (btOutput.SelectedFolder != null)
			{
				dc.SelectedFolder = CommonServiceAdapter.Transform(btOutput.SelectedFolder);
			}
			if (btOutput.GuarantingContractTypes != null)
			{
				dc.GuarantingContractTypes = GuarantingServiceAdapter.Transform(btOutput.GuarantingContractTypes);
			}
			if (btOutput.GuarantingContractStates != null)
			{
				dc.GuarantingContractStates = GuarantingServiceAdapter.Transform(btOutput.GuarantingContractStates);
			}
			if (btOutput.ExtraFolders != null)
			{
				dc.ExtraFolders = CommonServiceAdapter.Transform(btOutput.ExtraFolders);
			}
			if (btOutput.CustomQueryResult != null)
			{
				dc.CustomQueryResult = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryResult);
			}
			if (btOutput.CustomQueryColumns != null)
			{
				dc.CustomQueryColumns = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryColumns);
			}
			if (btOutput.BuyerGuarantingContractsSelected != null)
			{
				// Selected contract IDs are wrapped as a list of long only when the output has a
				// selection.
				dc.BuyerGuarantingContractsSelected = new CustomListDataContract<long>(btOutput.BuyerGuarantingContractsSelected);
			}
		}

		/// <summary>
		/// Send-for-payment response; Transform's null rule is the only behaviour, because Fill
		/// maps nothing.
		/// </summary>
		public static PaymentMapSendForPaymentResponseMessage Transform(PaymentMapSendForPaymentBusinessTransactionOuput btOutput)
		{
			PaymentMapSendForPaymentResponseMessage result = null;
			if (btOutput != null)
			{
				result = new PaymentMapSendForPaymentResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// No fields are mapped.
		/// </summary>
		public static void Fill(PaymentMapSendForPaymentResponseMessage dc, PaymentMapSendForPaymentBusinessTransactionOuput btOutput)
		{
		}

		/// <summary>
		/// Response for the payment map import from BES.
		/// </summary>
		public static ImportPaymentMapFromBESResponseMessage Transform(ImportPaymentMapFromBESBusinessTransactionOuput btOutput)
		{
			ImportPaymentMapFromBESResponseMessage result = null;
			if (btOutput != null)
			{
				result = new ImportPaymentMapFromBESResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Only an error text is carried back; a null ErrorMessage leaves the response's
		/// constructed value.
		/// </summary>
		public static void Fill(ImportPaymentMapFromBESResponseMessage dc, ImportPaymentMapFromBESBusinessTransactionOuput btOutput)
		{
			if (btOutput.ErrorMessage != null)
			{
				dc.ErrorMessage = btOutput.ErrorMessage;
			}
		}

		/// <summary>
		/// Send-to-approval response, with nothing mapped in its Fill.
		/// </summary>
		public static PaymentMapSendToApprovalResponseMessage Transform(PaymentMapSendToApprovalBusinessTransactionOuput btOutput)
		{
			PaymentMapSendToApprovalResponseMessage result = null;
			if (btOutput != null)
			{
				result = new PaymentMapSendToApprovalResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// No fields are mapped.
		/// </summary>
		public static void Fill(PaymentMapSendToApprovalResponseMessage dc, PaymentMapSendToApprovalBusinessTransactionOuput btOutput)
		{
		}

		/// <summary>
		/// Response for the supplier contract edit model.
		/// </summary>
		public static InitSupplierGuarantingContractEditModelResponseMessage Transform(InitSupplierGuarantingContractEditModelBusinessTransactionOuput btOutput)
		{
			InitSupplierGuarantingContractEditModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitSupplierGuarantingContractEditModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Mirrors the buyer edit Fill for the supplier side: the contract goes through
		/// GuarantingServiceAdapter, and the supplier, financial entity and buyer companies go
		/// through ReferencesServiceAdapter, each only when non-null.
		/// </summary>
		public static void Fill(InitSupplierGuarantingContractEditModelResponseMessage dc, InitSupplierGuarantingContractEditModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.SupplierGuarantingContract != null)
			{
				dc.SupplierGuarantingContract = GuarantingServiceAdapter.Transform(btOutput.SupplierGuarantingContract);
			}
			if (btOutput.Supplier != null)
			{
				dc.Supplier = ReferencesServiceAdapter.Transform(btOutput.Supplier);
			}
			if (btOutput.FinancialEntity != null)
			{
				dc.FinancialEntity = ReferencesServiceAdapter.Transform(btOutput.FinancialEntity);
			}
			if (btOutput.BuyerCompanies != null)
			{
				dc.BuyerCompanies = ReferencesServiceAdapter.Transform(btOutput.BuyerCompanies);
			}
		}

		/// <summary>
		/// Close response for buyer contracts; Fill maps nothing.
		/// </summary>
		public static BuyerGuarantingContractCloseResponseMessage Transform(BuyerGuarantingContractCloseBusinessTransactionOuput btOutput)
		{
			BuyerGuarantingContractCloseResponseMessage result = null;
			if (btOutput != null)
			{
				result = new BuyerGuarantingContractCloseResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// No fields are mapped.
		/// </summary>
		public static void Fill(BuyerGuarantingContractCloseResponseMessage dc, BuyerGuarantingContractCloseBusinessTransactionOuput btOutput)
		{
		}

		/// <summary>
		/// Activate response for buyer contracts; Fill maps nothing.
		/// </summary>
		public static BuyerGuarantingContractActivateResponseMessage Transform(BuyerGuarantingContractActivateBusinessTransactionOuput btOutput)
		{
			BuyerGuarantingContractActivateResponseMessage result = null;
			if (btOutput != null)
			{
				result = new BuyerGuarantingContractActivateResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// No fields are mapped.
		/// </summary>
		public static void Fill(BuyerGuarantingContractActivateResponseMessage dc, BuyerGuarantingContractActivateBusinessTransactionOuput btOutput)
		{
		}

		/// <summary>
		/// Response for the payment map edit model, the broadest mapping in this class.
		/// </summary>
		public static InitPaymentMapEditModelResponseMessage Transform(InitPaymentMapEditModelBusinessTransactionOuput btOutput)
		{
			InitPaymentMapEditModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitPaymentMapEditModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Entities go through the Guaranting and Documents adapters, the two selection lists are
		/// wrapped as CustomListDataContract of long, and the sign, owner, signature and process
		/// values are assigned directly. Every field is guarded, so any subset the business
		/// transaction leaves unset keeps the response's constructed values.
		/// </summary>
		public static void Fill(InitPaymentMapEditModelResponseMessage dc, InitPaymentMapEditModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.PaymentMap != null)
			{
				dc.PaymentMap = GuarantingServiceAdapter.Transform(btOutput.PaymentMap);
			}
			if (btOutput.BuyerGuarantingContract != null)
			{
				dc.BuyerGuarantingContract = GuarantingServiceAdapter.Transform(btOutput.BuyerGuarantingContract);
			}
			if (btOutput.FinancialDocuments != null)
			{
				dc.FinancialDocuments = GuarantingServiceAdapter.Transform(btOutput.FinancialDocuments);
			}
			if (btOutput.FinancialDocumentSearchResults != null)
			{
				dc.FinancialDocumentSearchResults = GuarantingServiceAdapter.Transform(btOutput.FinancialDocumentSearchResults);
			}
			if (btOutput.FinancialDocumentSearchText != null)
			{
				dc.FinancialDocumentSearchText = btOutput.FinancialDocumentSearchText;
			}
			// The search selection and the removal selection are wrapped separately, so one can be
			// present while the other stays unset.
			if (btOutput.FinancialDocumentSearchResultsSelection != null)
			{
				dc.FinancialDocumentSearchResultsSelection = new CustomListDataContract<long>(btOutput.FinancialDocumentSearchResultsSelection);
			}
			if (btOutput.FinancialDocumentSelectionToRemove != null)
			{
				dc.FinancialDocumentSelectionToRemove = new CustomListDataContract<long>(btOutput.FinancialDocumentSelectionToRemove);
			}
			if (btOutput.DocumentToSign != null)
			{
				dc.DocumentToSign = DocumentsServiceAdapter.Transform(btOutput.DocumentToSign);
			}
			// Guarded with HasValue, so false is copied and only a missing value is skipped,
			// unlike the unconditional copy in the signed-by-user response.
			if (btOutput.PaymentMapIsSignedByUser.HasValue)
			{
				dc.PaymentMapIsSignedByUser = btOutput.PaymentMapIsSignedByUser;
			}
			if (btOutput.IsBuyerGuarantingContractActive.HasValue)
			{
				dc.IsBuyerGuarantingContractActive = btOutput.IsBuyerGuarantingContractActive;
			}
			// The sign ID and owner fields are assigned directly rather than wrapped, so the
			// response holds whatever objects the output holds.
			if (btOutput.SignDocumentIds != null)
			{
				dc.SignDocumentIds = btOutput.SignDocumentIds;
			}
			if (btOutput.SignAllDocumentIds != null)
			{
				dc.SignAllDocumentIds = btOutput.SignAllDocumentIds;
			}
			if (btOutput.CreateDefaultOwners.HasValue)
			{
				dc.CreateDefaultOwners = btOutput.CreateDefaultOwners;
			}
			if (btOutput.CustomOwnerCodes != null)
			{
				dc.CustomOwnerCodes = btOutput.CustomOwnerCodes;
			}
			if (btOutput.CustomOwnerTypes != null)
			{
				dc.CustomOwnerTypes = btOutput.CustomOwnerTypes;
			}
			if (btOutput.SignatureType != null)
			{
				dc.SignatureType = btOutput.SignatureType;
			}
			if (btOutput.CreatedBy != null)
			{
				dc.CreatedBy = btOutput.CreatedBy;
			}
			if (btOutput.ProcessCodeBuyer != null)
			{
				dc.ProcessCodeBuyer = btOutput.ProcessCodeBuyer;
			}
			if (btOutput.ProcessCodeSupplier != null)
			{
				dc.ProcessCodeSupplier = btOutput.ProcessCodeSupplier;
			}
		}

		/// <summary>
		/// Plain guaranting contract management response.
		/// </summary>
		public static InitGuarantingContractManagementModelResponseMessage Transform(InitGuarantingContractManagementModelBusinessTransactionOuput btOutput)
		{
			InitGuarantingContractManagementModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitGuarantingContractManagementModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Matches the bulk-action contract Fill except that it has no selected contract IDs.
		/// </summary>
		public static void Fill(InitGuarantingContractManagementModelResponseMessage dc, InitGuarantingContractManagementModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.MatchingResult != null)
			{
				dc.MatchingResult = new CustomListDataContract<GuarantingContractSearchQueryResultSetDataContract>(btOutput.MatchingResult);
			}
			if (btOutput.SearchCriteria != null)
			{
				dc.SearchCriteria = btOutput.SearchCriteria;
			}
			if (btOutput.DisplayAdvancedParams.HasValue)
			{
				dc.DisplayAdvancedParams = btOutput.DisplayAdvancedParams;
			}
			if (btOutput.SearchExecuted.HasValue)
			{
				dc.SearchExecuted = btOutput.SearchExecuted;
			}
			if (btOutput.PageNumber.HasValue)
			{
				dc.PageNumber = btOutput.PageNumber;
			}
			if (btOutput.StartIndex.HasValue)
			{
				dc.StartIndex = btOutput.StartIndex;
			}
			if (btOutput.EndIndex.HasValue)
			{
				dc.EndIndex = btOutput.EndIndex;
			}
			if (btOutput.CurrentPagingStyle.HasValue)
			{
				dc.CurrentPagingStyle = btOutput.CurrentPagingStyle;
			}
			if (btOutput.CustomSearchMode.HasValue)
			{
				dc.CustomSearchMode = btOutput.CustomSearchMode;
			}
			if (btOutput.SelectedFolder != null)
			{
				dc.SelectedFolder = CommonServiceAdapter.Transform(btOutput.SelectedFolder);
			}
			if (btOutput.GuarantingContractTypes != null)
			{
				dc.GuarantingContractTypes = GuarantingServiceAdapter.Transform(btOutput.GuarantingContractTypes);
			}
			if (btOutput.GuarantingContractStates != null)
			{
				dc.GuarantingContractStates = GuarantingServiceAdapter.Transform(btOutput.GuarantingContractStates);
			}
			if (btOutput.ExtraFolders != null)
			{
				dc.ExtraFolders = CommonServiceAdapter.Transform(btOutput.ExtraFolders);
			}
			if (btOutput.CustomQueryResult != null)
			{
				dc.CustomQueryResult = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryResult);
			}
			if (btOutput.CustomQueryColumns != null)
			{
				dc.CustomQueryColumns = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryColumns);
			}
		}

		/// <summary>
		/// Deactivate response for buyer contracts; Fill maps nothing.
		/// </summary>
		public static BuyerGuarantingContractDeactivateResponseMessage Transform(BuyerGuarantingContractDeactivateBusinessTransactionOuput btOutput)
		{
			BuyerGuarantingContractDeactivateResponseMessage result = null;
			if (btOutput != null)
			{
				result = new BuyerGuarantingContractDeactivateResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// No fields are mapped.
		/// </summary>
		public static void Fill(BuyerGuarantingContractDeactivateResponseMessage dc, BuyerGuarantingContractDeactivateBusinessTransactionOuput btOutput)
		{
		}

		/// <summary>
		/// Response for applying credit notes, reporting success and an optional error.
		/// </summary>
		public static ApplyCreditNotesResponseMessage Transform(ApplyCreditNotesBusinessTransactionOuput btOutput)
		{
			ApplyCreditNotesResponseMessage result = null;
			if (btOutput != null)
			{
				result = new ApplyCreditNotesResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Success is always copied, so the response reflects the output even when it is false.
		/// ErrorMessage is copied only when non-null: for example, Success = false with
		/// ErrorMessage = null leaves the response's constructed ErrorMessage.
		/// </summary>
		public static void Fill(ApplyCreditNotesResponseMessage dc, ApplyCreditNotesBusinessTransactionOuput btOutput)
		{
			dc.Success = btOutput.Success;
			if (btOutput.ErrorMessage != null)
			{
				dc.ErrorMessage = btOutput.ErrorMessage;
			}
		}

		/// <summary>
		/// Response for the company search.
		/// </summary>
		public static CompanySearchWithoutGuarantingResponseMessage Transform(CompanySearchWithoutGuarantingBusinessTransactionOuput btOutput)
		{
			CompanySearchWithoutGuarantingResponseMessage result = null;
			if (btOutput != null)
			{
				result = new CompanySearchWithoutGuarantingResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		public static void Fill(CompanySearchWithoutGuarantingResponseMessage dc, CompanySearchWithoutGuarantingBusinessTransactionOuput btOutput)
		{
			// Companies is passed to CommonServiceAdapter without a null check, so the result for
			// a null list depends on that adapter.
			dc.Companies = CommonServiceAdapter.Transform(btOutput.Companies);
		}

		/// <summary>
		/// Response for financial document management.
		/// </summary>
		public static InitFinancialDocumentManagementModelResponseMessage Transform(InitFinancialDocumentManagementModelBusinessTransactionOuput btOutput)
		{
			InitFinancialDocumentManagementModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitFinancialDocumentManagementModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Shares the search and paging mapping of the other management responses. Its states and
		/// per-entity states come from TenderingServiceAdapter rather than
		/// GuarantingServiceAdapter.
		/// </summary>
		public static void Fill(InitFinancialDocumentManagementModelResponseMessage dc, InitFinancialDocumentManagementModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.MatchingResult != null)
			{
				// Rows are wrapped as FinancialDocumentSearchQueryResultSetDataContract, the
				// document counterpart of the contract and payment map row types.
				dc.MatchingResult = new CustomListDataContract<FinancialDocumentSearchQueryResultSetDataContract>(btOutput.MatchingResult);
			}
			if (btOutput.SearchCriteria != null)
			{
				dc.SearchCriteria = btOutput.SearchCriteria;
			}
			if (btOutput.DisplayAdvancedParams.HasValue)
			{
				dc.DisplayAdvancedParams = btOutput.DisplayAdvancedParams;
			}
			if (btOutput.SearchExecuted.HasValue)
			{
				dc.SearchExecuted = btOutput.SearchExecuted;
			}
			if (btOutput.PageNumber.HasValue)
			{
				dc.PageNumber = btOutput.PageNumber;
			}
			if (btOutput.StartIndex.HasValue)
			{
				dc.StartIndex = btOutput.StartIndex;
			}
			if (btOutput.EndIndex.HasValue)
			{
				dc.EndIndex = btOutput.EndIndex;
			}
			if (btOutput.CurrentPagingStyle.HasValue)
			{
				dc.CurrentPagingStyle = btOutput.CurrentPagingStyle;
			}
			if (btOutput.CustomSearchMode.HasValue)
			{
				dc.CustomSearchMode = btOutput.CustomSearchMode;
			}
			if (btOutput.SelectedFolder != null)
			{
				dc.SelectedFolder = CommonServiceAdapter.Transform(btOutput.SelectedFolder);
			}
			if (btOutput.FinancialDocumentStates != null)
			{
				dc.FinancialDocumentStates = TenderingServiceAdapter.Transform(btOutput.FinancialDocumentStates);
			}
			if (btOutput.ExtraFolders != null)
			{
				dc.ExtraFolders = CommonServiceAdapter.Transform(btOutput.ExtraFolders);
			}
			if (btOutput.CustomQueryResult != null)
			{
				dc.CustomQueryResult = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryResult);
			}
			if (btOutput.CustomQueryColumns != null)
			{
				dc.CustomQueryColumns = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryColumns);
			}
			if (btOutput.FinancialDocumentStateByFinancialEntity != null)
			{
				dc.FinancialDocumentStateByFinancialEntity = TenderingServiceAdapter.Transform(btOutput.FinancialDocumentStateByFinancialEntity);
			}
		}

		/// <summary>
		/// Response for the single payment map export.
		/// </summary>
		public static ExportPaymentMapToBESResponseMessage Transform(ExportPaymentMapToBESBusinessTransactionOuput btOutput)
		{
			ExportPaymentMapToBESResponseMessage result = null;
			if (btOutput != null)
			{
				result = new ExportPaymentMapToBESResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		public static void Fill(ExportPaymentMapToBESResponseMessage dc, ExportPaymentMapToBESBusinessTransactionOuput btOutput)
		{
			// Assigned without the HasValue check the export-all response uses for its DocId, so a
			// missing value in the output is written as is.
			dc.DocId = btOutput.DocId;
		}

		/// <summary>
		/// Response for bank-side payment map management.
		/// </summary>
		public static InitPaymentMapBankManagementModelResponseMessage Transform(InitPaymentMapBankManagementModelBusinessTransactionOuput btOutput)
		{
			InitPaymentMapBankManagementModelResponseMessage result = null;
			if (btOutput != null)
			{
				result = new InitPaymentMapBankManagementModelResponseMessage();
				Fill(result, btOutput);
			}
			return result;
		}

		/// <summary>
		/// Same paging, folder and custom-query mapping as the plain payment map response, but with
		/// no payment map states, buyer contract or active flag.
		/// </summary>
		public static void Fill(InitPaymentMapBankManagementModelResponseMessage dc, InitPaymentMapBankManagementModelBusinessTransactionOuput btOutput)
		{
			if (btOutput.MatchingResult != null)
			{
				dc.MatchingResult = new CustomListDataContract<PaymentMapSearchQueryResultSetDataContract>(btOutput.MatchingResult);
			}
			if (btOutput.SearchCriteria != null)
			{
				dc.SearchCriteria = btOutput.SearchCriteria;
			}
			if (btOutput.DisplayAdvancedParams.HasValue)
			{
				dc.DisplayAdvancedParams = btOutput.DisplayAdvancedParams;
			}
			if (btOutput.SearchExecuted.HasValue)
			{
				dc.SearchExecuted = btOutput.SearchExecuted;
			}
			if (btOutput.PageNumber.HasValue)
			{
				dc.PageNumber = btOutput.PageNumber;
			}
			if (btOutput.StartIndex.HasValue)
			{
				dc.StartIndex = btOutput.StartIndex;
			}
			if (btOutput.EndIndex.HasValue)
			{
				dc.EndIndex = btOutput.EndIndex;
			}
			if (btOutput.CurrentPagingStyle.HasValue)
			{
				dc.CurrentPagingStyle = btOutput.CurrentPagingStyle;
			}
			if (btOutput.CustomSearchMode.HasValue)
			{
				dc.CustomSearchMode = btOutput.CustomSearchMode;
			}
			if (btOutput.SelectedFolder != null)
			{
				dc.SelectedFolder = CommonServiceAdapter.Transform(btOutput.SelectedFolder);
			}
			if (btOutput.ExtraFolders != null)
			{
				dc.ExtraFolders = CommonServiceAdapter.Transform(btOutput.ExtraFolders);
			}
			if (btOutput.CustomQueryResult != null)
			{
				dc.CustomQueryResult = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryResult);
			}
			if (btOutput.CustomQueryColumns != null)
			{
				dc.CustomQueryColumns = QuerybuilderServiceAdapter.Transform(btOutput.CustomQueryColumns);
			}
		}
	}
}
