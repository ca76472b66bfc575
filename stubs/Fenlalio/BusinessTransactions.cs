// Stand-in for the Fenlalio.CommonLibrary framework: the business transaction base and the call's application, session and process information.
using System;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.SOA;

namespace Fenlalio.CommonLibrary.BusinessTransactions
{
    public class ApplicationInfo
    {
        public ApplicationInfo(MessageInfo info) { }
    }

    public class ProcessInfo
    {
        public ProcessInfo(MessageInfo info) { }
    }

    public class SessionInfo
    {
        public SessionInfo(MessageInfo info) { UserCode = info?.UserCode; }
        public string UserCode { get; private set; }
    }

    /// <summary>
    /// A business operation over the open repository context: Execute runs it and saves its
    /// changes; an exception leaves nothing saved.
    /// </summary>
    public abstract class BusinessTransactionBase<TInput, TOutput> : IDisposable
    {
        protected BusinessTransactionBase(ApplicationInfo applicationInfo, SessionInfo sessionInfo, ProcessInfo processInfo)
        {
            ApplicationInfo = applicationInfo;
            SessionInfo = sessionInfo;
            ProcessInfo = processInfo;
        }

        protected ApplicationInfo ApplicationInfo { get; private set; }
        protected SessionInfo SessionInfo { get; private set; }
        protected ProcessInfo ProcessInfo { get; private set; }
        public TInput Input { get; set; }
        public TOutput Output { get; protected set; }

        public void Execute()
        {
            ExecuteInternal();
            RepositoryContext.Current.SaveChanges();
        }

        protected abstract void ExecuteInternal();

        public void Dispose() { }
    }
}
