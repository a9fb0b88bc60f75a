/*
 * Supplies the preference rules for TypeParametrageApplicationParametree values through
 * PreferenceRulesBase; the single override only forwards to the base accessibility lookup, so
 * every value gets the base configuration unchanged.
 */
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    /// <summary>
    /// Classe rôle des préférences des données paramétrees.
    /// </summary>
    public class ApplicationParametreePrefRules : PreferenceRulesBase<TypeParametrageApplicationParametree>
    {
        /// <inheritdoc/>
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypeParametrageApplicationParametree preferenceEnum)
        {
            return base.ObtenirConfigAccessibilitePreference(preferenceEnum);
        }
    }
}
