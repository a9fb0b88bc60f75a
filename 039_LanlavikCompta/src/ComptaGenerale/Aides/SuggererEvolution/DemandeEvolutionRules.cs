using Enumerations = Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Aides.SuggererEvolution
{
    /// <summary>
    /// Règles de la suggestion d'évolution : adresse du site de suggestions (Upvoty) à ouvrir
    /// selon le mode de fonctionnement de l'application et, en mode individuel, selon que la
    /// structure est agricole ou non.
    /// </summary>
    public static class DemandeEvolutionRules
    {
        #region Constantes

        private const string UrlUpvotyIndividuelAgricole = "https://suggestions.example/individuel-agricole/";
        private const string UrlUpvotyIndividuelNonAgricole = "https://suggestions.example/individuel/";
        private const string UrlUpvotyPrestataire = "https://suggestions.example/cabinet/";
        private const string UrlUpvotyPartenaire = "https://suggestions.example/partenaire/";

        #endregion Constantes

        #region Methods

        /// <summary>
        /// Adresse du site de suggestions en mode individuel
        /// </summary>
        /// <param name="estStructureAgricole">Vrai si la structure est agricole (préférence du poste)</param>
        public static string ObtenirUrlUpvotyModeIndiv(bool estStructureAgricole)
        {
            return estStructureAgricole ? UrlUpvotyIndividuelAgricole : UrlUpvotyIndividuelNonAgricole;
        }

        /// <summary>
        /// Adresse du site de suggestions hors mode individuel ; null si le mode n'en a pas
        /// </summary>
        /// <param name="modeFonctionnement">Mode de fonctionnement de l'application</param>
        public static string ObtenirUrlUpvotyHorsModeIndiv(Enumerations.ModeFonctionnementApplication modeFonctionnement)
        {
            switch (modeFonctionnement)
            {
                case Enumerations.ModeFonctionnementApplication.Prestataire:
                    return UrlUpvotyPrestataire;
                case Enumerations.ModeFonctionnementApplication.Partenaire:
                    return UrlUpvotyPartenaire;
                default:
                    return null;
            }
        }

        #endregion Methods
    }
}
