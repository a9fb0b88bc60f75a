/*
 * Preference rules keyed by the TypePrefLettrage enum; the accessibility-config override only
 * returns the base result, so each preference gets the configuration PreferenceRulesBase gives.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    public class LettragePrefRules : PreferenceRulesBase<TypePrefLettrage>
    {
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypePrefLettrage preferenceEnum)
        {
            return base.ObtenirConfigAccessibilitePreference(preferenceEnum);
        }
    }
}
