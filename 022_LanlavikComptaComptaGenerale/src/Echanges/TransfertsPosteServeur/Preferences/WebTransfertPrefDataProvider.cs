using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Data provider des préférences de poste du transfert web
    /// </summary>
    public class WebTransfertPrefDataProvider : PreferencePosteDataProviderBase<WebTransfertPrefDataProvider,
        CO_PrefWebTransf, PrefWebTransfertAttribute, PrefWebTranfert>
    {
        #region Services

        /// <summary>
        /// Retourne le service de préférence de valeur
        /// </summary>
        protected override IPreferenceValeurTransfertsService<CO_PrefWebTransf> ServicePreferenceValeur
        {
            get { return ServiceProviderHelper<IWebTransfertPrefService>.Instance; }
        }

        /// <summary>
        /// Retourne le service autorisation préférence
        /// </summary>
        protected override IPreferenceComptaService<PrefWebTranfert> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<IWebTransfertPrefService>.Instance; }
        }

        #endregion Services

        #region Rules

        /// <summary>
        /// Retourne les rules de la préférence
        /// </summary>
        protected override PreferenceRulesBase<PrefWebTranfert> PreferenceRules
        {
            get { return new WebTransfPrefRules(); }
        }

        #endregion Rules
    }
}
