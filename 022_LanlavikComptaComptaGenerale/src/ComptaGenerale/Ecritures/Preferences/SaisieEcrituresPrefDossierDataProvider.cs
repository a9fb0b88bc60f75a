/*
 * Supplies the dossier-level journal-entry preferences by plugging a service and rules into the
 * generic dossier-preference base. Both service roles resolve to the same IEcritureService
 * instance.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    public class SaisieEcrituresPrefDossierDataProvider : PreferenceDossierDataProviderBase<SaisieEcrituresPrefDossierDataProvider, CO_PrefEcritureDossier, SaisieEcrituresPrefDossierAttribute, TypeSaisieEcrituresPrefDossier>
    {
        protected override IPreferenceValeurService<CO_PrefEcritureDossier> ServicePreferenceValeur
        {
            get { return ServiceProviderHelper<IEcritureService>.Instance; }
        }

        protected override IPreferenceComptaService<TypeSaisieEcrituresPrefDossier> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<IEcritureService>.Instance; }
        }

        protected override PreferenceRulesBase<TypeSaisieEcrituresPrefDossier> PreferenceRules
        {
            // A new rules object is created on each access, so no state carries over between uses.
            get { return new SaisieEcrituresPrefDossierRules(); }
        }

        public SaisieEcrituresPrefDossierDataProvider()
        {
        }
    }
}
