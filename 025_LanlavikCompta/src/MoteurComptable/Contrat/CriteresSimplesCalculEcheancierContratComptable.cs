using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Contrat
{
    /// <summary>
    /// Critères simples du calcul de l'échéancier d'un contrat
    /// </summary>
    [DataContract]
    public class CriteresSimplesCalculEcheancierContratComptable
    {
        /// <summary>
        /// Périodicité des loyers
        /// </summary>
        [DataMember]
        public EnumPeriodiciteContrat PeriodiciteContrat { get; set; }

        /// <summary>
        /// Nombre de périodes
        /// </summary>
        [DataMember]
        public int NbPeriode { get; set; }

        /// <summary>
        /// Date de la première facture
        /// </summary>
        [DataMember]
        public DateTime Date1ereFacture { get; set; }

        /// <summary>
        /// Date de début de la première période de loyer
        /// </summary>
        [DataMember]
        public DateTime DateDebut1erePeriodeLoyer { get; set; }

        /// <summary>
        /// Les périodes finissent en fin de mois
        /// </summary>
        [DataMember]
        public bool? FinPeriodeFinMois { get; set; }

        /// <summary>
        /// Amortir la première échéance sur la durée totale
        /// </summary>
        [DataMember]
        public bool? AmortirEcheance1DureeTotale { get; set; }
    }
}
