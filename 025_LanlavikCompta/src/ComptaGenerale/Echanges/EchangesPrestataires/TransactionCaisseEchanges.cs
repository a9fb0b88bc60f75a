using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Enumerations;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Entité qui décrit une transaction de caisse sans les infos du relevé de caisse
    /// </summary>
    public class TransactionCaisseEchanges
    {
        /// <summary>
        /// Identifiant du domaine
        /// </summary>
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant du relevé de caisse
        /// </summary>
        public Guid ReleveCaisseId { get; set; }

        /// <summary>
        /// Identifiant de la caisse
        /// </summary>
        public Guid CaisseId { get; set; }

        /// <summary>
        /// Identifiant du mode de règlement
        /// </summary>
        public Guid ModeReglementId { get; set; }

        /// <summary>
        /// Date du relevé de caisse destination
        /// </summary>
        public DateTime DateReleveCaisseDestination { get; set; }

        /// <summary>
        /// Identifiant de la caisse destination
        /// </summary>
        public Guid CaisseDestinationId { get; set; }

        /// <summary>
        /// Type de la transaction
        /// </summary>
        public TypeTransaction TypeTransactionId { get; set; }

        /// <summary>
        /// Montant de la transaction
        /// </summary>
        public decimal? Montant { get; set; }

        /// <summary>
        /// Nombre de billets ou pièces de la transaction
        /// </summary>
        public int? Nombre { get; set; }

        /// <summary>
        /// Montant en devise de la transaction
        /// </summary>
        public decimal? MontantDevise { get; set; }

        /// <summary>
        /// Taux de change de la transaction
        /// </summary>
        public decimal? TauxChange { get; set; }

        /// <summary>
        /// Le solde final du relevé de caisse avant cette transaction
        /// </summary>
        public decimal? StockFinalAvantTransaction { get; set; }
    }
}
