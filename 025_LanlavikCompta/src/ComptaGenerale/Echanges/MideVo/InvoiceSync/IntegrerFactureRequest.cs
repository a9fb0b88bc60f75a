using System;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync
{
    /// <summary>
    /// Données d'une facture reçue pour intégration dans un dossier.
    /// </summary>
    [DataContract]
    public class IntegrerFactureRequest
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Référence de la facture
        /// </summary>
        [DataMember]
        public string ReferenceId { get; set; }

        /// <summary>
        /// Nom du fichier de la facture
        /// </summary>
        [DataMember]
        public string NomFichier { get; set; }

        /// <summary>
        /// Type de la facture
        /// </summary>
        [DataMember]
        public EnumInvoiceType InvoiceType { get; set; }

        /// <summary>
        /// Plateforme de dématérialisation d'origine
        /// </summary>
        [DataMember]
        public TypeFacturationElectroniqueClient? PDPOrigine { get; set; }

        /// <summary>
        /// Date de la pièce
        /// </summary>
        [DataMember]
        public DateTime? DatePiece { get; set; }

        /// <summary>
        /// Date d'échéance
        /// </summary>
        [DataMember]
        public DateTime? DateEcheance { get; set; }

        /// <summary>
        /// Montant total hors taxes
        /// </summary>
        [DataMember]
        public decimal? MontantTotalHT { get; set; }

        /// <summary>
        /// Montant total toutes taxes comprises
        /// </summary>
        [DataMember]
        public decimal? MontantTotalTTC { get; set; }

        /// <summary>
        /// Montant total de la TVA
        /// </summary>
        [DataMember]
        public decimal? MontantTotalTVA { get; set; }

        /// <summary>
        /// SIRET du vendeur
        /// </summary>
        [DataMember]
        public string SiretVendeur { get; set; }
    }
}
