using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
    /// <summary>
    /// Classe décrivant les filtres à appliquer pour une consultation de journal
    /// </summary>
    public class FiltresConsultationJournalUI
    {
        /// <summary>
        /// Id du filtre
        /// </summary>
        [Data.Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Identifiant du journal
        /// </summary>
        public Guid? JournalId { get; set; }

        /// <summary>
        /// Date de la période de consultation
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la période de consultation
        /// </summary>
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Indique s' il y a si l'écriture possède au moins un commentaire non lu
        /// </summary>
        public bool PossedeCommentaireEcri { get; set; }
    }
}
