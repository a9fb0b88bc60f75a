using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences
{
    /// <summary>
    /// Provider pour les paramétrages TVA.
    /// </summary>
    public class TVAPrefDataProvider : PreferenceDossierDataProviderBase<TVAPrefDataProvider, CO_PrefTVA, ParametrageTVAPrefAttribute, TypeParametrageTVA>
    {
        #region TVAPrefDataProvider
        /// <summary>
        /// Récupère l'instance du service de préférence du dossier attaché à cette classe.
        /// </summary>
        protected override IPreferenceValeurService<CO_PrefTVA> ServicePreferenceValeur
        {
            // The VAT service serves both the preference values and the preference management for
            // VAT settings.
            get { return Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance; }
        }

        /// <summary>
        /// Récupère l'instance du service de gestion des préférences du dossier attaché à cette classe.
        /// </summary>
        protected override IPreferenceComptaService<TypeParametrageTVA> ServicePreferenceCompta
        {
            get { return Lanlavik.ServiceModel.ServiceProviderHelper<ITVAService>.Instance; }
        }

        protected override PreferenceRulesBase<TypeParametrageTVA> PreferenceRules
        {
            get
            {
                // A new rules object is built on each read of this property.
                return new TVAPrefRules();
            }
        }
        #endregion Service préférence
    }
}
