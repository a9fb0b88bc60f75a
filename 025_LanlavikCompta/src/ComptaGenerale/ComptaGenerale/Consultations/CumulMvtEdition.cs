using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Totals for an edition. The Solde values are taken before the edition filter is applied, and
    /// the Cumul values after it. For example, an account with 1000 debit overall can show
    /// SoldeDebit 1000 and CumulDebit 300 once the filter is applied. All members are non-nullable
    /// decimals and default to 0, so a missing total reads as zero.
    /// </summary>
    [DataContract]
    public class CumulMvtEdition
    {
        /// <summary>
        /// Solde débit avant le filtre appliqué a l'edition
        /// </summary>
        [DataMember]
        public decimal SoldeDebit { get; set; }

        /// <summary>
        /// Solde crédit avant le filtre appliqué a l'edition
        /// </summary>
        [DataMember]
        public decimal SoldeCredit { get; set; }

        /// <summary>
        /// Cumul débit après le filtre appliqué a l'edition
        /// </summary>
        [DataMember]
        public decimal CumulDebit { get; set; }

        /// <summary>
        /// Cumul crédit après le filtre appliqué a l'edition
        /// </summary>
        [DataMember]
        public decimal CumulCredit { get; set; }

        /// <summary>
        /// Cumul Qte1
        /// </summary>
        [DataMember]
        public decimal CumulQte1 { get; set; }

        /// <summary>
        /// Cumul Qte1Debit
        /// </summary>
        [DataMember]
        public decimal CumulQte1Debit { get; set; }

        /// <summary>
        /// Cumul Qte1Credit
        /// </summary>
        [DataMember]
        public decimal CumulQte1Credit { get; set; }

        /// <summary>
        /// Cumul Qte2
        /// </summary>
        [DataMember]
        public decimal CumulQte2 { get; set; }

        /// <summary>
        /// Cumul Qte2Debit
        /// </summary>
        [DataMember]
        public decimal CumulQte2Debit { get; set; }

        /// <summary>
        /// Cumul Qte2Credit
        /// </summary>
        [DataMember]
        public decimal CumulQte2Credit { get; set; }
    }
}
