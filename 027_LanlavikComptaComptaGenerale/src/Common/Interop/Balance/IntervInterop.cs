using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Balance
{
    /// <summary>
    /// Model de données pour les montants de balance
    /// </summary>
    [DataContract(Namespace = "")]
    public class IntervInterop
    {
        /// <summary>
        /// Solde debit
        /// </summary>
        [DataMember(Order = 0)]
        public decimal SoldeDebit { get; set; }
        /// <summary>
        /// Solde crédit
        /// </summary>
        [DataMember(Order = 1)]
        public decimal SoldeCredit { get; set; }
        /// <summary>
        /// Cumul débit
        /// </summary>
        [DataMember(Order = 2)]
        public decimal CumulDebit { get; set; }
        /// <summary>
        /// Cumul crédit
        /// </summary>
        [DataMember(Order = 3)]
        public decimal CumulCredit { get; set; }
        /// <summary>
        /// Cumul quantité 1
        /// </summary>
        [DataMember(Order = 4)]
        public decimal CumulQte1 { get; set; }
        /// <summary>
        /// Cumul quantité 1 débit
        /// </summary>
        [DataMember(Order = 5)]
        public decimal CumulQte1Debit { get; set; }
        /// <summary>
        /// Cumul quantité 1 crédit
        /// </summary>
        [DataMember(Order = 6)]
        public decimal CumulQte1Credit { get; set; }
        /// <summary>
        /// Cumul quantité 2
        /// </summary>
        [DataMember(Order = 7)]
        public decimal CumulQte2 { get; set; }
        /// <summary>
        /// Cumul quantité 2 débit
        /// </summary>
        [DataMember(Order = 8)]
        public decimal CumulQte2Debit { get; set; }
        /// <summary>
        /// Cumul quantité 2 crédit
        /// </summary>
        [DataMember(Order = 9)]
        public decimal CumulQte2Credit { get; set; }
    }
}
