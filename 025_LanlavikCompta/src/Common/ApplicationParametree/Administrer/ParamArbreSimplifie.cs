/*
 * Reduced data contract for a tree, keyed by ArbreId. It keeps only the perimeter, a single title,
 * the process and the menu id, so unlike ParamArbre it has no Dom/Std pairs.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class ParamArbreSimplifie
    {
        [Key]
        [DataMember]
        public Guid ArbreId { get; set; }
        [DataMember]
        public Guid PerimetreId { get; set; }
        [DataMember]
        public string Titre { get; set; }
        [DataMember]
        public Guid ProcessusId { get; set; }
        [DataMember]
        public Guid MenuId { get; set; }
    }
}
