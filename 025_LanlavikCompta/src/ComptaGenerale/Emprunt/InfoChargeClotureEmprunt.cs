using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Données à mémoriser pour la clôture
    /// </summary>
    [DataContract]
    public class InfoChargeClotureEmprunt
    {
        /// <summary>
        /// Compte de charge d'emprunt
        /// </summary>
        [DataMember]
        public string CompteChge { get; set; }

        /// <summary>
        /// Date de la pièce de clôture
        /// </summary>
        [DataMember]
        public DateTime DateReference { get; set; }

        /// <summary>
        /// Identifiant de l'emprunt
        /// </summary>
        [DataMember]
        public Guid EmpruntId { get; set; }

        /// <summary>
        /// Montant de charge en cumul de l'exercice précédent
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAP { get; set; }

        /// <summary>
        /// Montant de charge en cumul de l'exercice en cours
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCA { get; set; }

        /// <summary>
        /// Montant de charge en comptabilité
        /// </summary>
        [DataMember]
        public decimal? MontantChgeComptable { get; set; }

        /// <summary>
        /// Montant de charge en début d'exercice
        /// </summary>
        [DataMember]
        public decimal? MontantChgeDebut { get; set; }

        /// <summary>
        /// Montant de charge net pour l'exercice
        /// </summary>
        [DataMember]
        public decimal? MontantChgeNette { get; set; }

        /// <summary>
        /// Montant payé dans l'exercice
        /// </summary>
        [DataMember]
        public decimal? MontantChgePayee { get; set; }

        /// <summary>
        /// Montant à reporter sur l'exercice suivant
        /// </summary>
        [DataMember]
        public decimal? MontantChgeReportee { get; set; }

        /// <summary>
        /// Montant des écarts comptables
        /// </summary>
        [DataMember]
        public decimal? MontantEcart { get; set; }

        /// <summary>
        /// Type de la charge (intérêt, assurance, autre frais, ...)
        /// </summary>
        [DataMember]
        public EnumTypeChargeEmprunt TypeCharge { get; set; }
    }
}
