/*
 * Exposes one service endpoint whose operations follow one of two shapes. Most operations open a
 * repository context, build the business transaction named after the operation from the caller's
 * Info, map the request into the transaction's Input through ContractsServiceAdapter, run Execute
 * and map the Output back into a response. Five operations, GuarantingContractSearch,
 * CUDPaymentMap, FinancialDocumentSearch, PaymentMapSearch and GetCompanyByCodeGateway, open no
 * repository context or transaction. Instead they copy selected fields into a fresh request,
 * forward it to a remote service client and abort that client when the call throws. Every public
 * operation hands its request and its protected Implementation method to the inherited Execute, so
 * the Implementation methods carry each operation's steps.
 */
using System;
using System.Linq;
using Fenlalio.CommonLibrary.SOA;
using AlneDex.Guaranting.Services.Contracts.Contracts;
using AlneDex.Services.Marketplace.Contracts.Guaranting;
using AlneDex.Services.Community.Contracts.Companies;

namespace AlneDex.Guaranting.Services.Implementation.Contracts
{
    /// <summary>
    /// WCF reads this attribute when it hosts the service. InstanceContextMode.Single makes one
    /// object serve every call, and ConcurrencyMode.Multiple lets those calls run on several
    /// threads at once without framework locking. The methods below therefore keep all per-call
    /// state in locals: a fresh repository context, transaction or client for each call. A field
    /// added to this class would be shared by concurrent requests and would need its own
    /// synchronisation.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single, ConcurrencyMode = System.ServiceModel.ConcurrencyMode.Multiple)]
    public abstract class ContractsServiceGenerated : ServiceImplementationBase, IContractsService
    {
        /// <summary>
        /// This is the public entry of the operation. It does no work itself and returns whatever
        /// Execute produces from the Implementation below.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.CreatePaymentMapSignatureDataResponseMessage CreatePaymentMapSignatureData(AlneDex.Guaranting.Services.Contracts.Contracts.CreatePaymentMapSignatureDataRequestMessage request)
        {
            // The two explicit type arguments must agree with the method group passed after them.
            // That method has to accept the first type and return the second, so retyping one side
            // without the other stops this line from compiling.
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.CreatePaymentMapSignatureDataRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.CreatePaymentMapSignatureDataResponseMessage>(request, CreatePaymentMapSignatureDataImplementation);
        }

        /// <summary>
        /// Runs the operation locally inside a business transaction. The request moves through
        /// three stages: the adapter builds the transaction Input, the transaction executes, and
        /// the adapter maps the Output back. An exception from any stage leaves the method with no
        /// return value.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.CreatePaymentMapSignatureDataResponseMessage CreatePaymentMapSignatureDataImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.CreatePaymentMapSignatureDataRequestMessage request)
        {
            // Only the normal path assigns this variable. It starts as null so that it is
            // definitely assigned at the return. A null at the return can therefore only come from
            // the adapter, never from a skipped step.
            AlneDex.Guaranting.Services.Contracts.Contracts.CreatePaymentMapSignatureDataResponseMessage result = null;

            // The repository context is opened first and held for the whole transaction. Because
            // the two usings nest, disposal runs in reverse: the transaction first, then the
            // context, on normal exit and on exception alike. The context is never named, so the
            // body relies only on its construction and disposal. The application, session and
            // process info objects are each built from the same request.Info.
            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.CreatePaymentMapSignatureDataBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Input must be set before Execute runs. The Transform overload is
                            // chosen at compile time from the request's static type, and it turns
                            // the service message into the transaction's own input type.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // Executes the business transaction while the context is open. Output
                            // is read only if this call returns normally.
                            transaction.Execute();

                            // Output is mapped while the transaction is still inside its using
                            // block. The transaction variable is declared by the using, so it
                            // cannot be reached below the closing brace. Transform is picked by
                            // Output's static type, and that overload must return this operation's
                            // response type for the assignment to compile.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            // This is reached only when all three stages complete. On an exception, both usings
            // have disposed their objects before it propagates to Execute.
            return result;
        }

        /// <summary>
        /// Same two-layer shape as the operation above. This wrapper only delegates, and
        /// PaymentMapSendToApprovalImplementation holds the steps.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendToApprovalResponseMessage PaymentMapSendToApproval(AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendToApprovalRequestMessage request)
        {
            // A method group is passed, not a lambda. The delegate binds to the virtual method, so
            // Execute calls a subclass's override of the Implementation when one exists.
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendToApprovalRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendToApprovalResponseMessage>(request, PaymentMapSendToApprovalImplementation);
        }

