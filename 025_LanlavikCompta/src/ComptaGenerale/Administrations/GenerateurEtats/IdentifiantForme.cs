using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Identifiant d'une forme du générateur d'états : périmètre, type et code.
    /// </summary>
    [DataContract]
    public class IdentifiantForme
    {
        [DataMember]
        [Data.Key]
        public Guid PerimetreId { get; set; }

        [DataMember]
        [Data.Key]
        public TypeForme TypeForme { get; set; }

        [DataMember]
        [Data.Key]
        public string Code { get; set; }
    }
}
