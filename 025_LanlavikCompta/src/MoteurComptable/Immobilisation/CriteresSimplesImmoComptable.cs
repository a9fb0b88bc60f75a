using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Critères simples du calcul des amortissements d'une immobilisation
    /// </summary>
    [DataContract]
    public class CriteresSimplesImmoComptable
    {
        /// <summary>
        /// Date d'acquisition
        /// </summary>
        [DataMember]
        public DateTime DateAcquisition { get; set; }

        /// <summary>
        /// Date de début d'amortissement
        /// </summary>
        [DataMember]
        public DateTime? DateAmort { get; set; }

        /// <summary>
        /// Mode d'amortissement
        /// </summary>
        [DataMember]
        public EnumModeAmortImmo ModeAmort { get; set; }

        /// <summary>
        /// Montant à amortir
        /// </summary>
        [DataMember]
        public decimal? MontantAmort { get; set; }

        /// <summary>
        /// Durée d'amortissement : nombre d'années
        /// </summary>
        [DataMember]
        public int? NombreAnneeAmort { get; set; }

        /// <summary>
        /// Durée d'amortissement : nombre de mois en plus des années
        /// </summary>
        [DataMember]
        public int? NombreMoisAmort { get; set; }

        /// <summary>
        /// Taux d'amortissement linéaire (en %)
        /// </summary>
        [DataMember]
        public decimal? TauxAmort { get; set; }

        /// <summary>
        /// Date de sortie du bien
        /// </summary>
        [DataMember]
        public DateTime? DateSortieBien { get; set; }

        /// <summary>
        /// Base de jours du calcul
        /// </summary>
        [DataMember]
        public EnumNombreJoursBaseCalcul NbJoursBaseCalculAmort { get; set; }
    }
}
