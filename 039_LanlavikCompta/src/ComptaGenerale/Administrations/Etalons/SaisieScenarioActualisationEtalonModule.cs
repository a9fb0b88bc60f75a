/*
 * Runs an entry screen for one scénario d'actualisation of an étalon at a time, working with the
 * navigation, save and delete events of the inherited Manager. The constructor hooks those events,
 * and OnInitialized opens a blank record so the screen starts in add mode. The navigation handlers
 * ask ScenarioActualisationDataProvider for a key and pass the target record on only by setting
 * FiltreScenarioActualisationKey. Saving runs in two steps: SaveExecuted copies the edits into the
 * scenario and sends it to IScenarioActualisationService, then AfterSaveExecuted stores it in the
 * data provider and points the filter at its key. Deleting calls the service first and removes the
 * provider's copy only when that succeeds.
 */
using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.UIRules;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public class SaisieScenarioActualisationEtalonModule : ScenarioActualisationEtalonModuleBase
    {
        #region Protected properties

        /// <summary>
        /// Always true for this screen, whatever record is shown.
        /// </summary>
        protected override bool EstModeParametrage
        {
            get
            {
                return true;
            }
        }

        protected override bool EstHorsEntreprise
        {
            get
            {
                // True when the module's DossierId differs from the dossier of the default compta
                // UI context, for example when the scenario belongs to another dossier than the
                // one open.
                return (!DossierId.IsEqual(EntreeComptaUIContext.DefaultContext.DossierId));
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Donne le code dossier de l'étalon émetteur du scénario d'actualisation courant.
        /// </summary>
        [DependOn("CurrentItem.CurrentScenarioActualisation.DossierEtalonId")]
        public String CodeDossier
        {
            get
            {
                // Both DossierCourant and its DossierEtalon can be null, for instance before a
                // scenario is loaded. An empty string is returned then, so the bound field shows
                // blank.
                if (DossierCourant != null && DossierCourant.DossierEtalon != null)
                {
                    return DossierCourant.DossierEtalon.Code;
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// Libellé du périmètre sous forme de chaîne.
        /// </summary>
        [DependOn("CurrentItem.CurrentScenarioActualisation.DomaineEtalonId")]
        [DependOn("CurrentItem.CurrentScenarioActualisation.PerimetreId")]
        public String NomPerimetre
        {
            get
            {
                // Retourne une chaîne composée des informations composant le périmètre.
                var result = InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(PerimetreId);

                // When the business result fails the check, the libellé falls back to an empty
                // string.
                if (CheckBusinessResult(result))
                {
                    return result.Value;
                }

                return String.Empty;
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Raised only through PositionnerFocusSurCodeScenarioActualisationEventLaunch, when a
        /// record starts being added.
        /// </summary>
        public event EventHandler PositionnerFocusSurCodeScenarioActualisationEvent;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructeur.
        /// </summary>
        public SaisieScenarioActualisationEtalonModule()
        {
            // Each navigation button of the Manager is routed to a handler below. The handlers set
            // e.Success so the Manager knows whether the move happened.
            Manager.FirstExecuted += Manager_FirstExecuted;
            Manager.PreviousExecuted += Manager_PreviousExecuted;
            Manager.NextExecuted += Manager_NextExecuted;
            Manager.LastExecuted += Manager_LastExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
            Manager.DeleteCurrentItem += Manager_DeleteCurrentItem;
            // Lets the module react when the scenario view is initialized, so a newly added record
            // gets focus on its code.
            SaisieScenarioActualisationEtalon.ScenarioActualisationUIView.ScenarioActualisationUIViewInstance.Initialized += ScenarioActualisationUIViewInstance_Initialized;
        }
        #endregion

        #region Public methods

        public override void OnInitialized()
        {
            base.OnInitialized();

            // Must come after base initialization. It opens an empty record, which raises the
            // view's Initialized handler in add mode.
            Manager.Add();
        }

        #endregion

        #region Event handlers

        private void ScenarioActualisationUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ScenarioActualisationUI, SaisieScenarioActualisationEtalon.ScenarioActualisationUIView> e)
        {
            // Uniquement sur l'action ajout
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }

            if (e.EntityView.IsAdding)
            {
                PositionnerFocusSurCodeScenarioActualisationEventLaunch();

                // Clears the navigation filter so the blank record isn't replaced by the
                // previously targeted scenario.
                FiltreScenarioActualisationKey = null;
            }
        }

        /// <summary>
        /// Positionner le focus sur le code scenario_actualisation.
        /// </summary>
        public void PositionnerFocusSurCodeScenarioActualisationEventLaunch()
        {
            // Without subscribers the delegate is null, and calling it would throw.
            if (PositionnerFocusSurCodeScenarioActualisationEvent != null)
            {
                PositionnerFocusSurCodeScenarioActualisationEvent(this, new EventArgs());
            }
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Mettre à jour le scénario d'actualisation principal à partir du scénario d'actualisation mis à jour.
            var scenarioActualisation = CurrentItem.UpdatingEntity.CurrentScenarioActualisation;
            // The scenario must be updated from CurrentItem before it is sent. Otherwise the
            // service would receive the values from before the edit. e.Success then reflects only
            // the service's result.
            ScenarioActualisationTransformation.MetAJourScenarioActualisation(scenarioActualisation, CurrentItem);

            e.Success = CheckBusinessResult(ServiceProviderHelper<IScenarioActualisationService>.Instance.EnregistrerScenarioActualisation(scenarioActualisation));
        }

        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The key is built after the service save, from the same scenario object. It is kept
            // in the provider, and the filter is pointed at it so the screen reloads the saved
            // record.
            var clePrimaireScenarioActualisation = EntityKey.Create(CurrentItem.UpdatingEntity.CurrentScenarioActualisation);
            InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).SauvegarderScenarioActualisation(clePrimaireScenarioActualisation, CurrentItem.UpdatingEntity.CurrentScenarioActualisation);
            FiltreScenarioActualisationKey = clePrimaireScenarioActualisation;
        }

        private void Manager_DeleteCurrentItem(object sender, ExecutedEventArgs e)
        {
            // The service identifies the scenario by four values: domaine étalon, dossier étalon,
            // périmètre and code.
            e.Success = CheckBusinessResult(ServiceProviderHelper<IScenarioActualisationService>.Instance.SupprimerScenarioActualisation(CurrentEntity.CurrentScenarioActualisation.DomaineEtalonId, CurrentEntity.CurrentScenarioActualisation.DossierEtalonId, CurrentEntity.CurrentScenarioActualisation.PerimetreId, CurrentEntity.CurrentScenarioActualisation.Code));

            // The provider's copy is removed only after a successful service delete. A failed
            // delete leaves both untouched.
            if (e.Success)
            {
                var clePrimaireScenarioActualisation = EntityKey.Create(CurrentEntity.CurrentScenarioActualisation);
                InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).SupprimerScenarioActualisation(clePrimaireScenarioActualisation);
            }
        }

        #region Evènements de navigation

        private void Manager_NextExecuted(object sender, ExecutedEventArgs e)
        {
            // An empty code means an unsaved new record, with no key to step from. Next then jumps
            // to the last scenario, so pressing Next on a blank entry shows the last existing one.
            if (CurrentEntity == null || String.IsNullOrEmpty(CurrentEntity.CurrentScenarioActualisation.Code))
            {
                e.Success = Manager.MoveCurrentToLast();
                return;
            }

            // Charger la clé de l'entité suivante
            var clePrimaireScenarioActualisation = EntityKey.Create(CurrentEntity.CurrentScenarioActualisation);
            var resultat = InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).ChargerCleScenarioActualisationSuivant(clePrimaireScenarioActualisation);

            // A null key means there is no following scenario. The filter is left as is, and the
            // move is reported as failed.
            if (CheckBusinessResult(resultat)
                && resultat.Value != null)
            {
                FiltreScenarioActualisationKey = resultat.Value;
                e.Success = true;
            }
            else
            {
                e.Success = false;
            }
        }

        private void Manager_PreviousExecuted(object sender, ExecutedEventArgs e)
        {
            // Same rule as Next, mirrored: on a blank or absent record, Previous jumps to the
            // first scenario.
            if (CurrentEntity == null || String.IsNullOrEmpty(CurrentEntity.CurrentScenarioActualisation.Code))
            {
                e.Success = Manager.MoveCurrentToFirst();
                return;
            }

            // Charger la clé de l'entité précédente
            var clePrimaireScenarioActualisation = EntityKey.Create(CurrentEntity.CurrentScenarioActualisation);
            var resultat = InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).ChargerCleScenarioActualisationPrecedent(clePrimaireScenarioActualisation);

            // A null key means the current scenario is already the first one, so nothing moves.
            if (CheckBusinessResult(resultat)
                && resultat.Value != null)
            {
                FiltreScenarioActualisationKey = resultat.Value;
                e.Success = true;
            }
            else
            {
                e.Success = false;
            }
        }

        private void Manager_LastExecuted(object sender, ExecutedEventArgs e)
        {
            // With no displayed scenario, the module's own domaine, dossier and périmètre are
            // used. Otherwise the displayed scenario's values are used, so Last stays within the
            // same domaine, dossier étalon and périmètre.
            var domaineId = CurrentEntity == null || CurrentEntity.CurrentScenarioActualisation == null ? DomaineId : CurrentEntity.CurrentScenarioActualisation.DomaineEtalonId;
            var dossierEtalonId = CurrentEntity == null || CurrentEntity.CurrentScenarioActualisation == null ? DossierId : CurrentEntity.CurrentScenarioActualisation.DossierEtalonId;
            var perimetreId = CurrentEntity == null || CurrentEntity.CurrentScenarioActualisation == null ? PerimetreId : CurrentEntity.CurrentScenarioActualisation.PerimetreId;

            // Charger la clé de la dernière entité
            var resultat = InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).ChargerCleDernierScenarioActualisation(domaineId, dossierEtalonId, perimetreId);

            // A null key means no scenario exists for that domaine, dossier and périmètre, and the
            // move fails.
            if (CheckBusinessResult(resultat)
                && resultat.Value != null)
            {
                FiltreScenarioActualisationKey = resultat.Value;
                e.Success = true;
            }
            else
            {
                e.Success = false;
            }
        }
        private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
        {
            // Same scope choice as Last: the displayed scenario's triple if there is one,
            // otherwise the module's.
            var domaineId = CurrentEntity == null || CurrentEntity.CurrentScenarioActualisation == null ? DomaineId : CurrentEntity.CurrentScenarioActualisation.DomaineEtalonId;
            var dossierEtalonId = CurrentEntity == null || CurrentEntity.CurrentScenarioActualisation == null ? DossierId : CurrentEntity.CurrentScenarioActualisation.DossierEtalonId;
            var perimetreId = CurrentEntity == null || CurrentEntity.CurrentScenarioActualisation == null ? PerimetreId : CurrentEntity.CurrentScenarioActualisation.PerimetreId;

            // Charger la clé de la première entité
            var resultat = InstanceFor<ScenarioActualisationDataProvider>(ScenarioActualisationDataProvider.Description).ChargerClePremierScenarioActualisation(domaineId, dossierEtalonId, perimetreId);

            // As in Last, a null key means nothing matches the scope, and e.Success stays false.
            if (CheckBusinessResult(resultat)
                && resultat.Value != null)
            {
                FiltreScenarioActualisationKey = resultat.Value;
                e.Success = true;
            }
            else
            {
                e.Success = false;
            }
        }

        #endregion

        #endregion
    }
}
