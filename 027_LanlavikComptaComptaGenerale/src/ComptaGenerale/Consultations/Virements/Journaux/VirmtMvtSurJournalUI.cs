using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Journaux
{
    /// <summary>
    /// UI des infos du Virement de Mvts sur journal
    /// </summary>
    public class VirmtMvtSurJournalUI
    {
        /// <summary>
        /// Définit une clé unique
        /// </summary>
        [Lanlavik.Data.Key]
        public Guid Key { get; set; }

        /// <summary>
        /// ID de l'exercice
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// ID du journal destination, c'est le journal à valider pour finaliser le virement depuis l'écran virement de mvts
        /// </summary>
        public Guid JournalDestinationId { get; set; }

        /// <summary>
        /// ID du journal Origine ayant coché les mvts à virer
        /// </summary>
        public Guid JournalOrigineId { get; set; }

        /// <summary>
        /// ID du dossier contenant les 2 journaux
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// liste des id des mvts à virer
        /// </summary>
        public List<EcritureLegerePourVrmt> ListeEcritureId { get; set; }

    }
}
