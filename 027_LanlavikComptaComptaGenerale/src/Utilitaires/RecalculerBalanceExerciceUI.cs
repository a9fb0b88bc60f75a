using System;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// UIEntity du recalcul de la balance d'un exercice
    /// </summary>
    public class RecalculerBalanceExerciceUI
    {
        /// <summary>
        /// Identifiant de l'exercice dont la balance est recalculée
        /// </summary>
        public Guid? ExerciceID { get; set; }
    }
}
