using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Mois du détail mensuel d'une ligne de balance
    /// </summary>
    [DataContract]
    public class MoisBalanceV2
    {
        /// <summary>
        /// Date de fin du mois
        /// </summary>
        [DataMember]
        public DateTime DateMois { get; set; }

        /// <summary>
        /// Résultat du mois
        /// </summary>
        [DataMember]
        public ResultatPeriodeBalanceV2 Resultat { get; set; }
    }
}
