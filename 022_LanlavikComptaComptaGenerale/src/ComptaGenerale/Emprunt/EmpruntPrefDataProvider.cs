/*
 * Binds the loan-preference types to the generic dossier-preference provider: both service
 * properties resolve the same IEmpruntService instance, and each read of PreferenceRules builds a
 * new EmpruntPrefRules.
 */
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Emprunt
{
    public class EmpruntPrefDataProvider : PreferenceDossierDataProviderBase<EmpruntPrefDataProvider, CO_PrefEmprunt, PrefEmpruntAttribute, PrefEmprunt>
    {
        #region Properties

        protected override IPreferenceValeurService<CO_PrefEmprunt> ServicePreferenceValeur
        {
            get
            {
                // The same IEmpruntService serves both as the value service and as the compta
                // preference service.
                return ServiceProviderHelper<IEmpruntService>.Instance;
            }
        }

        protected override IPreferenceComptaService<PrefEmprunt> ServicePreferenceCompta
        {
            get
            {
                return ServiceProviderHelper<IEmpruntService>.Instance;
            }

        }

        protected override PreferenceRulesBase<PrefEmprunt> PreferenceRules
        {
            get
            {
                return new EmpruntPrefRules();
            }
        }

        #endregion
    }
}
