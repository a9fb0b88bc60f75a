using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.AnnulationArreteJournaux
{
    /// <summary>
    /// UIEntity de l'annulation de l'arrêté des journaux
    /// </summary>
    public class AnnulationArreteJournauxUI
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Date de début de la période dont l'arrêté est annulé
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la période dont l'arrêté est annulé
        /// </summary>
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Liste des paramètres des journaux dont l'arrêté est annulé
        /// </summary>
        public List<ParamJournalUI> ListeParametresJournauxUI { get; set; }
    }
}
