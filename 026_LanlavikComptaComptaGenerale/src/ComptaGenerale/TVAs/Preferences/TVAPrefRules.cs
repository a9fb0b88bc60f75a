/*
 * Adjusts the accessibility configuration that the shared preference rules base builds for each
 * VAT preference: two preferences get their activation value and fallback default overridden, and
 * every other preference keeps the base configuration unchanged.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
    /// <summary>
    /// Règles métier gérant les préférences du module <see cref="ModuleCompta.TVAs"/>.
    /// </summary>
    public class TVAPrefRules : PreferenceRulesBase<TypeParametrageTVA>
    {
        /// <summary>
        /// Retourne la configuration d'accessibilité de la préférence.
        /// </summary>
        protected override PreferenceConfigAccessibilite ObtenirConfigAccessibilitePreference(TypeParametrageTVA preferenceEnum)
        {
            // The base result is the starting point, so any field not set below keeps its base
            // value.
            var config = base.ObtenirConfigAccessibilitePreference(preferenceEnum);

            switch (preferenceEnum)
            {
                case TypeParametrageTVA.ModeVentileTaux:
                    config.ValeurActivation = true;
                    config.ValeurParDefautSiNonActif = ModeVentileTVATaux.DeclarationALaMi.DefinitionValeurHabituel();

                    break;

                case TypeParametrageTVA.EtendreChampBaseAuxTVAsEncaissementsAcquittesAutresPeriodes:
                    config.ValeurActivation = false;
                    // Unlike the previous case, this preference has no fallback value when
                    // inactive.
                    config.ValeurParDefautSiNonActif = null;

                    break;
            }

            return config;
        }
    }
}
