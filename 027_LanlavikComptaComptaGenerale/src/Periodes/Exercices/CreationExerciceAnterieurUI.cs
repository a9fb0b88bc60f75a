namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity de la création d'un exercice antérieur
    /// </summary>
    public class CreationExerciceAnterieurUI
    {
        /// <summary>
        /// Exercice courant (N)
        /// </summary>
        public Exercice ExerciceN { get; set; }

        /// <summary>
        /// Exercice antérieur à créer
        /// </summary>
        public Exercice ExerciceAnterieur { get; set; }
    }
}
