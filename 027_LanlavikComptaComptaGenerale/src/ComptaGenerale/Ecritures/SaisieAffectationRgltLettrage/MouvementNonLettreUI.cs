using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieAffectationRgltLettrage
{
    /// <summary>
    /// Mouvement non lettré proposé pour l'affectation d'un règlement au lettrage.
    /// </summary>
    public class MouvementNonLettreUI
    {
        /// <summary>
        /// Identifiant du mouvement
        /// </summary>
        public Guid MouvementId { get; set; }

        /// <summary>
        /// Code du journal
        /// </summary>
        public string CodeJournal { get; set; }

        /// <summary>
        /// Date de la pièce
        /// </summary>
        public DateTime? DatePiece { get; set; }

        /// <summary>
        /// Numéro de pièce
        /// </summary>
        public string NoPiece { get; set; }

        /// <summary>
        /// Libellé de la pièce
        /// </summary>
        public string LibellePiece { get; set; }

        /// <summary>
        /// Libellé du mouvement
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Numéro du mouvement
        /// </summary>
        public string Numero { get; set; }

        /// <summary>
        /// Montant au débit
        /// </summary>
        public decimal? MontantDebit { get; set; }

        /// <summary>
        /// Montant au crédit
        /// </summary>
        public decimal? MontantCredit { get; set; }

        /// <summary>
        /// Lettrage du mouvement
        /// </summary>
        public Guid? LettrageId { get; set; }

        /// <summary>
        /// Code du lettrage
        /// </summary>
        public string CodeLettrage { get; set; }

        /// <summary>
        /// Date de modification de l'écriture
        /// </summary>
        public DateTime? DateModification { get; set; }
    }
}
