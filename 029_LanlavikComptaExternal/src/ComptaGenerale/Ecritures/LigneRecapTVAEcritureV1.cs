using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Ligne du récapitulatif de TVA d'une écriture échangée
    /// </summary>
    [DataContract]
    public class LigneRecapTVAEcritureV1
    {
        /// <summary>
        /// Identifiant de la TVA
        /// </summary>
        [DataMember]
        public Guid? TVAId { get; set; }

        /// <summary>
        /// Taux de TVA
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Montant au débit
        /// </summary>
        [DataMember]
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant au crédit
        /// </summary>
        [DataMember]
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Montant au débit en devise
        /// </summary>
        [DataMember]
        public decimal? MontantDebitDevise { get; set; }

        /// <summary>
        /// Montant au crédit en devise
        /// </summary>
        [DataMember]
        public decimal? MontantCreditDevise { get; set; }
    }
}
