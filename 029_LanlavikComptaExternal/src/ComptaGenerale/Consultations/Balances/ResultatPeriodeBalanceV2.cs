using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Résultat d'un compte sur une période de balance
    /// </summary>
    [DataContract]
    public class ResultatPeriodeBalanceV2
    {
        /// <summary>
        /// Solde (débit moins crédit), non renseigné sans montant
        /// </summary>
        [DataMember]
        public decimal? Solde { get; set; }

        /// <summary>
        /// Le compte a des mouvements sur la période
        /// </summary>
        [DataMember]
        public bool EstMouvemente { get; set; }
    }
}
