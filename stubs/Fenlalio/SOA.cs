// Stand-in for the Fenlalio.CommonLibrary framework: exception helpers, the SOA base types and the shared data contracts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Text;
using Fenlalio.CommonLibrary.EntitiesBase.SOA;

namespace Fenlalio.CommonLibrary
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// The message of the exception and of each inner one, one a line, then the stack trace.
        /// </summary>
        public static string GetAllMessagesAndStackTrace(this Exception exception)
        {
            var text = new StringBuilder();
            for (var current = exception; current != null; current = current.InnerException)
            {
                text.AppendLine(current.Message);
            }
            return text.Append(exception.StackTrace).ToString();
        }
    }
}

namespace Fenlalio.CommonLibrary.SOA
{
    public class MessageInfo
    {
        public string ApplicationCode { get; set; }
        public string UserCode { get; set; }
        public string SessionId { get; set; }
    }

    public class RequestMessageBase
    {
        public RequestMessageBase() { }
        public RequestMessageBase(MessageInfo info) { Info = info; }
        public MessageInfo Info { get; set; }
    }

    public class ResponseMessageBase { }

    [ServiceContract]
    public interface IServiceBase
    {
        [OperationContract]
        void Ping();
    }

    public abstract class ServiceImplementationBase : IServiceBase
    {
        public void Ping() { }

        public IntegrationTestResultDataContractCollection IntegrationTest()
        {
            var col = new IntegrationTestResultDataContractCollection();
            IntegrationTestInternal(col);
            return col;
        }

        protected virtual void IntegrationTestInternal(IntegrationTestResultDataContractCollection col) { }

        /// <summary>
        /// Runs the implementation; any failure other than a fault leaves as a fault carrying its
        /// messages and stack trace.
        /// </summary>
        protected TResponse Execute<TRequest, TResponse>(TRequest request, Func<TRequest, TResponse> implementation)
        {
            try
            {
                return implementation(request);
            }
            catch (Exception ex) when (!(ex is FaultException))
            {
                throw new FaultException(ex.GetAllMessagesAndStackTrace());
            }
        }
    }

    public class CustomListDataContract<T> : List<T>
    {
        public CustomListDataContract() { }
        public CustomListDataContract(IEnumerable<T> items) : base(items) { }
    }

    public abstract class ServiceAdapterBase
    {
        protected static CustomListDataContract<TDc> TransformList<T, TDc>(IEnumerable<T> items, Func<T, TDc> transform)
        {
            return new CustomListDataContract<TDc>(items.Select(transform));
        }
    }

    public class QueryParametersDataContract
    {
        public Dictionary<string, string> Filters { get; set; }
        public int? StartIndex { get; set; }
        public int? EndIndex { get; set; }

        /// <summary>
        /// Keeps the rows that match every filter (a text contains the value ignoring case, any
        /// other value equals it as invariant text), then the page StartIndex..EndIndex.
        /// </summary>
        public List<T> Apply<T>(IEnumerable<T> rows)
        {
            foreach (var filter in Filters ?? new Dictionary<string, string>())
            {
                var property = typeof(T).GetProperty(filter.Key);
                if (property == null)
                {
                    throw new ArgumentException("Unknown search field " + filter.Key);
                }
                rows = rows.Where(row => Matches(property.GetValue(row), filter.Value)).ToList();
            }
            var result = rows.ToList();
            if (StartIndex.HasValue && EndIndex.HasValue)
            {
                result = result.Skip(StartIndex.Value).Take(EndIndex.Value - StartIndex.Value + 1).ToList();
            }
            return result;
        }

        private static bool Matches(object value, string filter)
        {
            var text = value as string;
            return text != null
                ? text.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0
                : Convert.ToString(value, CultureInfo.InvariantCulture) == filter;
        }
    }

    public enum PagingStyle { None, Pages }

    public enum ViewMode { Display, Edit, New }
}

namespace Fenlalio.CommonLibrary.EntitiesBase.SOA
{
    public class IntegrationTestResultDataContract
    {
        public string ServiceName { get; set; }
        public bool Result { get; set; }
        public string Error { get; set; }
    }

    public class IntegrationTestResultDataContractCollection : List<IntegrationTestResultDataContract> { }

    public class DocumentDataContract
    {
        public long Id { get; set; }
        public string FileName { get; set; }
        public byte[] Content { get; set; }
        public string Hash { get; set; }
        public List<string> SignedBy { get; set; }
    }

    public class LookupItemDataContract
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class FolderDataContract
    {
        public string Name { get; set; }
    }

    public class CustomQueryResultDataContract
    {
        public List<List<string>> Rows { get; set; }
    }

    public class CustomQueryColumnDataContract
    {
        public string Name { get; set; }
    }
}
