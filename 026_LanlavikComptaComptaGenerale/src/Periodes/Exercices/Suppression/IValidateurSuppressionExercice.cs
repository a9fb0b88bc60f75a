using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Permet de valider la suppression d'un exercice pour un dossier spécifié
    /// </summary>
    public interface IValidateurSuppressionExercice
    {
        /// <summary>
        /// Permet de valider l'opération de suppression d'un exercice pour le dossier spécifié
        /// </summary>
        /// <param name="exercice">L'exercice à supprimer</param>
        BusinessResult ValiderSuppressionExercice(Exercice exercice);
    }
}
