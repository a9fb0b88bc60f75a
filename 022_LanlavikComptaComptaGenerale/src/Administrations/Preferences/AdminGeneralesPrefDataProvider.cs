/*
 * Supplies the general administration preferences by plugging three members into
 * PreferencePosteDataProviderBase. One IPrefAdminGeneralesService instance serves as both the
 * value-transfer service and the compta preference service. AdminGeneralesPrefRules provides the
 * rules.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    public class AdminGeneralesPrefDataProvider : PreferencePosteDataProviderBase<AdminGeneralesPrefDataProvider,
        CO_PrefAdminGenerales, ParametrageAdminGeneralesPrefAttribute, TypePrefAdminGenerales>
    {
        #region Services

        protected override IPreferenceValeurTransfertsService<CO_PrefAdminGenerales> ServicePreferenceValeur
        {
            // The same service instance as ServicePreferenceCompta, used here through a different
            // interface.
            get { return ServiceProviderHelper<IPrefAdminGeneralesService>.Instance; }
        }

        protected override IPreferenceComptaService<TypePrefAdminGenerales> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<IPrefAdminGeneralesService>.Instance; }
        }

        #endregion Services

        #region Rules

        protected override PreferenceRulesBase<TypePrefAdminGenerales> PreferenceRules
        {
            // A new rules object is created on every read of this property.
            get { return new AdminGeneralesPrefRules(); }
        }

        #endregion Rules
    }
}
