/*
 * Binds the contract preferences to the generic dossier preference provider. The contract service
 * resolved through ServiceProviderHelper supplies both the stored values and the accounting
 * preferences, and each read of PreferenceRules builds a new ContratPrefRules.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public class ContratPrefDataProvider : PreferenceDossierDataProviderBase<ContratPrefDataProvider,
        CO_PrefContrat,
        PrefContratAttribute,
        PrefContrat>
    {
        protected override IPreferenceValeurService<CO_PrefContrat> ServicePreferenceValeur => ServiceProviderHelper<IContratService>.Instance;
        protected override IPreferenceComptaService<PrefContrat> ServicePreferenceCompta => ServiceProviderHelper<IContratService>.Instance;

        protected override PreferenceRulesBase<PrefContrat> PreferenceRules => new ContratPrefRules();
    }
}
