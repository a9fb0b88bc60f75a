using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity de la génération des extournes lors de la clôture de l'exercice
    /// </summary>
    public class GenererExtournesUI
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
        /// Liste des paramètres des journaux dont les écritures sont à extourner
        /// </summary>
        public List<ParamJournalUI> ListeParametresJournauxUI { get; set; }
    }
}
