using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Provider pour les paramétrages des règlements fournisseurs.
    /// </summary>
    public class RgltFrsPrefDataProvider : PreferenceDossierDataProviderBase<RgltFrsPrefDataProvider, CO_PrefRgltFrs, ParametrageRgltFrsPrefAttribute, TypeParametrageRgltFrs>
    {
        #region RgltFrsPrefDataProvider
        /// <summary>
        /// Récupère l'instance du service de préférence du dossier attaché à cette classe.
        /// </summary>
        protected override IPreferenceValeurService<CO_PrefRgltFrs> ServicePreferenceValeur
        {
            // The payment service serves both the supplier-payment preference values and their
            // management.
            get { return Lanlavik.ServiceModel.ServiceProviderHelper<IReglementService>.Instance; }
        }

        /// <summary>
        /// Récupère l'instance du service de gestion des préférences du dossier attaché à cette classe.
        /// </summary>
        protected override IPreferenceComptaService<TypeParametrageRgltFrs> ServicePreferenceCompta
        {
            get { return Lanlavik.ServiceModel.ServiceProviderHelper<IReglementService>.Instance; }
        }

        protected override PreferenceRulesBase<TypeParametrageRgltFrs> PreferenceRules
        {
            get
            {
                // A new rules object is built on each read; supplier-payment rules decide the
                // preference checks.
                return new RgltFrsPrefRules();
            }
        }
        #endregion Service préférence
    }
}
