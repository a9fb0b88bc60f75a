namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity de la modification d'un exercice
    /// </summary>
    public class ModificationExerciceUI
    {
        /// <summary>
        /// Exercice modifié
        /// </summary>
        public Exercice ExerciceN { get; set; }

        /// <summary>
        /// Nombre d'écritures de l'exercice modifié
        /// </summary>
        public int? NbEcritureExerciceN { get; set; }
    }
}
