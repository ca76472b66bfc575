using System;
using Fenlalio.CommonLibrary.Entities;

namespace AlneDex.Guaranting.Entities
{
    /// <summary>
    /// One import of a BES bank file, with what it reported.
    /// </summary>
    public class BesImport : EntityBase
    {
        public string UserCode { get; set; }
        public string FileHash { get; set; }
        public DateTime ImportedOn { get; set; }
        public string ErrorMessage { get; set; }
        public string SuccessMessage { get; set; }
    }
}
