/*
 * Picks the rules object that the company-choice screen uses, based on the application's running
 * mode, which is read on every call.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    public static class ChoixEntrepriseUIRulesFactory
    {
        /// <summary>
        /// Donne les règles Métier concernant le ChoixEntreprise en fonction du mode de fonctionnement de l'application.
        /// </summary>
        /// <returns>Les règles métier solicitées.</returns>
        public static IChoixEntrepriseUIRules DonnerChoixEntrepriseUIRules()
        {
            IChoixEntrepriseUIRules choixEntrepriseRules = null;

            ModeFonctionnementApplication modeFonctionnement = ApplicationHelper.ModeFonctionnement;
            // Prestataire gets the provider rules, and every other mode falls to the default
            // branch, so the result is never null.
            switch (modeFonctionnement)
            {
                case ModeFonctionnementApplication.Prestataire:
                    // Both branches return shared singletons, so repeated calls in the same mode
                    // yield the same object.
                    choixEntrepriseRules = ChoixEntreprisePrestataireUIRules.Instance;                    
                    break;

                default:
                    choixEntrepriseRules = ChoixEntrepriseIndivUIRules.Instance;
                    break;
            }

            return choixEntrepriseRules;
        }
    }
}
