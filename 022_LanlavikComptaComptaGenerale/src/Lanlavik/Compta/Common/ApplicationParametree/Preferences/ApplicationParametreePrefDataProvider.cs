/*
 * Binds the generic file-preference data provider to the parametrized-application preference
 * types. The service resolved as IApplicationParametreePrefService serves as both the
 * preference-value service and the accounting-preference service.
 */
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences;

namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    public class ApplicationParametreePrefDataProvider : PreferenceDossierDataProviderBase<ApplicationParametreePrefDataProvider, CO_PrefApplicationParametree, ParametrageApplicationParametreePrefAttribute, TypeParametrageApplicationParametree>
    {
        protected override IPreferenceValeurService<CO_PrefApplicationParametree> ServicePreferenceValeur
        {
            get { return ServiceProviderHelper<IApplicationParametreePrefService>.Instance; }
        }

        protected override IPreferenceComptaService<TypeParametrageApplicationParametree> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<IApplicationParametreePrefService>.Instance; }
        }

        protected override PreferenceRulesBase<TypeParametrageApplicationParametree> PreferenceRules
        {
            // A new rules object is created on every access, so no state is kept between uses.
            get { return new ApplicationParametreePrefRules(); }
        }
    }
}
