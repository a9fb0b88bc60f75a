namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Resources.Localisation
{
    /// <summary>
    /// Messages d'erreur des écrans des exercices, lus dans les ressources de l'application.
    /// </summary>
    public static class Erreurs
    {
        /// <summary>
        /// La date de révision est postérieure à la date de fin du dernier exercice.
        /// </summary>
        public static string DateRevisionIncorrecte
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Resources.Localisation.Erreurs.DateRevisionIncorrecte"); }
        }
    }
}
