using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Données à mémoriser pour la clôture
    /// </summary>
    [DataContract]
    public class InfoClotureEmprunt
    {
        /// <summary>
        /// Date de la pièce de clôture
        /// </summary>
        [DataMember]
        public DateTime DateReference { get; set; }

        /// <summary>
        /// Domaine dont fait partie [DossierId]
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant de l'emprunt
        /// </summary>
        [DataMember]
        public Guid EmpruntId { get; set; }

        /// <summary>
        /// Identifiant du dossier (option)
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Montant des charges d'emprunt à payer en assurances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAPAss { get; set; }

        /// <summary>
        /// Montant des charges d'emprunt à payer en autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAPFrais { get; set; }

        /// <summary>
        /// Montant des charges d'emprunt à payer en intérêts
        /// </summary>
        [DataMember]
        public decimal? MontantChgeAPInt { get; set; }

        /// <summary>
        /// Montant des charges d'emprunt à cumuler en assurances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCAAss { get; set; }

        /// <summary>
        /// Montant des charges d'emprunt à cumuler en autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCAFrais { get; set; }

        /// <summary>
        /// Montant des charges d'emprunt à cumuler en intérêts
        /// </summary>
        [DataMember]
        public decimal? MontantChgeCAInt { get; set; }

        /// <summary>
        /// Montant comptabilisé des charges d'emprunt en assurances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeComptableAss { get; set; }

        /// <summary>
        /// Montant comptabilisé des charges d'emprunt en autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantChgeComptableFrais { get; set; }

        /// <summary>
        /// Montant comptabilisé des charges d'emprunt en intérêts
        /// </summary>
        [DataMember]
        public decimal? MontantChgeComptableInt { get; set; }

        /// <summary>
        /// Montant des charges d'emprunt en début de période en assurances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeDebutAss { get; set; }

        /// <summary>
        /// Montant des charges d'emprunt en début de période en autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantChgeDebutFrais { get; set; }

        /// <summary>
        /// Montant des charges d'emprunt en début de période en intérêts
        /// </summary>
        [DataMember]
        public decimal? MontantChgeDebutInt { get; set; }

        /// <summary>
        /// Montant net des charges d'emprunt en assurances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeNetteAss { get; set; }

        /// <summary>
        /// Montant net des charges d'emprunt en autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantChgeNetteFrais { get; set; }

        /// <summary>
        /// Montant net des charges d'emprunt en intérêts
        /// </summary>
        [DataMember]
        public decimal? MontantChgeNetteInt { get; set; }

        /// <summary>
        /// Montant payé des charges d'emprunt en assurances
        /// </summary>
        [DataMember]
        public decimal? MontantChgePayeeAss { get; set; }

        /// <summary>
        /// Montant payé des charges d'emprunt en autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantChgePayeeFrais { get; set; }

        /// <summary>
        /// Montant payé des charges d'emprunt en intérêts
        /// </summary>
        [DataMember]
        public decimal? MontantChgePayeeInt { get; set; }

        /// <summary>
        /// Montant reporté des charges d'emprunt en assurances
        /// </summary>
        [DataMember]
        public decimal? MontantChgeReporteeAss { get; set; }

        /// <summary>
        /// Montant reporté des charges d'emprunt en autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantChgeReporteeFrais { get; set; }

        /// <summary>
        /// Montant reporté des charges d'emprunt en intérêts
        /// </summary>
        [DataMember]
        public decimal? MontantChgeReporteeInt { get; set; }

        /// <summary>
        /// Montant des écarts comptables en assurances
        /// </summary>
        [DataMember]
        public decimal? MontantEcartAss { get; set; }

        /// <summary>
        /// Montant des écarts comptables en autres frais
        /// </summary>
        [DataMember]
        public decimal? MontantEcartFrais { get; set; }

        /// <summary>
        /// Montant des écarts comptables en intérêts
        /// </summary>
        [DataMember]
        public decimal? MontantEcartInt { get; set; }
    }
}
