// Stand-in for the Fenlalio.CommonLibrary framework's common, documents and query builder service adapters.
using System.Collections.Generic;
using Fenlalio.CommonLibrary.Entities;
using Fenlalio.CommonLibrary.EntitiesBase.SOA;
using Fenlalio.CommonLibrary.SOA;

namespace Fenlalio.CommonLibrary.Services.Implementation.Common
{
    public class CommonServiceAdapter : ServiceAdapterBase
    {
        public static FolderDataContract Transform(Folder e) { return new FolderDataContract { Name = e.Name }; }
        public static CustomListDataContract<FolderDataContract> Transform(List<Folder> items) { return TransformList(items, Transform); }
        public static CustomListDataContract<LookupItemDataContract> Transform(List<LookupItem> items) { return TransformList(items, e => new LookupItemDataContract { Id = e.Id, Code = e.Code, Name = e.Name }); }
    }
}

namespace Fenlalio.CommonLibrary.Services.Implementation.Documents
{
    public class DocumentsServiceAdapter : ServiceAdapterBase
    {
        public static DocumentDataContract Transform(Document e) { return e == null ? null : new DocumentDataContract { Id = e.Id, FileName = e.FileName, Content = e.Content, Hash = e.Hash, SignedBy = e.SignedBy }; }
    }
}

namespace Fenlalio.CommonLibrary.Services.Implementation.Querybuilder
{
    public class QuerybuilderServiceAdapter : ServiceAdapterBase
    {
        public static CustomQueryResultDataContract Transform(CustomQueryResult e) { return new CustomQueryResultDataContract { Rows = e.Rows }; }
        public static CustomListDataContract<CustomQueryColumnDataContract> Transform(List<CustomQueryColumn> items) { return TransformList(items, e => new CustomQueryColumnDataContract { Name = e.Name }); }
    }
}