        /// <summary>
        /// Builds a PaymentMapSendToApprovalBusinessTransaction with a fresh repository context on
        /// every call. Nothing is cached between calls, which matters because one instance serves
        /// concurrent requests.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendToApprovalResponseMessage PaymentMapSendToApprovalImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendToApprovalRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendToApprovalResponseMessage result = null;

            // The context is created before the transaction's constructor runs, so the transaction
            // is built with a context already in place.
            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.PaymentMapSendToApprovalBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // The adapter has one Transform overload per message type, and each
                            // operation resolves to its own pair, one inbound and one outbound.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // If this throws, the next line is skipped and result stays null. That
                            // null is never returned, because the exception leaves the method.
                            transaction.Execute();

                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            // Returns the mapped response after the transaction and then the context have been
            // disposed.
            return result;
        }

        /// <summary>
        /// Public wrapper for InitFinancialDocumentManagementModel. It goes through Execute like
        /// every other operation here.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentManagementModelResponseMessage InitFinancialDocumentManagementModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentManagementModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentManagementModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentManagementModelResponseMessage>(request, InitFinancialDocumentManagementModelImplementation);
        }

        /// <summary>
        /// Follows the local pattern. Only the transaction type,
        /// InitFinancialDocumentManagementModelBusinessTransaction, and the message types differ
        /// from the operations above.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentManagementModelResponseMessage InitFinancialDocumentManagementModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentManagementModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentManagementModelResponseMessage result = null;

            // Each of the three info objects is a new instance built from request.Info. The same
            // Info value therefore reaches the transaction three times, once per info kind.
            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitFinancialDocumentManagementModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // This method catches no exception. Whatever this throws passes
                            // through unchanged to Execute, and any handling it does happens
                            // there.
                            transaction.Execute();

                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            // The response is returned as the adapter built it, with no checks added here.
            return result;
        }

        /// <summary>
        /// Public wrapper for ExportPaymentMapToBES. It uses the same request and response layering
        /// as the other local operations.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESResponseMessage ExportPaymentMapToBES(AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESResponseMessage>(request, ExportPaymentMapToBESImplementation);
        }

        /// <summary>
        /// Runs ExportPaymentMapToBESBusinessTransaction with the standard sequence: Input, then
        /// Execute, then Output.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESResponseMessage ExportPaymentMapToBESImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.ExportPaymentMapToBESBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Input is assigned once. No other property of the transaction is set
                            // here, so everything else comes from its constructor arguments.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // Execute is called exactly once per request, and this code has no
                            // retry loop. A repeated attempt would have to come from the caller.
                            transaction.Execute();

                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            // Returned only after disposal of the transaction and the context has completed.
            return result;
        }

        /// <summary>
        /// Public wrapper for ExportAllToBES.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.ExportAllToBESResponseMessage ExportAllToBES(AlneDex.Guaranting.Services.Contracts.Contracts.ExportAllToBESRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.ExportAllToBESRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.ExportAllToBESResponseMessage>(request, ExportAllToBESImplementation);
        }

        /// <summary>
        /// ExportAllToBESBusinessTransaction runs inside its own repository context, which is
        /// separate from the contexts of any other call running at the same time.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.ExportAllToBESResponseMessage ExportAllToBESImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.ExportAllToBESRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.ExportAllToBESResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.ExportAllToBESBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // The request is mapped into Input before anything runs. An adapter
                            // failure at this point means Execute is never reached.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Transform is called on the Output the transaction left behind after
                            // Execute.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public entry for a forwarded search. Its message types come from the Marketplace
        /// Guaranting contracts, and those same types are reused for the outbound call.
        /// </summary>
        public virtual AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingContractSearchResponseMessage GuarantingContractSearch(AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingContractSearchRequestMessage request)
        {
            return Execute<AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingContractSearchRequestMessage, AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingContractSearchResponseMessage>(request, GuarantingContractSearchImplementation);
        }

        /// <summary>
        /// Forwards the search to the remote Guaranting service instead of running a local
        /// transaction, so no repository context is opened.
        /// </summary>
        protected virtual AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingContractSearchResponseMessage GuarantingContractSearchImplementation(AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingContractSearchRequestMessage request)
        {

            // Stays null only if the remote call itself returns null. On an exception the method
            // rethrows before it reaches the return.
            AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingContractSearchResponseMessage result = null;

            // A new client is created for each call and disposed by the using. One instance of
            // this class serves concurrent calls, so a client kept in a field would be used by
            // several threads.
            using (var serviceInstance = new AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingServiceClient())
            {
                // A new message is built instead of passing the incoming one along. Only Info,
                // through the constructor, and QueryParameters are carried over, so any other
                // field set on the incoming request is dropped. A field added to the contract must
                // also be added to this initializer.
                var serviceRequest = new AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingContractSearchRequestMessage(request.Info) { QueryParameters = request.QueryParameters };

                try
                {
                    // A synchronous call; the remote service's response object becomes this
                    // operation's result unchanged.
                    result = serviceInstance.GuarantingContractSearch(serviceRequest);
                }
                catch
                {
                    // A failed call can leave the channel faulted, and closing a faulted channel throws
                    // anew and hides this failure; aborting it first keeps this one.
                    serviceInstance.Abort();
                    // A bare throw rethrows the same exception object and keeps its original stack
                    // trace. The using block still disposes the client on the way out.
                    throw;
                }

            }

            // Returns the remote response as received.
            return result;
        }

        /// <summary>
        /// Public wrapper for InitGuarantingContractManagementBulkActionModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementBulkActionModelResponseMessage InitGuarantingContractManagementBulkActionModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementBulkActionModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementBulkActionModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementBulkActionModelResponseMessage>(request, InitGuarantingContractManagementBulkActionModelImplementation);
        }

        /// <summary>
        /// Runs InitGuarantingContractManagementBulkActionModelBusinessTransaction. The local
        /// pattern needs an adapter overload for both its request type and its output type.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementBulkActionModelResponseMessage InitGuarantingContractManagementBulkActionModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementBulkActionModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementBulkActionModelResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitGuarantingContractManagementBulkActionModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // The adapter maps the request into the transaction's input type. No
                            // field is read from request here apart from Info, which the
                            // constructor uses.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            // Returns the adapter's mapping of the transaction output.
            return result;
        }

        /// <summary>
        /// Public wrapper for InitPaymentMapBankManagementModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapBankManagementModelResponseMessage InitPaymentMapBankManagementModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapBankManagementModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapBankManagementModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapBankManagementModelResponseMessage>(request, InitPaymentMapBankManagementModelImplementation);
        }

        /// <summary>
        /// Runs InitPaymentMapBankManagementModelBusinessTransaction inside its own repository
        /// context.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapBankManagementModelResponseMessage InitPaymentMapBankManagementModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapBankManagementModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapBankManagementModelResponseMessage result = null;

            // Because this using statement declares no variable, the body cannot touch the context
            // directly. Its effect comes only from existing for the duration of the block.
            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitPaymentMapBankManagementModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // Runs only after Input has been set on the line above. Reversing the
                            // two would execute the transaction without its input.
                            transaction.Execute();

                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            // Returns the mapped output.
            return result;
        }

        /// <summary>
        /// Public wrapper for BuyerGuarantingContractClose.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractCloseResponseMessage BuyerGuarantingContractClose(AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractCloseRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractCloseRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractCloseResponseMessage>(request, BuyerGuarantingContractCloseImplementation);
        }

        /// <summary>
        /// Runs BuyerGuarantingContractCloseBusinessTransaction. The method itself only sets Input,
        /// calls Execute and reads Output.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractCloseResponseMessage BuyerGuarantingContractCloseImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractCloseRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractCloseResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.BuyerGuarantingContractCloseBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the close request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // The mapped response is produced while the transaction object is
                            // still alive, before its Dispose runs.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for PaymentMapSendForPayment.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendForPaymentResponseMessage PaymentMapSendForPayment(AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendForPaymentRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendForPaymentRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendForPaymentResponseMessage>(request, PaymentMapSendForPaymentImplementation);
        }

        /// <summary>
        /// Runs PaymentMapSendForPaymentBusinessTransaction by the standard local sequence.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendForPaymentResponseMessage PaymentMapSendForPaymentImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendForPaymentRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapSendForPaymentResponseMessage result = null;

            // The context and transaction are created per call and owned by this method. The
            // usings dispose both, even when Execute throws.
            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.PaymentMapSendForPaymentBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // An exception here skips the output mapping, and after disposal it
                            // leaves the method unchanged.
                            transaction.Execute();

                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for ImportPaymentMapFromBES.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.ImportPaymentMapFromBESResponseMessage ImportPaymentMapFromBES(AlneDex.Guaranting.Services.Contracts.Contracts.ImportPaymentMapFromBESRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.ImportPaymentMapFromBESRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.ImportPaymentMapFromBESResponseMessage>(request, ImportPaymentMapFromBESImplementation);
        }

        /// <summary>
        /// Runs ImportPaymentMapFromBESBusinessTransaction locally, unlike the gateway operations,
        /// which forward to remote clients.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.ImportPaymentMapFromBESResponseMessage ImportPaymentMapFromBESImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.ImportPaymentMapFromBESRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.ImportPaymentMapFromBESResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.ImportPaymentMapFromBESBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // The adapter builds the import transaction's input from the request
                            // message.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // Execute runs the import under the repository context opened above.
                            transaction.Execute();

                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            // Returns whatever response the adapter built from Output.
            return result;
        }

        /// <summary>
        /// Public wrapper for InitSupplierGuarantingContractEditModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitSupplierGuarantingContractEditModelResponseMessage InitSupplierGuarantingContractEditModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitSupplierGuarantingContractEditModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitSupplierGuarantingContractEditModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitSupplierGuarantingContractEditModelResponseMessage>(request, InitSupplierGuarantingContractEditModelImplementation);
        }

        /// <summary>
        /// Runs InitSupplierGuarantingContractEditModelBusinessTransaction in a per-call context
        /// and transaction.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitSupplierGuarantingContractEditModelResponseMessage InitSupplierGuarantingContractEditModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitSupplierGuarantingContractEditModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitSupplierGuarantingContractEditModelResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitSupplierGuarantingContractEditModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Input comes from the adapter overload for this request type.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Output comes back through the matching outbound overload.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for InitImportFinancialDocumentsFromBESModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitImportFinancialDocumentsFromBESModelResponseMessage InitImportFinancialDocumentsFromBESModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitImportFinancialDocumentsFromBESModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitImportFinancialDocumentsFromBESModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitImportFinancialDocumentsFromBESModelResponseMessage>(request, InitImportFinancialDocumentsFromBESModelImplementation);
        }

        /// <summary>
        /// Runs InitImportFinancialDocumentsFromBESModelBusinessTransaction by the standard
        /// sequence.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitImportFinancialDocumentsFromBESModelResponseMessage InitImportFinancialDocumentsFromBESModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitImportFinancialDocumentsFromBESModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitImportFinancialDocumentsFromBESModelResponseMessage result = null;

            // The transaction receives the caller's Info three times, wrapped once as application
            // info, once as session info and once as process info.
            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitImportFinancialDocumentsFromBESModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // The transaction runs once. Its result is available only through
                            // Output.
                            transaction.Execute();

                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for PaymentMapReject.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapRejectResponseMessage PaymentMapReject(AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapRejectRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapRejectRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapRejectResponseMessage>(request, PaymentMapRejectImplementation);
        }

        /// <summary>
        /// Runs PaymentMapRejectBusinessTransaction locally.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapRejectResponseMessage PaymentMapRejectImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapRejectRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.PaymentMapRejectResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.PaymentMapRejectBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the reject request into the transaction's input type.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // If Output is null, what comes back depends on how the adapter treats
                            // null. This method passes it on without checking.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public entry for CUDPaymentMap. It is forwarded to a remote service, not run locally.
        /// </summary>
        public virtual AlneDex.Services.Marketplace.Contracts.Guaranting.CUDPaymentMapResponseMessage CUDPaymentMap(AlneDex.Services.Marketplace.Contracts.Guaranting.CUDPaymentMapRequestMessage request)
        {
            return Execute<AlneDex.Services.Marketplace.Contracts.Guaranting.CUDPaymentMapRequestMessage, AlneDex.Services.Marketplace.Contracts.Guaranting.CUDPaymentMapResponseMessage>(request, CUDPaymentMapImplementation);
        }

        /// <summary>
        /// Sends the three entity collections to the remote Guaranting service in a single request
        /// and returns its response.
        /// </summary>
        protected virtual AlneDex.Services.Marketplace.Contracts.Guaranting.CUDPaymentMapResponseMessage CUDPaymentMapImplementation(AlneDex.Services.Marketplace.Contracts.Guaranting.CUDPaymentMapRequestMessage request)
        {

            AlneDex.Services.Marketplace.Contracts.Guaranting.CUDPaymentMapResponseMessage result = null;

            using (var serviceInstance = new AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingServiceClient())
            {
                // EntitiesToCreate, EntitiesToUpdate and EntitiesToDelete are assigned as they
                // stand, with no filtering or checks. Whatever the incoming request holds, null
                // included, is what the remote call receives.
                var serviceRequest = new AlneDex.Services.Marketplace.Contracts.Guaranting.CUDPaymentMapRequestMessage(request.Info) { EntitiesToCreate = request.EntitiesToCreate, EntitiesToUpdate = request.EntitiesToUpdate, EntitiesToDelete = request.EntitiesToDelete };

                try
                {
                    // One remote call carries all three collections together.
                    result = serviceInstance.CUDPaymentMap(serviceRequest);
                }
                catch
                {
                    // Same abort-before-dispose handling as the search gateway above.
                    serviceInstance.Abort();
                    // Rethrows unchanged once the client has been aborted.
                    throw;
                }

            }

            return result;
        }

        /// <summary>
        /// This gateway belongs to the Tendering contracts, not to Guaranting. Both its messages
        /// and its client come from that namespace.
        /// </summary>
        public virtual AlneDex.Services.Marketplace.Contracts.Tendering.FinancialDocumentSearchResponseMessage FinancialDocumentSearch(AlneDex.Services.Marketplace.Contracts.Tendering.FinancialDocumentSearchRequestMessage request)
        {
            return Execute<AlneDex.Services.Marketplace.Contracts.Tendering.FinancialDocumentSearchRequestMessage, AlneDex.Services.Marketplace.Contracts.Tendering.FinancialDocumentSearchResponseMessage>(request, FinancialDocumentSearchImplementation);
        }

        /// <summary>
        /// Forwards the financial document search to the remote Tendering service. Nothing in this
        /// method touches a repository context.
        /// </summary>
        protected virtual AlneDex.Services.Marketplace.Contracts.Tendering.FinancialDocumentSearchResponseMessage FinancialDocumentSearchImplementation(AlneDex.Services.Marketplace.Contracts.Tendering.FinancialDocumentSearchRequestMessage request)
        {

            AlneDex.Services.Marketplace.Contracts.Tendering.FinancialDocumentSearchResponseMessage result = null;

            // TenderingServiceClient is the only client of this kind in the class. The other
            // gateways use the Guaranting or Companies clients.
            using (var serviceInstance = new AlneDex.Services.Marketplace.Contracts.Tendering.TenderingServiceClient())
            {
                // Only Info and QueryParameters are copied into the outbound request.
                var serviceRequest = new AlneDex.Services.Marketplace.Contracts.Tendering.FinancialDocumentSearchRequestMessage(request.Info) { QueryParameters = request.QueryParameters };

                try
                {
                    // The Tendering service's response is taken as this operation's result.
                    result = serviceInstance.FinancialDocumentSearch(serviceRequest);
                }
                catch
                {
                    // Aborted here so that disposing the client at the end of the using does not
                    // replace the exception raised by the call.
                    serviceInstance.Abort();
                    throw;
                }

            }

            return result;
        }

        /// <summary>
        /// Public wrapper for InitBuyerGuarantingContractVersionDisplayModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractVersionDisplayModelResponseMessage InitBuyerGuarantingContractVersionDisplayModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractVersionDisplayModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractVersionDisplayModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractVersionDisplayModelResponseMessage>(request, InitBuyerGuarantingContractVersionDisplayModelImplementation);
        }

        /// <summary>
        /// Runs InitBuyerGuarantingContractVersionDisplayModelBusinessTransaction in the local
        /// pattern.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractVersionDisplayModelResponseMessage InitBuyerGuarantingContractVersionDisplayModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractVersionDisplayModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractVersionDisplayModelResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitBuyerGuarantingContractVersionDisplayModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the display request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Maps the transaction output into the display response.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for InitGuarantingContractManagementModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementModelResponseMessage InitGuarantingContractManagementModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementModelResponseMessage>(request, InitGuarantingContractManagementModelImplementation);
        }

        /// <summary>
        /// Runs InitGuarantingContractManagementModelBusinessTransaction with a fresh context.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementModelResponseMessage InitGuarantingContractManagementModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitGuarantingContractManagementModelResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitGuarantingContractManagementModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Input is set exactly once before the call to Execute.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Only Output feeds the response. Other state the transaction may hold
                            // does not reach the caller through this method.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for BuyerGuarantingContractDeactivate.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractDeactivateResponseMessage BuyerGuarantingContractDeactivate(AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractDeactivateRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractDeactivateRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractDeactivateResponseMessage>(request, BuyerGuarantingContractDeactivateImplementation);
        }

        /// <summary>
        /// Runs BuyerGuarantingContractDeactivateBusinessTransaction. It has the same shape as
        /// BuyerGuarantingContractActivate below and differs only in types.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractDeactivateResponseMessage BuyerGuarantingContractDeactivateImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractDeactivateRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractDeactivateResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.BuyerGuarantingContractDeactivateBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the deactivate request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // Exceptions from the transaction propagate after the usings dispose
                            // the transaction and the context.
                            transaction.Execute();

                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for BuyerGuarantingContractActivate.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractActivateResponseMessage BuyerGuarantingContractActivate(AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractActivateRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractActivateRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractActivateResponseMessage>(request, BuyerGuarantingContractActivateImplementation);
        }

        /// <summary>
        /// Runs BuyerGuarantingContractActivateBusinessTransaction in the local pattern.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractActivateResponseMessage BuyerGuarantingContractActivateImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractActivateRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.BuyerGuarantingContractActivateResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.BuyerGuarantingContractActivateBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the activate request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Maps the output back into the activate response.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public entry for PaymentMapSearch. It is forwarded to the remote Guaranting service.
        /// </summary>
        public virtual AlneDex.Services.Marketplace.Contracts.Guaranting.PaymentMapSearchResponseMessage PaymentMapSearch(AlneDex.Services.Marketplace.Contracts.Guaranting.PaymentMapSearchRequestMessage request)
        {
            return Execute<AlneDex.Services.Marketplace.Contracts.Guaranting.PaymentMapSearchRequestMessage, AlneDex.Services.Marketplace.Contracts.Guaranting.PaymentMapSearchResponseMessage>(request, PaymentMapSearchImplementation);
        }

        /// <summary>
        /// Gateway with the same layout as GuarantingContractSearch. It builds a new request, calls
        /// the client and returns the reply.
        /// </summary>
        protected virtual AlneDex.Services.Marketplace.Contracts.Guaranting.PaymentMapSearchResponseMessage PaymentMapSearchImplementation(AlneDex.Services.Marketplace.Contracts.Guaranting.PaymentMapSearchRequestMessage request)
        {

            AlneDex.Services.Marketplace.Contracts.Guaranting.PaymentMapSearchResponseMessage result = null;

            // A separate client instance for this call, disposed at the end of the block.
            using (var serviceInstance = new AlneDex.Services.Marketplace.Contracts.Guaranting.GuarantingServiceClient())
            {
                // Only Info and QueryParameters are forwarded. Any other field on the incoming
                // search request is not sent.
                var serviceRequest = new AlneDex.Services.Marketplace.Contracts.Guaranting.PaymentMapSearchRequestMessage(request.Info) { QueryParameters = request.QueryParameters };

                try
                {
                    // The remote PaymentMapSearch response becomes this operation's result as is.
                    result = serviceInstance.PaymentMapSearch(serviceRequest);
                }
                catch
                {
                    // The client is aborted before the rethrow, so disposal does not raise a
                    // second exception.
                    serviceInstance.Abort();
                    throw;
                }

            }

            return result;
        }

        /// <summary>
        /// Exposed as GetCompanyByCodeGateway while calling the remote operation GetCompanyByCode.
        /// The message types are the Community Companies ones.
        /// </summary>
        public virtual AlneDex.Services.Community.Contracts.Companies.GetCompanyByCodeResponseMessage GetCompanyByCodeGateway(AlneDex.Services.Community.Contracts.Companies.GetCompanyByCodeRequestMessage request)
        {
            return Execute<AlneDex.Services.Community.Contracts.Companies.GetCompanyByCodeRequestMessage, AlneDex.Services.Community.Contracts.Companies.GetCompanyByCodeResponseMessage>(request, GetCompanyByCodeGatewayImplementation);
        }

        /// <summary>
        /// Forwards the company lookup to CompaniesServiceClient instead of querying locally.
        /// </summary>
        protected virtual AlneDex.Services.Community.Contracts.Companies.GetCompanyByCodeResponseMessage GetCompanyByCodeGatewayImplementation(AlneDex.Services.Community.Contracts.Companies.GetCompanyByCodeRequestMessage request)
        {

            AlneDex.Services.Community.Contracts.Companies.GetCompanyByCodeResponseMessage result = null;

            // The only use of the Companies client in this class, created and disposed per call.
            using (var serviceInstance = new AlneDex.Services.Community.Contracts.Companies.CompaniesServiceClient())
            {
                // Forwards Code and GetAuditFields alongside Info. Code is passed on unchecked, so
                // an empty or unknown code reaches the remote service as given.
                var serviceRequest = new AlneDex.Services.Community.Contracts.Companies.GetCompanyByCodeRequestMessage(request.Info) { Code = request.Code, GetAuditFields = request.GetAuditFields };

                try
                {
                    // Calls the remote GetCompanyByCode. A missing company is reported however
                    // that service reports it; this method adds nothing.
                    result = serviceInstance.GetCompanyByCode(serviceRequest);
                }
                catch
                {
                    // Aborted on failure, for the same reason as in the other gateways.
                    serviceInstance.Abort();
                    throw;
                }

            }

            return result;
        }

        /// <summary>
        /// Public wrapper for IsPaymentMapSignedByUser.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.IsPaymentMapSignedByUserResponseMessage IsPaymentMapSignedByUser(AlneDex.Guaranting.Services.Contracts.Contracts.IsPaymentMapSignedByUserRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.IsPaymentMapSignedByUserRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.IsPaymentMapSignedByUserResponseMessage>(request, IsPaymentMapSignedByUserImplementation);
        }

        /// <summary>
        /// Runs IsPaymentMapSignedByUserBusinessTransaction. Even this query goes through a full
        /// context and transaction, not a direct lookup.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.IsPaymentMapSignedByUserResponseMessage IsPaymentMapSignedByUserImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.IsPaymentMapSignedByUserRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.IsPaymentMapSignedByUserResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.IsPaymentMapSignedByUserBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // The response the adapter builds from Output is all the caller
                            // receives.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for ExportPaymentMapToBESsplitSuppliers.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESsplitSuppliersResponseMessage ExportPaymentMapToBESsplitSuppliers(AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESsplitSuppliersRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESsplitSuppliersRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESsplitSuppliersResponseMessage>(request, ExportPaymentMapToBESsplitSuppliersImplementation);
        }

        /// <summary>
        /// Runs ExportPaymentMapToBESsplitSuppliersBusinessTransaction. It is a separate
        /// transaction type from ExportPaymentMapToBES, with its own message pair.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESsplitSuppliersResponseMessage ExportPaymentMapToBESsplitSuppliersImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESsplitSuppliersRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.ExportPaymentMapToBESsplitSuppliersResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.ExportPaymentMapToBESsplitSuppliersBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Uses the Transform overload for the split-suppliers request type.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Uses the outbound overload for the split-suppliers output type.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for InitPaymentMapManagementBulkActionModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementBulkActionModelResponseMessage InitPaymentMapManagementBulkActionModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementBulkActionModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementBulkActionModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementBulkActionModelResponseMessage>(request, InitPaymentMapManagementBulkActionModelImplementation);
        }

        /// <summary>
        /// Runs InitPaymentMapManagementBulkActionModelBusinessTransaction in the local pattern.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementBulkActionModelResponseMessage InitPaymentMapManagementBulkActionModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementBulkActionModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementBulkActionModelResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitPaymentMapManagementBulkActionModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the bulk action request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Maps the output into the bulk action response.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for CompanySearchWithoutGuaranting. Unlike GetCompanyByCodeGateway, this
        /// search runs locally, not through the Companies client.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.CompanySearchWithoutGuarantingResponseMessage CompanySearchWithoutGuaranting(AlneDex.Guaranting.Services.Contracts.Contracts.CompanySearchWithoutGuarantingRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.CompanySearchWithoutGuarantingRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.CompanySearchWithoutGuarantingResponseMessage>(request, CompanySearchWithoutGuarantingImplementation);
        }

        /// <summary>
        /// Runs CompanySearchWithoutGuarantingBusinessTransaction under a local repository context.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.CompanySearchWithoutGuarantingResponseMessage CompanySearchWithoutGuarantingImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.CompanySearchWithoutGuarantingRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.CompanySearchWithoutGuarantingResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.CompanySearchWithoutGuarantingBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // The search criteria reach the transaction only through this adapter
                            // mapping.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // The mapped result is returned to the caller unchanged.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for InitPaymentMapManagementModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementModelResponseMessage InitPaymentMapManagementModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementModelResponseMessage>(request, InitPaymentMapManagementModelImplementation);
        }

        /// <summary>
        /// Runs InitPaymentMapManagementModelBusinessTransaction in the local pattern.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementModelResponseMessage InitPaymentMapManagementModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapManagementModelResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitPaymentMapManagementModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Maps the output into the response.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for InitPaymentMapEditModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapEditModelResponseMessage InitPaymentMapEditModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapEditModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapEditModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapEditModelResponseMessage>(request, InitPaymentMapEditModelImplementation);
        }

        /// <summary>
        /// Runs InitPaymentMapEditModelBusinessTransaction with a per-call context.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapEditModelResponseMessage InitPaymentMapEditModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapEditModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitPaymentMapEditModelResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitPaymentMapEditModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the edit request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Maps the output into the edit response while the transaction is
                            // still inside its using block.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for InitFinancialDocumentDisplayModel.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentDisplayModelResponseMessage InitFinancialDocumentDisplayModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentDisplayModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentDisplayModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentDisplayModelResponseMessage>(request, InitFinancialDocumentDisplayModelImplementation);
        }

        /// <summary>
        /// Runs InitFinancialDocumentDisplayModelBusinessTransaction in the local pattern.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentDisplayModelResponseMessage InitFinancialDocumentDisplayModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentDisplayModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitFinancialDocumentDisplayModelResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitFinancialDocumentDisplayModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the display request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Maps the output into the display response.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for InitBuyerGuarantingContractEditModel. It is the buyer counterpart of
        /// InitSupplierGuarantingContractEditModel above, with its own types.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractEditModelResponseMessage InitBuyerGuarantingContractEditModel(AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractEditModelRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractEditModelRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractEditModelResponseMessage>(request, InitBuyerGuarantingContractEditModelImplementation);
        }

        /// <summary>
        /// Runs InitBuyerGuarantingContractEditModelBusinessTransaction in the local pattern.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractEditModelResponseMessage InitBuyerGuarantingContractEditModelImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractEditModelRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.InitBuyerGuarantingContractEditModelResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.InitBuyerGuarantingContractEditModelBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the buyer edit request into the transaction input.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            transaction.Execute();

                            // Maps the output into the buyer edit response.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            return result;
        }

        /// <summary>
        /// Public wrapper for ApplyCreditNotes, the last operation in this class.
        /// </summary>
        public virtual AlneDex.Guaranting.Services.Contracts.Contracts.ApplyCreditNotesResponseMessage ApplyCreditNotes(AlneDex.Guaranting.Services.Contracts.Contracts.ApplyCreditNotesRequestMessage request)
        {
            return Execute<AlneDex.Guaranting.Services.Contracts.Contracts.ApplyCreditNotesRequestMessage, AlneDex.Guaranting.Services.Contracts.Contracts.ApplyCreditNotesResponseMessage>(request, ApplyCreditNotesImplementation);
        }

        /// <summary>
        /// Runs ApplyCreditNotesBusinessTransaction with the same context, transaction and adapter
        /// sequence as the other local operations.
        /// </summary>
        protected virtual AlneDex.Guaranting.Services.Contracts.Contracts.ApplyCreditNotesResponseMessage ApplyCreditNotesImplementation(AlneDex.Guaranting.Services.Contracts.Contracts.ApplyCreditNotesRequestMessage request)
        {
            AlneDex.Guaranting.Services.Contracts.Contracts.ApplyCreditNotesResponseMessage result = null;

            using (new Fenlalio.CommonLibrary.Entities.RepositoryContext())
                using (var transaction = new AlneDex.Guaranting.Entities.Contracts.BusinessTransactions.ApplyCreditNotesBusinessTransaction(new Fenlalio.CommonLibrary.BusinessTransactions.ApplicationInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.SessionInfo(request.Info), new Fenlalio.CommonLibrary.BusinessTransactions.ProcessInfo(request.Info)))
                        {
                            // Maps the request into the transaction input before the call to
                            // Execute.
                            transaction.Input = ContractsServiceAdapter.Transform(request);

                            // Executes once under the open context. On failure, the transaction
                            // and then the context are disposed before the exception leaves.
                            transaction.Execute();

                            // Maps the output into the response.
                            result = ContractsServiceAdapter.Transform(transaction.Output);
                        }

            // Returns the mapped response.
            return result;
        }


    }
}
