/*
 * Preference rules keyed by TypeParametrageRgltFrs; the accessibility-config override just returns
 * the base result, so each setting behaves as PreferenceRulesBase defines it.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences
{
    public class RgltFrsPrefRules : PreferenceRulesBase<TypeParametrageRgltFrs>
    {
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypeParametrageRgltFrs preferenceEnum)
        {
            return base.ObtenirConfigAccessibilitePreference(preferenceEnum);
        }
    }
}
