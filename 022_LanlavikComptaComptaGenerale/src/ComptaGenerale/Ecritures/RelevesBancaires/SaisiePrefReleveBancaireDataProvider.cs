using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Fournit les préférences utilisateur de la saisie des relevés bancaires
    /// </summary>
    public class SaisiePrefReleveBancaireDataProvider : PreferenceUtilisateurDataProviderBase<SaisiePrefReleveBancaireDataProvider, CO_PrefReleveBancaire, SaisiePrefReleveBancaireAttribute, TypeSaisiePrefReleveBancaire>
    {
        /// <summary>
        /// Service des valeurs de préférences des relevés bancaires
        /// </summary>
        protected override IPreferenceValeurService<CO_PrefReleveBancaire> ServicePreferenceValeur
        {
            get { return ServiceProviderHelper<IReleveBancaireService>.Instance; }
        }

        /// <summary>
        /// Service des définitions de préférences des relevés bancaires
        /// </summary>
        protected override IPreferenceComptaService<TypeSaisiePrefReleveBancaire> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<IReleveBancaireService>.Instance; }
        }

        /// <summary>
        /// Règles des préférences des relevés bancaires
        /// </summary>
        protected override PreferenceRulesBase<TypeSaisiePrefReleveBancaire> PreferenceRules
        {
            get { return new SaisiePrefReleveBancaireRules(); }
        }
    }
}
