using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Modifications du paramétrage d'un exercice envoyées à ElreNex.
    /// </summary>
    public class ElreNexModificationExercice : ElreNexModificationBase<ElreNexCompte>
    {
        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Date de début de l'exercice.
        /// </summary>
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin de l'exercice.
        /// </summary>
        public DateTime DateFin { get; set; }

        /// <summary>
        /// Etat de l'exercice.
        /// </summary>
        public EtatExercice EtatExercice { get; set; }

        /// <summary>
        /// Scénarios d'harmonisation joués sur le dossier.
        /// </summary>
        public ScenarioDto[] ListeScenario { get; set; }
    }
}
