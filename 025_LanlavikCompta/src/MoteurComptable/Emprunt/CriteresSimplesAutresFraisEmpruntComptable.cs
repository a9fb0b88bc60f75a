using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.MoteurComptable.Emprunt
{
    /// <summary>
    /// Critères simples du calcul des autres frais d'un emprunt
    /// </summary>
    [DataContract]
    public class CriteresSimplesAutresFraisEmpruntComptable
    {
        /// <summary>
        /// Base de calcul
        /// </summary>
        [DataMember]
        public EnumBaseCalculEmprunt? BaseCalcul { get; set; }

        /// <summary>
        /// Type de paiement
        /// </summary>
        [DataMember]
        public EnumTypePaiementEmprunt? TypePaiement { get; set; }

        /// <summary>
        /// Périodicité
        /// </summary>
        [DataMember]
        public EnumPeriodiciteEmprunt? Periodicite { get; set; }

        /// <summary>
        /// Date de la première échéance
        /// </summary>
        [DataMember]
        public DateTime? DatePremiereEcheance { get; set; }

        /// <summary>
        /// Jour de paiement dans le mois
        /// </summary>
        [DataMember]
        public int? JourPaiement { get; set; }

        /// <summary>
        /// Inclus dans le versement constant
        /// </summary>
        [DataMember]
        public bool? InclusionVersementConstant { get; set; }
    }
}
