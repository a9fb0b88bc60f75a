/*
 * Binds the lettering-preference types to the generic dossier-preference provider: both service
 * properties resolve the same ILettragePrefService instance, and each read of PreferenceRules
 * returns a new LettragePrefRules object.
 */
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    public class LettragePrefDataProvider : PreferenceDossierDataProviderBase<LettragePrefDataProvider, CO_PrefLettrage, PrefLettrageAttribute, TypePrefLettrage>
    {
        #region Properties

        protected override IPreferenceValeurService<CO_PrefLettrage> ServicePreferenceValeur
        {
            get
            {
                // The same ILettragePrefService instance serves both as the value service and as
                // the compta preference service.
                return ServiceProviderHelper<ILettragePrefService>.Instance;
            }
        }

        protected override IPreferenceComptaService<TypePrefLettrage> ServicePreferenceCompta
        {
            get
            {
                return ServiceProviderHelper<ILettragePrefService>.Instance;
            }

        }

        protected override PreferenceRulesBase<TypePrefLettrage> PreferenceRules
        {
            get
            {
                return new LettragePrefRules();
            }
        }

        #endregion
    }
}
