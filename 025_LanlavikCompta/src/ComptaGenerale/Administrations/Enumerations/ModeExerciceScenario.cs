namespace Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations
{
    /// <summary>
    /// Exercices concernés par un scénario d'actualisation.
    /// </summary>
    public enum ModeExerciceScenario
    {
        ExercicesUniquement,
        ExerciceEnCoursUniquement,
        DernierExerciceClotureUniquement,
        ExerciceEnCoursEtDernierExerciceClotureUniquement
    }
}
