using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Cumul des mouvements d'un compte (et d'un numéro) sur une période : débits et crédits,
    /// à-nouveaux, extournes et situations.
    /// </summary>
    [DataContract]
    public class CumulMouvement
    {
        /// <summary>
        /// Numéro du compte
        /// </summary>
        [DataMember]
        public string Compte { get; set; }

        /// <summary>
        /// Numéro (de pièce, d'emprunt, de contrat...) porté par les mouvements
        /// </summary>
        [DataMember]
        public string Numero { get; set; }

        /// <summary>
        /// Cumul des montants au débit
        /// </summary>
        [DataMember]
        public decimal CumulDebit { get; set; }

        /// <summary>
        /// Cumul des montants au crédit
        /// </summary>
        [DataMember]
        public decimal CumulCredit { get; set; }

        /// <summary>
        /// Cumul des montants au débit des à-nouveaux
        /// </summary>
        [DataMember]
        public decimal CumulDebitANouveau { get; set; }

        /// <summary>
        /// Cumul des montants au crédit des à-nouveaux
        /// </summary>
        [DataMember]
        public decimal CumulCreditANouveau { get; set; }

        /// <summary>
        /// Cumul des montants au débit des écritures d'extourne
        /// </summary>
        [DataMember]
        public decimal CumulDebitExtourne { get; set; }

        /// <summary>
        /// Cumul des montants au crédit des écritures d'extourne
        /// </summary>
        [DataMember]
        public decimal CumulCreditExtourne { get; set; }

        /// <summary>
        /// Cumul des montants au débit des écritures de situation
        /// </summary>
        [DataMember]
        public decimal CumulDebitSituation { get; set; }

        /// <summary>
        /// Cumul des montants au crédit des écritures de situation
        /// </summary>
        [DataMember]
        public decimal CumulCreditSituation { get; set; }
    }
}
