using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Immobilisation
{
    /// <summary>
    /// Ligne du plan d'amortissement d'une immobilisation
    /// </summary>
    [DataContract]
    public class AmortissementImmoComptable
    {
        /// <summary>
        /// Numéro d'ordre de la ligne
        /// </summary>
        [DataMember]
        public int NumeroOrdre { get; set; }

        /// <summary>
        /// Début de la période de calcul
        /// </summary>
        [DataMember]
        public DateTime DateDebutCalcul { get; set; }

        /// <summary>
        /// Fin de la période de calcul
        /// </summary>
        [DataMember]
        public DateTime DateFinCalcul { get; set; }

        /// <summary>
        /// Fin de l'exercice de la ligne
        /// </summary>
        [DataMember]
        public DateTime DateFinPeriode { get; set; }

        /// <summary>
        /// Amortissement économique
        /// </summary>
        [DataMember]
        public MontantAmortImmoComptable AmortEconomique { get; set; }

        /// <summary>
        /// Amortissement excédentaire (part non déductible)
        /// </summary>
        [DataMember]
        public MontantAmortImmoComptable AmortExcedentaire { get; set; }

        /// <summary>
        /// Nombre d'années restant à amortir en fin de ligne
        /// </summary>
        [DataMember]
        public int NombreAnneeRestantAmortir { get; set; }

        /// <summary>
        /// Nombre de mois restant à amortir en fin de ligne
        /// </summary>
        [DataMember]
        public int NombreMoisRestantAmortir { get; set; }
    }
}
