using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.Preference;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preferences
{
    /// <summary>
    /// Data provider de la préférence d'édition
    /// </summary>
    public class EditionPrefDataProvider : PreferencePosteDataProviderBase<EditionPrefDataProvider, CO_PrefDomaineEdition, ParametrageEditionPrefAttribute, TypeParametrageEdition>
    {
        /// <summary>
        /// Retourne le service de préférence de valeur
        /// </summary>
        protected override IPreferenceValeurTransfertsService<CO_PrefDomaineEdition> ServicePreferenceValeur
        {
            // The same preference service instance serves both the value and the authorization
            // roles.
            get { return ServiceProviderHelper<Editions.Preferences.IPrefEditionService>.Instance; }
        }

        /// <summary>
        /// Retourne le service autorisation préférence
        /// </summary>
        protected override IPreferenceComptaService<TypeParametrageEdition> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<Editions.Preferences.IPrefEditionService>.Instance; }
        }

        /// <summary>
        /// Retourne les rules de la préférence
        /// </summary>
        protected override PreferenceRulesBase<TypeParametrageEdition> PreferenceRules
        {
            // A new rules object is created on every access, so it must hold no state that callers
            // expect to keep.
            get { return new PrefEditionRules(); }
        }
    }
}
