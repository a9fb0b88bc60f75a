using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Résultat de la consultation de balance
    /// </summary>
    [DataContract]
    public class ConsultationBalanceV1
    {
        /// <summary>
        /// Lignes de balance
        /// </summary>
        [DataMember]
        public List<LigneBalanceV1> ListeLigneBalance { get; set; }

        /// <summary>
        /// Balance par mois
        /// </summary>
        [DataMember]
        public List<MoisBalanceV1> ListeMoisBalance { get; set; }

        /// <summary>
        /// Résultat sur la période
        /// </summary>
        [DataMember]
        public decimal SoldeBalanceP { get; set; }

        /// <summary>
        /// Résultat sur la période précédente
        /// </summary>
        [DataMember]
        public decimal SoldeBalancePMoins1 { get; set; }
    }
}
