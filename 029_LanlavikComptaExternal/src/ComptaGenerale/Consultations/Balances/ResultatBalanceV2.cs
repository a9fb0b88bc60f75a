using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Résultats d'une ligne de balance par période (non renseignés pour les périodes non demandées)
    /// </summary>
    [DataContract]
    public class ResultatBalanceV2
    {
        /// <summary>
        /// Données sur la période
        /// </summary>
        [DataMember]
        public DataPeriodeLigneBalanceV2 ResultatP { get; set; }

        /// <summary>
        /// Données sur la période suivante
        /// </summary>
        [DataMember]
        public DataPeriodeLigneBalanceV2 ResultatPPlus1 { get; set; }

        /// <summary>
        /// Données sur la période précédente
        /// </summary>
        [DataMember]
        public DataPeriodeLigneBalanceV2 ResultatPMoins1 { get; set; }

        /// <summary>
        /// Données sur la deuxième période précédente
        /// </summary>
        [DataMember]
        public DataPeriodeLigneBalanceV2 ResultatPMoins2 { get; set; }

        /// <summary>
        /// Données sur la troisième période précédente
        /// </summary>
        [DataMember]
        public DataPeriodeLigneBalanceV2 ResultatPMoins3 { get; set; }

        /// <summary>
        /// Données sur la quatrième période précédente
        /// </summary>
        [DataMember]
        public DataPeriodeLigneBalanceV2 ResultatPMoins4 { get; set; }

        /// <summary>
        /// Données sur la cinquième période précédente
        /// </summary>
        [DataMember]
        public DataPeriodeLigneBalanceV2 ResultatPMoins5 { get; set; }
    }
}
