using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Objêt pour l'édition des échéanciers
    /// </summary>
    [DataContract]
    public class EditionEcheancierEmprunt
    {
        /// <summary>
        /// Identifiant de l'emprunt
        /// </summary>
        [DataMember]
        public Guid IdEmprunt { get; set; }

        /// <summary>
        /// Contient la date d'échéance de la dernière période de l'emprunt
        /// </summary>
        [DataMember]
        public DateTime DateDerniereEcheancePrevue { get; set; }

        /// <summary>
        /// Montant total du emprunt
        /// </summary>
        [DataMember]
        public decimal[] MontantTotalEcheances { get; set; }

        /// <summary>
        /// Montant total des remboursements de la période en cours
        /// </summary>
        [DataMember]
        public decimal[] RemboursementsAnterieurs { get; set; }


        /// <summary>
        /// Montant total des échéances des exercices précédents suivant le type d'expression
        /// </summary>
        [DataMember]
        public decimal[] EcheancesAnterieures { get; set; }

        /// <summary>
        /// Montant total des échéances au delà de N+10 suivant le type d'expression
        /// </summary>
        [DataMember]
        public decimal[] EcheancesApresNPlus10 { get; set; }

        /// <summary>
        /// Montant des intérêts capitalisés sur l'exercice
        /// </summary>
        [DataMember]
        public decimal InteretsCapitalisesN { get; set; }
    }
}
