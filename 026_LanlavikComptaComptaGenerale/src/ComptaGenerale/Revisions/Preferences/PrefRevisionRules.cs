/*
 * Applies the generic preference rules to revision settings keyed by TypeParametragePrefRevision;
 * its single override passes each setting through to the base accessibility configuration
 * unchanged.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    /// <summary>
    /// Logique métier liée aux préférences de révision.
    /// </summary>
    public class PrefRevisionRules : PreferenceRulesBase<TypeParametragePrefRevision>
    {
        #region Méthodes protégées

        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypeParametragePrefRevision preferenceEnum)
        {
            // No revision setting gets its own accessibility here; the base class decides for
            // every value.
            return base.ObtenirConfigAccessibilitePreference(preferenceEnum);
        }

        #endregion
    }
}
