using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Identifiant d'un état du générateur d'états : périmètre, type et code.
    /// </summary>
    [DataContract]
    public class IdentifiantEtat
    {
        [DataMember]
        [Data.Key]
        public Guid PerimetreId { get; set; }

        [DataMember]
        [Data.Key]
        public TypeEtat TypeEtat { get; set; }

        [DataMember]
        [Data.Key]
        public string Code { get; set; }
    }
}
