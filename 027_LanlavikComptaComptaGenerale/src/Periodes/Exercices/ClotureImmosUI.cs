using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity du contrôle des immobilisations lors de la clôture de l'exercice
    /// </summary>
    public class ClotureImmosUI
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice clôturé
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Total des comptes d'immobilisations en comptabilité générale
        /// </summary>
        public decimal? TotalComptaGenerale { get; set; }

        /// <summary>
        /// Total des immobilisations
        /// </summary>
        public decimal? TotalImmos { get; set; }

        /// <summary>
        /// Ecart entre la comptabilité générale et les immobilisations
        /// </summary>
        public decimal? TotalEcart { get; set; }
    }
}
