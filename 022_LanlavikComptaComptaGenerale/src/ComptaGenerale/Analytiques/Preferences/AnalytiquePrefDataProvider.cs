/*
 * Serves a dossier's analytic preferences to the preference base class: preference values and
 * accounting settings both come from the current context's IAnalytiquePrefService, and
 * accessibility rules come from AnalytiquePrefRules.
 */
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Preferences
{
    /// <summary>
    /// Préférences analytiques d'un dossier : le service analytique sert à la fois les valeurs et le paramétrage.
    /// </summary>
    public class AnalytiquePrefDataProvider : PreferenceDossierDataProviderBase<AnalytiquePrefDataProvider, CO_PrefAnalytique, PrefAnalytiqueAttribute, TypePrefAnalytique>
    {
        #region Properties

        protected override IPreferenceValeurService<CO_PrefAnalytique> ServicePreferenceValeur
        {
            get
            {
                // This compiles only because IAnalytiquePrefService converts implicitly to both
                // IPreferenceValeurService<CO_PrefAnalytique> and
                // IPreferenceComptaService<TypePrefAnalytique>, so one service covers both roles.
                return ServiceProviderHelper<IAnalytiquePrefService>.Instance;
            }
        }

        protected override IPreferenceComptaService<TypePrefAnalytique> ServicePreferenceCompta
        {
            get
            {
                return ServiceProviderHelper<IAnalytiquePrefService>.Instance;
            }
        }

        /// <summary>
        /// Règles d'accessibilité des préférences analytiques.
        /// </summary>
        protected override PreferenceRulesBase<TypePrefAnalytique> PreferenceRules
        {
            get
            {
                // Each read of the property builds a new rules object, so no rule state is kept
                // between calls.
                return new AnalytiquePrefRules();
            }
        }

        #endregion
    }
}
