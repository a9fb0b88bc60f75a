/*
 * Reduced data contract for a category. It carries only its key, name, creating perimeter and
 * process ids, and every property is a DataMember, so all four are serialized.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class CategorieSimplifie
    {
        [Key]
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]

        public string Nom { get; set; }
        [DataMember]

        public Guid PerimetreCreationId { get; set; }
        [DataMember]
        public Guid ProcessusId { get; set; }
    }
}
