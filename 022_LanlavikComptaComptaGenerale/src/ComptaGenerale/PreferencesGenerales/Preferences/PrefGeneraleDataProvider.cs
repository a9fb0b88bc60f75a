/*
 * Binds the general-preference types to the generic dossier-preference provider: both service
 * properties resolve the same IPrefGeneraleService instance, and each read of PreferenceRules
 * returns a new PrefGeneraleRules object.
 */
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    public class PrefGeneraleDataProvider : PreferenceDossierDataProviderBase<PrefGeneraleDataProvider, CO_PrefGenerale, PrefGeneraleAttribute, TypeParametragePrefGenerale>
    {
        #region Properties

        protected override IPreferenceValeurService<CO_PrefGenerale> ServicePreferenceValeur
        {
            get
            {
                // One IPrefGeneraleService instance serves both as the value service and as the
                // compta preference service.
                return ServiceProviderHelper<IPrefGeneraleService>.Instance;
            }
        }

        protected override IPreferenceComptaService<TypeParametragePrefGenerale> ServicePreferenceCompta
        {
            get
            {
                return ServiceProviderHelper<IPrefGeneraleService>.Instance;
            }

        }

        protected override PreferenceRulesBase<TypeParametragePrefGenerale> PreferenceRules
        {
            get
            {
                return new PrefGeneraleRules();
            }
        }

        #endregion
    }
}
