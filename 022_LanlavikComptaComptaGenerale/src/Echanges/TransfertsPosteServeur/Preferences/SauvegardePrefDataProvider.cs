using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Data provider des préférences de poste de sauvegarde
    /// </summary>
    public class SauvegardePrefDataProvider : PreferencePosteDataProviderBase<SauvegardePrefDataProvider,
        CO_PrefSvg, PrefSauvegardeAttribute, PrefSauvegarde>
    {
        #region Services

        /// <summary>
        /// Retourne le service de préférence de valeur
        /// </summary>
        protected override IPreferenceValeurTransfertsService<CO_PrefSvg> ServicePreferenceValeur
        {
            get { return ServiceProviderHelper<ISauvegardePrefService>.Instance; }
        }

        /// <summary>
        /// Retourne le service autorisation préférence
        /// </summary>
        protected override IPreferenceComptaService<PrefSauvegarde> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<ISauvegardePrefService>.Instance; }
        }

        #endregion Services

        #region Rules

        /// <summary>
        /// Retourne les rules de la préférence
        /// </summary>
        protected override PreferenceRulesBase<PrefSauvegarde> PreferenceRules
        {
            get { return new SauvegardePrefRules(); }
        }

        #endregion Rules
    }
}
