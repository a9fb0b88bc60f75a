using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    /// <summary>
    /// Fournisseur de données pour les préférences de l'outil de clôture.
    /// </summary>
    public class PrefClotureDataProvider : PreferenceDossierDataProviderBase<PrefClotureDataProvider, CO_PrefCloture, PrefClotureAttribute, TypePrefCloture>
    {
        /// <summary>
        /// Service des valeurs de préférence.
        /// </summary>
        protected override IPreferenceValeurService<CO_PrefCloture> ServicePreferenceValeur
        {
            get { return ServiceProviderHelper<IPrefClotureService>.Instance; }
        }

        /// <summary>
        /// Service des préférences comptables.
        /// </summary>
        protected override IPreferenceComptaService<TypePrefCloture> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<IPrefClotureService>.Instance; }
        }

        /// <summary>
        /// Règles des préférences de clôture.
        /// </summary>
        protected override PreferenceRulesBase<TypePrefCloture> PreferenceRules
        {
            // A new rules object is built on each access; it holds no state shared between calls
            // here.
            get { return new PrefClotureRules(); }
        }
    }
}
