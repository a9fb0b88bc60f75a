using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Montants d'un amortissement
    /// </summary>
    [DataContract]
    public class MontantAmortImmoComptable
    {
        /// <summary>
        /// Dotation de la période
        /// </summary>
        [DataMember]
        public decimal? MontantAmort { get; set; }

        /// <summary>
        /// Valeur résiduelle en début de période
        /// </summary>
        [DataMember]
        public decimal? MontantResiduel { get; set; }

        /// <summary>
        /// Cumul des dotations antérieures
        /// </summary>
        [DataMember]
        public decimal? MontantAmortAnterieur { get; set; }
    }
}
