using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Paramètres de l'épuration des opérations d'un relevé bancaire
    /// </summary>
    public class EpurationReleveBancaireUI
    {
        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        public Guid ExerciceID { get; set; }

        /// <summary>
        /// Identifiant du compte bancaire
        /// </summary>
        public Guid CompteId { get; set; }

        /// <summary>
        /// Date de début des opérations
        /// </summary>
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin des opérations
        /// </summary>
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Mode d'épuration
        /// </summary>
        public ModeEpurationReleveBancaire ModeEpuration { get; set; }

        /// <summary>
        /// Date avant laquelle les opérations sont épurées
        /// </summary>
        public DateTime? DateAnterieure { get; set; }
    }
}
