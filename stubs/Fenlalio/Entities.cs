// Stand-in for the Fenlalio.CommonLibrary framework: the entity base and the repository unit of work over an XML file.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Fenlalio.CommonLibrary.Entities
{
    public class EntityBase
    {
        public long Id { get; set; }
    }

    public class Document : EntityBase
    {
        private byte[] content;

        public string FileName { get; set; }

        /// <summary>
        /// Setting the content sets Hash to its lowercase hex SHA-256.
        /// </summary>
        public byte[] Content
        {
            get { return content; }
            set
            {
                content = value;
                using (var sha = SHA256.Create())
                {
                    Hash = value == null ? null : string.Concat(sha.ComputeHash(value).Select(b => b.ToString("x2")));
                }
            }
        }

        public string Hash { get; set; }
        public List<string> SignedBy { get; set; }
        public string CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
    }

    public class LookupItem
    {
        public long Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }

    public class Folder
    {
        public string Name { get; set; }
    }

    public class CustomQueryResult
    {
        public List<List<string>> Rows { get; set; }
    }

    public class CustomQueryColumn
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// The unit of work over the RepositoryFile: an XML file whose root holds one list per entity
    /// type. Only one context at a time holds the file, through its lock file.
    /// </summary>
    public class RepositoryContext : IDisposable
    {
        [ThreadStatic]
        private static RepositoryContext current;

        private readonly string file;
        private readonly string lockFile;
        private readonly XDocument document;
        private readonly Dictionary<Type, IList> lists = new Dictionary<Type, IList>();

        public RepositoryContext()
        {
            file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["RepositoryFile"]);
            lockFile = file + ".lock";
            var waited = Stopwatch.StartNew();
            while (true)
            {
                try
                {
                    new FileStream(lockFile, FileMode.CreateNew).Dispose();
                    break;
                }
                catch (IOException)
                {
                    if (waited.Elapsed > TimeSpan.FromSeconds(10))
                    {
                        throw new TimeoutException("The repository lock file " + lockFile + " is still taken");
                    }
                    Thread.Sleep(20);
                }
            }
            document = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("Repository"));
            current = this;
        }

        public static RepositoryContext Current
        {
            get
            {
                if (current == null)
                {
                    throw new InvalidOperationException("No repository context is open");
                }
                return current;
            }
        }

        public List<T> Query<T>() where T : EntityBase
        {
            IList list;
            if (!lists.TryGetValue(typeof(T), out list))
            {
                var element = document.Root.Element(ElementName(typeof(T)));
                list = element == null ? new List<T>() : (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(new StringReader(element.ToString()));
                lists.Add(typeof(T), list);
            }
            return (List<T>)list;
        }

        public T Get<T>(long id) where T : EntityBase
        {
            var entity = Query<T>().SingleOrDefault(e => e.Id == id);
            if (entity == null)
            {
                throw new InvalidOperationException(typeof(T).Name + " " + id + " not found");
            }
            return entity;
        }

        public void Add<T>(T entity) where T : EntityBase
        {
            var list = Query<T>();
            entity.Id = list.Count == 0 ? 1 : list.Max(e => e.Id) + 1;
            list.Add(entity);
        }

        public void Remove<T>(T entity) where T : EntityBase
        {
            Query<T>().Remove(entity);
        }

        public void SaveChanges()
        {
            foreach (var pair in lists)
            {
                document.Root.Elements(ElementName(pair.Key)).Remove();
                var written = new StringWriter();
                new XmlSerializer(pair.Value.GetType()).Serialize(written, pair.Value);
                document.Root.Add(XElement.Parse(written.ToString()));
            }
            document.Save(file);
        }

        public void Dispose()
        {
            File.Delete(lockFile);
            current = null;
        }

        private static string ElementName(Type type)
        {
            return "ArrayOf" + type.Name;
        }
    }
}
