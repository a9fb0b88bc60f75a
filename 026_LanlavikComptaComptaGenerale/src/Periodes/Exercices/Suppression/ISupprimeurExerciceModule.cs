using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Représente la capacité de supprimer les données liées à son module.
    /// </summary>
    public interface ISupprimeurExerciceModule
    {
        /// <summary>
        /// Permet de supprimer les données d'un exercice dans le module.
        /// </summary>
        /// <param name="exercice">L'exercice à supprimer.</param>
        BusinessResult SupprimerExercice(Exercice exercice);
    }
}
