using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Data provider des préférences de poste des transferts poste serveur
    /// </summary>
    public class TransfertsPosteServeurPrefDataProvider : PreferencePosteDataProviderBase<TransfertsPosteServeurPrefDataProvider,
        CO_PrefTransfPS, PrefTransfertsPosteServeurAttribute, PrefTransfertsPosteServeur>
    {
        #region Services

        /// <summary>
        /// Retourne le service de préférence de valeur
        /// </summary>
        protected override IPreferenceValeurTransfertsService<CO_PrefTransfPS> ServicePreferenceValeur
        {
            get { return ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance; }
        }

        /// <summary>
        /// Retourne le service autorisation préférence
        /// </summary>
        protected override IPreferenceComptaService<PrefTransfertsPosteServeur> ServicePreferenceCompta
        {
            get { return ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance; }
        }

        #endregion Services

        #region Rules

        /// <summary>
        /// Retourne les rules de la préférence, selon le type du poste courant
        /// </summary>
        protected override PreferenceRulesBase<PrefTransfertsPosteServeur> PreferenceRules
        {
            get
            {
                var synthese = ChargerSynthese();
                return new TransfPSPrefRules(synthese.IsSuccess && synthese.Value != null ? synthese.Value.TypePoste : null);
            }
        }

        #endregion Rules

        #region Serveur central

        /// <summary>
        /// Applique aux préférences du concept les valeurs par défaut d'un serveur central, puis les enregistre.
        /// </summary>
        /// <param name="contexte">Le contexte de la préférence.</param>
        /// <param name="idConcept">Le concept (nom du poste) dont les préférences sont mises à jour.</param>
        /// <returns>Le résultat du chargement et de l'enregistrement.</returns>
        public Lanlavik.Data.BusinessResult MettreAJourVPDServeurCentral(ContextePreference contexte, string idConcept)
        {
            Lanlavik.Data.BusinessResult resultat = new Lanlavik.Data.BusinessResult();
            Lanlavik.Data.BusinessResult<CO_PrefTransfPS> synthese = ServicePreferenceValeur.ChargerSynthesePreferenceValeur(contexte, idConcept);
            resultat.Merge(synthese);
            if (resultat.IsSuccess && synthese.Value != null)
            {
                TransfertPSRules.MAJVpdServeurCentral(synthese.Value);
                resultat.Merge(ServicePreferenceValeur.EnregistrerPreferenceValeur(contexte, idConcept, synthese.Value));
            }
            return resultat;
        }

        #endregion Serveur central
    }
}
