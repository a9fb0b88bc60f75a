using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Description (mise en page) d'une version de forme. Périmètre, type, code et numéro de version forment la clé.
    /// </summary>
    [DataContract]
    public class GEFormeVersionDescription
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

        [DataMember]
        [Data.Key]
        public string NumeroVersion { get; set; }

        /// <summary>
        /// Contenu de la description.
        /// </summary>
        [DataMember]
        public byte[] Description { get; set; }
    }
}
