using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Immobilisation;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Taxe foncière d'un contrat
    /// </summary>
    [DataContract]
    public class TaxeFonciereContrat
    {
        /// <summary>
        /// Identifiant du contrat
        /// </summary>
        [DataMember]
        [Key]
        public Guid ContratId { get; set; }

        /// <summary>
        /// Informations de taxe foncière
        /// </summary>
        [DataMember]
        public TaxeFonciereComptable TaxeFonciereComptable { get; set; }
    }
}
