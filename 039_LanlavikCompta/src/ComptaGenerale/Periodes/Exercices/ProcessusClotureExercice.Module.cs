namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Processus de cloture d'exercice
    /// </summary>
    public partial class ProcessusClotureExerciceModule
    {
    }
}
