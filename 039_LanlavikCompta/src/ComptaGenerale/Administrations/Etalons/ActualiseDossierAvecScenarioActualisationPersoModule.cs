/*
 * Drives the screen that applies a custom refresh scenario from an étalon dossier to the current
 * dossier. The constructor hooks three handlers: one filters the dossier lookup down to the
 * étalons linked to the current dossier, one sets defaults on a new scenario, and one reloads
 * every scenario list when another étalon is chosen. OnInitialized fills ListeEtalonEnLien, which
 * the lookup filter reads, and only then adds the item being edited. JouerScenarioActualisation
 * writes the edited lists back into the scenario, runs it on the current dossier, then empties the
 * caches of the data providers for the roles in ListeRoleEtalon.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>Service pour traiter le scénario d'actualisation.</summary>
    public class ActualiseDossierAvecScenarioActualisationPersoModule : ScenarioActualisationEtalonModuleBase
    {
        /// <summary>Contexte de l'entrée en comptabilité (dossier courant, date du jour, collaborateur).</summary>
        private static EntreeComptaUIContext UIContext => Lanlavik.Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext;

        #region Constructeur

        /// <summary>
        /// The handlers are attached to members reached through type names rather than through this
        /// instance, and this happens before any lookup is opened or any item is added.
        /// </summary>
        public ActualiseDossierAvecScenarioActualisationPersoModule()
            : base()
        {
            ChoixEntrepriseLookupModule.LookupEvents[SaisieScenarioActualisationEtalon.ScenarioActualisationView.DossierEtalonIdProperty].Initialize += new System.EventHandler<Windows.Lookups.InitializeLookupModuleEventArgs<Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre>>(ActualiseDossierAvecScenarioActualisationPersoModule_Initialize);
            SaisieScenarioActualisationEtalon.ScenarioActualisationUIView.ScenarioActualisationUIViewInstance.SetDefaultValues += new System.EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ScenarioActualisationUI, SaisieScenarioActualisationEtalon.ScenarioActualisationUIView>>(ScenarioActualisationUIViewInstance_SetDefaultValues);
            SaisieScenarioActualisationEtalon.ScenarioActualisationView.DossierEtalonIdProperty.Changed += new System.EventHandler<UpdatablePropertyChangedEventArgs<ScenarioActualisation, SaisieScenarioActualisationEtalon.ScenarioActualisationView, System.Guid>>(DossierEtalonIdProperty_Changed);
        }

        public override void OnInitialized()
        {
            base.OnInitialized();

            // Only the codes of the étalons linked to the current dossier are kept. If the load
            // fails or returns null, the list stays empty, so the lookup filter later excludes
            // every étalon it receives.
            var res = InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(UIContext.DossierId);
            if (CheckBusinessResult(res) && res.Value != null)
                ListeEtalonEnLien.AddRange(res.Value.ListeLienDossierEtalon.Select(item => item.DossierEtalonCode));

             // Runs after ListeEtalonEnLien is filled, so the lookup filter already has the linked
             // codes when the first item is edited.
             Manager.Add();
        }
        #endregion

        #region Propriétés

        protected override bool EstModeParametrage
        {
            get { return false; }
        }

        //sets the value to true when invoking the forms from unit testing
        private bool _testUiFormProxy = false;
        /// <summary>
        /// Read only by the lookup handler: when true, no dossier list is queried and ListeAExclure
        /// stays empty, so every étalon can be chosen.
        /// </summary>
        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

        /// <summary>
        /// ListeEtalonEnLien
        /// </summary>
        private List<string> ListeEtalonEnLien = new List<string>();
        #endregion

        #region Méthodes evenement

        /// <summary>
        /// Reloads the scenario for the étalon just chosen, using a content level that leaves out
        /// analytic sectors and profiles. Nothing changes unless the load succeeds and the dossier
        /// has a DossierEtalon. If the later transformation fails, the lists stay cleared.
        /// </summary>
        private void DossierEtalonIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ScenarioActualisation, SaisieScenarioActualisationEtalon.ScenarioActualisationView, System.Guid> e)
        {
            Data.BusinessResult<Dossiers.Dossier> res = ServiceProviderHelper<Dossiers.IDossierService>.Instance.ChargerDossierParId(e.CurrentValue, NiveauContenuDossier.ContenuDossierSansSecteurAnalytiqueSansProfils);

            if (CheckBusinessResult(res) && res.Value != null && res.Value.DossierEtalon != null)
            {
                CurrentItem.CurrentScenarioActualisation.DomaineEtalonId = res.Value.DossierEtalon.DomaineId;
                // The code is set to "_" while editing, and JouerScenarioActualisation resets it
                // to an empty string before execution.
                CurrentItem.CurrentScenarioActualisation.Code = "_";
                CurrentItem.CurrentScenarioActualisation.DateModification = System.DateTime.Now;

                // All eleven lists are emptied first, so entries from the previously chosen étalon
                // cannot remain beside the new ones.
                CurrentItem.ListeScenarioActualisationTva.Clear();
                CurrentItem.ListeScenarioActualisationJournal.Clear();
                CurrentItem.ListeScenarioActualisationAxe.Clear();
                CurrentItem.ListeScenarioActualisationQuantite.Clear();
                CurrentItem.ListeScenarioActualisationRubrique.Clear();
                CurrentItem.ListeScenarioActualisationCategorie.Clear();
                CurrentItem.ListeScenarioActualisationCaisseCatDepense.Clear();
                CurrentItem.ListeScenarioActualisationCaisseCatApport.Clear();
                CurrentItem.ListeScenarioActualisationCaisseCatSortie.Clear();
                CurrentItem.ListeScenarioActualisationModeReglementCaisse.Clear();

                CurrentItem.ListeScenarioActualisationFavoris.Clear();

                // The transformation works on a deep copy and reads from its lists. CurrentItem's
                // lists are refilled from that copy only when the result passes
                // CheckBusinessResult.
                ScenarioActualisationUI scenarioActu = CurrentItem.UpdatingEntity.DeepCopy();
                var result = ScenarioActualisationTransformation.ChargeScenarioActualisationUI(e.EntityView.Module, scenarioActu, scenarioActu.CurrentScenarioActualisation, false, false, DossierCourant);

                if (CheckBusinessResult(result))
                {
                    CurrentItem.ListeScenarioActualisationTva.AddRangeEntity(scenarioActu.ListeScenarioActualisationTva);
                    CurrentItem.ListeScenarioActualisationJournal.AddRangeEntity(scenarioActu.ListeScenarioActualisationJournal);
                    CurrentItem.ListeScenarioActualisationAxe.AddRangeEntity(scenarioActu.ListeScenarioActualisationAxe);
                    CurrentItem.ListeScenarioActualisationQuantite.AddRangeEntity(scenarioActu.ListeScenarioActualisationQuantite);
                    CurrentItem.ListeScenarioActualisationRubrique.AddRangeEntity(scenarioActu.ListeScenarioActualisationRubrique);
                    CurrentItem.ListeScenarioActualisationCategorie.AddRangeEntity(scenarioActu.ListeScenarioActualisationCategorie);
                    CurrentItem.ListeScenarioActualisationCaisseCatDepense.AddRangeEntity(scenarioActu.ListeScenarioActualisationCaisseCatDepense);
                    CurrentItem.ListeScenarioActualisationCaisseCatApport.AddRangeEntity(scenarioActu.ListeScenarioActualisationCaisseCatApport);
                    CurrentItem.ListeScenarioActualisationCaisseCatSortie.AddRangeEntity(scenarioActu.ListeScenarioActualisationCaisseCatSortie);
                    CurrentItem.ListeScenarioActualisationModeReglementCaisse.AddRangeEntity(scenarioActu.ListeScenarioActualisationModeReglementCaisse);
                    CurrentItem.ListeScenarioActualisationFavoris.AddRangeEntity(scenarioActu.ListeScenarioActualisationFavoris);
                }

            }
        }

        /// <summary>
        /// A new scenario starts with no étalon chosen (domain 0 and an empty Guid) and takes the
        /// module's PerimetreId.
        /// </summary>
        private void ScenarioActualisationUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ScenarioActualisationUI, SaisieScenarioActualisationEtalon.ScenarioActualisationUIView> e)
        {
            e.NewEntity.CurrentScenarioActualisation.DomaineEtalonId = 0;
            e.NewEntity.CurrentScenarioActualisation.DossierEtalonId = System.Guid.Empty;
            e.NewEntity.CurrentScenarioActualisation.PerimetreId = PerimetreId;
        }

        /// <summary>
        /// Défini le filtre pour l'équivalent du lookup des entreprise.
        /// Limite la sélection aux dossiers étalons en lien avec le dossier courant
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ActualiseDossierAvecScenarioActualisationPersoModule_Initialize(object sender, InitializeLookupModuleEventArgs<Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.ChoixEntrepriseFiltre> e)
        {
            // Both filter values are set again on every initialization, so an exclusion list from
            // an earlier opening is never reused.
            e.Params.VoirUniquementEtalons = true;
            e.Params.ListeAExclure = new List<System.Guid>();

            // In test mode nothing is queried, so the lookup shows every étalon.
            if (!TestUiFormProxy)
            {
                Data.BusinessResult<List<EntiteChoixEntreprise>> result =
                    InstanceFor<IChoixEntrepriseDataProvider>(ChoixEntrepriseDataProviderHelper.ChoixEntrepriseDataProviderDescription).LireListeEntiteChoixEntreprise(
                    e.Params, UIContext.DateJour, UIContext.IdCollaborateur);

                if (CheckBusinessResult(result) && result.Value != null)
                {
                    // The filter works by complement: every returned entry whose Code is not among
                    // the linked codes is excluded by Id. For example, if the entries have codes
                    // A, B and C and only B is linked, the Ids of A and C are excluded and only B
                    // stays selectable. The static string.Equals used here is an ordinal,
                    // case-sensitive comparison.
                    e.Params.ListeAExclure = result.Value.Where(item => !ListeEtalonEnLien.Exists(item1 => string.Equals(item.Code, item1))).Select(item => item.Id).ToList();
                }
            }
        }

        #endregion

        #region Methodes Metiers

        /// <summary> Verifie la validité du scénario 
        /// </summary>
        /// <returns>false en cas d'echec sinon true</returns>
        public bool EstScenarioValide()
        {
            // An existing item is enough to pass; its content is not checked.
            return CurrentItem != null;
        }


        /// <summary> Charge et valide le scénario d'actualisation 
        /// </summary>
        /// <returns>false en cas d'echec sinon true</returns>
        public bool JouerScenarioActualisation()
        {
            // Returns false without running anything when there is no item.
            if (CurrentItem != null)
            {
                var scenario = CurrentItem.UpdatingEntity.CurrentScenarioActualisation;
                // The scenario entity is updated from CurrentItem's lists before execution, then
                // its "_" code is cleared.
                ScenarioActualisationTransformation.MetAJourScenarioActualisation(scenario, CurrentItem);
                scenario.Code = string.Empty;
                // The scenario runs against the current dossier from UIContext, and this module is
                // passed along with it.
                var result = ScenarioActualisationExecutionManager.ActualiserScenario(UIContext.DossierId, scenario, this);

                // The caches are emptied before the result is checked, so this happens whether
                // execution succeeded or failed.
                InvaliderDataProviders();

                return CheckBusinessResult(result);
            }
            return false;
        }

        /// <summary>
        /// Vide les data providers utilisés pour alimenter les parametres generaux avant la mise a jour des etalons puis l'actualisation
        /// </summary>
        private void InvaliderDataProviders()
        {
            // Only providers whose role is in ListeRoleEtalon are emptied. Analytique clears both
            // the quantity and axis providers, and LibelleAutomatique clears both the rubric and
            // category providers of the current dossier.
            if (ListeRoleEtalon.Contains(RoleEtalon.Comptes))
                InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache();//Vide le cache de CompteDataProvider
            if (ListeRoleEtalon.Contains(RoleEtalon.TVA))
                InstanceFor<TVADataProvider>(TVADataProvider.Description).Clear();//Vide le cache de TVADataProvider
            if (ListeRoleEtalon.Contains(RoleEtalon.Journaux))
                InstanceFor<JournalDataProvider>(JournalDataProvider.Description).InvaliderCache();//Vide le cache de JournalDataProvider

            if (ListeRoleEtalon.Contains(RoleEtalon.Analytique))
            {
                InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description).InvaliderCache();//Vide le cache de QuantiteDataProvider
                InstanceFor<AxeDataProvider>(AxeDataProvider.Description).InvaliderCache();//Vide le cache de AxeDataProvider
            }

            if (ListeRoleEtalon.Contains(RoleEtalon.LibelleAutomatique))
            {
                InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description).ViderCache();//Vide le cache de RubriqueDataProviderDossierCourant
                InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description).ViderCache();//Vide le cache de Categorie
            }
        }
        #endregion
    }
}
