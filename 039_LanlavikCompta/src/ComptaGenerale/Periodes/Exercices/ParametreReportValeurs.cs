using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Paramètres de l'écran de report des valeurs : le dossier et l'exercice dont les valeurs
    /// sont reportées sur l'exercice suivant.
    /// </summary>
    public class ParametreReportValeurs
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        public Guid ExerciceId { get; set; }
    }
}
