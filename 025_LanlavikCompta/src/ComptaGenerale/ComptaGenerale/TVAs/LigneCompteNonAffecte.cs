using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Ligne de compte non affecté
    /// </summary>
    [DataContract]
    public class LigneCompteNonAffecte
    {
        /// <summary>SetIfNull_CompteId</summary>
        [DataMember]
        public Guid CompteId { get; set; }
        /// <summary>SetIfNull_EstTVAParDefautDefinie</summary>
        [DataMember]
        public bool EstTVAParDefautDefinie { get; set; }
        /// <summary>SetIfNull_MontantTTCCredit</summary>
        [DataMember]
        public decimal? MontantTTCCredit { get; set; }
        /// <summary>SetIfNull_MontantTTCDebit</summary>
        [DataMember]
        public decimal? MontantTTCDebit { get; set; }
        /// <summary>SetIfNull_TauxTVA</summary>
        [DataMember]
        public decimal? TauxTVA { get; set; }
        /// <summary>SetIfNull_TVAId</summary>
        [DataMember]
        public Guid? TVAId { get; set; }
    }
}
