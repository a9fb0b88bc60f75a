using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync
{
    /// <summary>
    /// Données d'une facture reçue, transmises à la saisie sur document.
    /// </summary>
    public class InvoiceSyncDonneesFacture
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Montant total hors taxes
        /// </summary>
        public decimal MontantTotalHT { get; set; }

        /// <summary>
        /// Montant total toutes taxes comprises
        /// </summary>
        public decimal MontantTotalTTC { get; set; }

        /// <summary>
        /// Montant total de la TVA
        /// </summary>
        public decimal MontantTotalTVA { get; set; }

        /// <summary>
        /// Date de la pièce
        /// </summary>
        public DateTime DatePiece { get; set; }

        /// <summary>
        /// Date d'échéance
        /// </summary>
        public DateTime? DateEcheance { get; set; }

        /// <summary>
        /// SIRET du vendeur
        /// </summary>
        public string SiretVendeur { get; set; }

        /// <summary>
        /// Plateforme de dématérialisation d'origine
        /// </summary>
        public TypeFacturationElectroniqueClient PDPOrigine { get; set; }
    }
}
