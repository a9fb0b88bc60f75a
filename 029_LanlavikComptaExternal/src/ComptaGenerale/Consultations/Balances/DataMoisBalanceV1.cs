using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Données d'un mois de balance
    /// </summary>
    [DataContract]
    public class DataMoisBalanceV1
    {
        /// <summary>
        /// Solde du mois
        /// </summary>
        [DataMember]
        public decimal Solde { get; set; }

        /// <summary>
        /// Première quantité du mois
        /// </summary>
        [DataMember]
        public decimal Quantite1 { get; set; }

        /// <summary>
        /// Seconde quantité du mois
        /// </summary>
        [DataMember]
        public decimal Quantite2 { get; set; }
    }
}
