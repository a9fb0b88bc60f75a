using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcritures
{
    /// <summary>
    /// UIEntity de l'arrêté des journaux et de la validation des écritures
    /// </summary>
    public class ArreteEtValidationEcrituresUI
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
        /// Date de début de la période traitée
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la période traitée (date d'arrêté et de validation)
        /// </summary>
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Indique si l'arrêté des journaux est demandé
        /// </summary>
        public bool EstEnArreteJournaux { get; set; }

        /// <summary>
        /// Indique si la validation des écritures est demandée
        /// </summary>
        public bool EstEnValidationEcriture { get; set; }

        /// <summary>
        /// Liste des paramètres des journaux à arrêter ou valider
        /// </summary>
        public List<ParamJournalUI> ListeParametresJournauxUI { get; set; }
    }
}
