using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Consultations.Balances
{
    /// <summary>
    /// Mois de la balance
    /// </summary>
    [DataContract]
    public class MoisBalanceV1
    {
        /// <summary>
        /// Date de fin du mois
        /// </summary>
        [DataMember]
        public DateTime DateMois { get; set; }

        /// <summary>
        /// Données du mois sur la période
        /// </summary>
        [DataMember]
        public DataMoisBalanceV1 DataP { get; set; }

        /// <summary>
        /// Données du mois sur la période précédente (null sans période précédente)
        /// </summary>
        [DataMember]
        public DataMoisBalanceV1 DataPMoins1 { get; set; }
    }
}
