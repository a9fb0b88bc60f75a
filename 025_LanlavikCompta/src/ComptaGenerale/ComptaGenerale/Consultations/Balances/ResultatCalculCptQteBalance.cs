using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Soldes et cumuls des quantités d'un compte dans le calcul de la balance.
    /// </summary>
    [DataContract]
    public class ResultatCalculCptQteBalance
    {
        /// <summary> Solde de la quantité 1. </summary>
        [DataMember]
        public decimal SoldeQte1 { get; set; }

        /// <summary> Solde de la quantité 2. </summary>
        [DataMember]
        public decimal SoldeQte2 { get; set; }

        /// <summary> Cumul au débit de la quantité 1. </summary>
        [DataMember]
        public decimal CumulQte1Debit { get; set; }

        /// <summary> Cumul au crédit de la quantité 1. </summary>
        [DataMember]
        public decimal CumulQte1Credit { get; set; }

        /// <summary> Cumul au débit de la quantité 2. </summary>
        [DataMember]
        public decimal CumulQte2Debit { get; set; }

        /// <summary> Cumul au crédit de la quantité 2. </summary>
        [DataMember]
        public decimal CumulQte2Credit { get; set; }
    }
}
