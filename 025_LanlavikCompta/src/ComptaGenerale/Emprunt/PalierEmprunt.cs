using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.MoteurComptable.Emprunt;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Palier de versement d'un emprunt
    /// </summary>
    [DataContract]
    public class PalierEmprunt
    {
        /// <summary>
        /// Identifiant du palier
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Date et montant du palier
        /// </summary>
        [DataMember]
        public PalierEmpruntComptable PalierComptable { get; set; }
    }
}
