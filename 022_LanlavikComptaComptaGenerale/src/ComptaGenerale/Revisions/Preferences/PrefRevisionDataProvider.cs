using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    /// <summary>
    /// DP des préférences du module "Preferences" de la plateforme ComptaGénérale
    /// </summary>
    public class PrefRevisionDataProvider : PreferenceDossierDataProviderBase<PrefRevisionDataProvider, CO_PrefRevision, PrefRevisionAttribute, TypeParametragePrefRevision>
    {
        /// <summary>
        /// Obtention du service de preference valeur
        /// </summary>
        /// <returns>Le service de preferences valeurs</returns>
        protected override IPreferenceValeurService<CO_PrefRevision> ServicePreferenceValeur => ServiceProviderHelper<IPrefRevisionService>.Instance;

        /// <summary>
        /// Obtention du service de preferences attributs de compta
        /// </summary>
        /// <returns>le service de preferences attributs de compta</returns>
        protected override IPreferenceComptaService<TypeParametragePrefRevision> ServicePreferenceCompta => ServiceProviderHelper<IPrefRevisionService>.Instance;

        /// <summary>
        /// Obtention des règles métier associées au DP
        /// </summary>
        protected override PreferenceRulesBase<TypeParametragePrefRevision> PreferenceRules => new PrefRevisionRules();
    }
}
