namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.Common.ApplicationParametree;

    /// <summary>
    /// Contient les règles de gestion liées aux classes étalons.
    /// </summary>
    public static class ClasseEtalonRules
    {
        /// <summary>
        /// Vérifie la syntaxe de la description d'une classe étalon.
        /// </summary>
        /// <param name="description">
        /// La description de la classe étalon.
        /// </param>
        /// <returns>True si la description respecte certaines conditions, sinon false.</returns>
        public static bool VerifierDescription(string description)
        {
            // A description with no parameters is rejected at once.
            var listeParametres = ChaineParametresRules.ObtenirListeParametres(description);
            if (!listeParametres.HasElement())
            {
                return false;
            }

            HashSet<string> clesVoulues = new HashSet<string>()
            {
                ChaineParametresRules.CleParametreTitre,
                ChaineParametresRules.CleParametreCodeCategorieRevenu
            };

            // On vérifie que le titre ainsi que la catégorie de revenu existent
            Dictionary<string, string> dicResultat;
            // Both the title and the income category keys must be present, or the description is
            // rejected.
            if (!ChaineParametresRules.TenterObtenirValeursPourCles(listeParametres, clesVoulues, out dicResultat))
            {
                return false;
            }

            // On vérifie que le titre n'est pas vide
            string titre;
            // Only the title has to be non-blank; an empty income category value is still
            // accepted.
            if (!dicResultat.TryGetValue(ChaineParametresRules.CleParametreTitre, out titre) || string.IsNullOrWhiteSpace(titre))
            {
                return false;
            }

            return true;
        }
    }
}
