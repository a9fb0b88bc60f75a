/*
 * Static helpers for the general-preferences screen. They decide visibility, pick a display colour
 * for a print-style code, fill a placeholder in a resource text based on the application's
 * operating mode, set a preference's texts, and copy a master boolean into its slave value.
 * Service-backed helpers merge the service's result into their own BusinessResult, so callers see
 * both the value and any service messages.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Themes;
using System;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.UIRules
{
    public static class PrefGeneraleUIRules
    {
        public static BusinessResult<Visibility> VisibiliteParamStyleImpressionVO()
        {
            // Hidden by default. A failed service call leaves it hidden, with the failure merged
            // into the result.
            BusinessResult<Visibility> brVoVisibility = new BusinessResult<Visibility> { Value = Visibility.Collapsed };
            //si VO, on regarde si les styles d'impression sont paramétrables à la demande. Sinon on cache la preference.
            var brEstParamStyleImpressionObligatoire = ServiceProviderHelper<IStyleImpressionService>.Instance.EstPrefObligatoireSurEtalons(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            brVoVisibility.Merge(brEstParamStyleImpressionObligatoire);
            // The preference becomes visible only when the call succeeds and reports false.
            // Success with true keeps it collapsed.
            if (brEstParamStyleImpressionObligatoire.IsSuccess && !brEstParamStyleImpressionObligatoire.Value)
            {
                brVoVisibility.Value = Visibility.Visible;
            }

            return brVoVisibility;
        }

        /// <summary>
        /// Retourne la couleur à utiliser pour le style spécifié (couleur standard des cellules si trouvé, Rouge sinon)
        /// </summary>
        /// <param name="codeStyle">le code style</param>
        /// <param name="dossierId">le dossier</param>
        /// <returns></returns>
        public static BusinessResult<SolidColorBrush> ObtenirCouleurStyleImpression(string codeStyle, Guid dossierId)
        {
            BusinessResult<SolidColorBrush> valeurRetour = new BusinessResult<SolidColorBrush>();
            // The theme's standard cell colour is the default. An empty or whitespace code keeps
            // it without calling the service.
            valeurRetour.Value = (SolidColorBrush)ThemeHelper.FindResource("CellForeground");

            if (!String.IsNullOrWhiteSpace(codeStyle))
            {
                var isStyleOk = ServiceProviderHelper<IStyleImpressionService>.Instance.StyleExisteEtalon(codeStyle, dossierId);
                valeurRetour.Merge(isStyleOk);
                // When the check fails, the default colour is kept and the errors travel in the
                // merged result.
                if (isStyleOk.IsSuccess)
                {
                    if (!isStyleOk.Value)
                    {
                        // Red only when the service confirms that the style does not exist for
                        // this dossier.
                        valeurRetour.Value = Brushes.Red;
                    }
                }
            }
            return valeurRetour;
        }

        /// <summary>
        /// Complète la ressource avec le type d'utilisateur selon le mode de fonctionnement (comptable, client ou collaborateur)
        /// </summary>
        /// <param name="ressourceIncomplete">Ressource à compléter</param>
        /// <returns>La ressource complétée</returns>
        public static string CompleterRessourceAvecClientComptable(string ressourceIncomplete)
        {
            string typeLectureClefAuth;

            // Each of the three known modes picks its own resource label.
            switch (ApplicationHelper.ModeFonctionnement)
            {
                case Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire:
                    typeLectureClefAuth = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleUIRules.Comptable");
                    break;
                case Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Individuel:
                    typeLectureClefAuth = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleUIRules.Client");
                    break;
                case Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Partenaire:
                    typeLectureClefAuth = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleUIRules.Collaborateur");
                    break;
                default:
                    // Any other mode fills the placeholder with nothing.
                    typeLectureClefAuth = string.Empty;
                    break;
            }

            // The template's {0} is replaced by the label. For example, "Key {0}" in Prestataire
            // mode becomes "Key " followed by the Comptable resource text. A template with no
            // placeholder comes back unchanged.
            return string.Format(ressourceIncomplete, typeLectureClefAuth);
        }

        public static void RemplirLibellesPrefPresenceCleAuth(PreferenceCompta<TypeParametragePrefGenerale> prefPresenceCleAuth)
        {
            // This changes the passed preference in place, setting its label, tooltip and help
            // from fixed resource keys.
            prefPresenceCleAuth.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleUIRules.LibellePrefPresenceCleAuth");
            prefPresenceCleAuth.InfoBulle = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleUIRules.InfobullePrefPresenceCleAuth");
            prefPresenceCleAuth.Aide = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.PreferencesGenerales.PrefGeneraleUIRules.AidePrefPresenceCleAuth");
        }

        public static void RecupererValeurEtalonSiOui(PreferenceCompta<TypeParametragePrefGenerale> preference)
        {
            // Only a master value holding a boxed true passes. False, null or a non-boolean value
            // leaves the preference untouched.
            if (preference?.ValeurMaitre?.Valeur is bool && (bool)preference.ValeurMaitre.Valeur)
            {
                // A null or false slave value takes the master's true. For example, master true
                // and slave false gives slave true, while a slave that is already true is left as
                // it is.
                if (preference?.ValeurEsclave?.Valeur == null || preference?.ValeurEsclave?.Valeur as bool? == false)
                {
                    preference.ValeurEsclave.Valeur = preference.ValeurMaitre.Valeur;
                }
            }
        }
    }
}
