/*
 * Presentation module that applies a harmonisation scenario either to the current accounting
 * folder or to a list of candidate folders chosen by the user. The single-folder path picks a
 * playable scenario through a lookup, asks the harmonisation service whether that scenario was
 * already played on the folder, and asks for confirmation before running it. The multi-folder path
 * counts the ticked candidates, asks one or two confirmations and sends their identifiers to the
 * harmonisation manager. The candidate list is loaded lazily, when its view property becomes
 * visible and only while it is still empty. In both paths ScenarioHarmonisationSelectedKey is
 * stored before CurrentEntity.ScenarioHarmonisation is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.SaisieScenarioHarmonisation;
using Lanlavik.Windows.Host;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Module de presentation de l'IHM
    /// </summary>
    public class HarmoniserDossierModule : ScenarioHarmonisationModuleBase
    {
        #region Propriétés calculées

        /// <summary>
        /// Nombre de dossiers à harmoniser
        /// </summary>
        [DependOn("CurrentItem.ListeDossierCandidatHarmo[AnyItems].EstSelectionne")]
        public int NombreDossiersSelectionnes
        {
            get
            {
                if (CurrentItem != null)
                {
                    // A null EstSelectionne counts as not ticked; for example, candidates ticked
                    // true, null and false give 1.
                    return CurrentItem.ListeDossierCandidatHarmo.Where(dossier => dossier.EstSelectionne.GetValueOrDefault()).Count();
                }
                // With no current item the count is 0, so bindings still get a value.
                return 0;
            }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur par défaut (ne pas y toucher !)
        /// </summary>
        public HarmoniserDossierModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            ((ReadOnlyPropertyDescriptor<ScenarioHarmonisationUI, ScenarioHarmonisationUIView, ListView<DossierCandidatHarmoView>>)ScenarioHarmonisationUIView.ListeDossierCandidatHarmoProperty).LoadingValueOnVisible += new System.EventHandler<LoadingOnVisibleEventArgs<ScenarioHarmonisationUIView>>(ListeDossierCandidatHarmoProperty_LoadingValueOnVisible);
        }

        /// <summary>
        /// Subscribed in the constructor; the list is fetched only when empty, so showing the view
        /// again keeps the user's ticks.
        /// </summary>
        private void ListeDossierCandidatHarmoProperty_LoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<ScenarioHarmonisationUIView> e)
        {
            //on récupère la liste des dossiers candidats si elle n'est pas encore renseignée
            if (CurrentEntity.ListeDossierCandidatHarmo.IsNullOrEmpty())
            {
                DeterminerDossiersCandidats();
            }
        }

        #endregion

        #region Méthodes Publiques
        /// <summary>
        /// Selectionner un scénario d'harmonisation
        /// </summary>
        /// <param name="scenariosJouables">Afficher la liste des scénarios jouables</param>
        public EntityKey SelectionnerScenarioHarmonisation(bool scenariosJouables)
        {
            EntityKey selectedKey = null;
            // The lookup kind and its Initialize handler are chosen below; both branches share the
            // same filter handler and differ only in kind id and lookup module type.
            LookupHelper lookupHelper = LookupHelper.CreateHelper(this);
            //On choisi un scénario d'harmonisation
            if (scenariosJouables)
            {
                // Playable-scenario lookup, used by HarmoniserDossier (argument true).
                lookupHelper.KindId = "CO.ParametresGeneraux.Harmonisations.ScenarioHarmonisationJouableLookupKind";
                UILookupModuleBase<ScenarioHarmonisationJouablesLookupModule, ScenarioHarmonisation, ScenarioHarmonisationView, EntityKey, ScenarioHarmonisationLookupParams, EntityViewBase<ScenarioHarmonisationLookupParams>>.LookupEvents[lookupHelper].Initialize += LookupScenarioHarmonisation_Initialize;
            }
            else
            {
                // Plain scenario lookup, used when harmonising a list from the reference folder
                // (argument false).
                lookupHelper.KindId = "CO.ParametresGeneraux.Harmonisations.ScenarioHarmonisationLookupKind";
                UILookupModuleBase<ScenarioHarmonisationLookupModule, ScenarioHarmonisation, ScenarioHarmonisationView, EntityKey, ScenarioHarmonisationLookupParams, EntityViewBase<ScenarioHarmonisationLookupParams>>.LookupEvents[lookupHelper].Initialize += LookupScenarioHarmonisation_Initialize;
            }
            // Starts with an empty selection and allows one key only, so at most the first
            // selected key is returned.
            lookupHelper.SelectedKeys = new List<EntityKey>();
            lookupHelper.IsMultiSelection = false;
            if (lookupHelper.ShowDialog() == DialogResult.OK &&
                lookupHelper.SelectedKeys.Count > 0)
            {
                selectedKey = (EntityKey)lookupHelper.SelectedKeys[0];
            }
            // Null when the dialog is cancelled or nothing is chosen; callers test for null before
            // going on.
            return selectedKey;
        }

        private void LookupScenarioHarmonisation_Initialize(object sender, InitializeLookupModuleEventArgs<ScenarioHarmonisationLookupParams> e)
        {
            // Filter values come from the module's context, so the lookup lists scenarios of the
            // same domain and perimeter.
            e.Params.DomaineId = DomaineId;
            e.Params.DossierId = DossierId; //on exclu le dossier courant de la sélection des scénarios
            e.Params.PerimetreId = PerimetreId;
        }

        /// <summary>
        /// harmoniser le dossier courant
        /// </summary>
        public void HarmoniserDossier()
        {
            //on sélectionne le scénario qui sera utilisé pour l'harmonisation
            EntityKey scenarioKey = SelectionnerScenarioHarmonisation(true);
            if(scenarioKey != null)
            {
                ScenarioHarmonisationSelectedKey = scenarioKey;
                // The key is stored first so CurrentEntity can expose the chosen scenario's
                // domain, folder, perimeter and code used below.
                if (CurrentEntity != null)
                {
                    bool lancer = true;

                    //On teste si le scénario est jouable sur le dossier courant
                    BusinessResult<bool> resultat = ServiceProviderHelper<IHarmonisationDossierService>.Instance.EstScenarioJoueSurDossier(DossierId, CurrentEntity.ScenarioHarmonisation.DomaineId, CurrentEntity.ScenarioHarmonisation.DossierId, CurrentEntity.ScenarioHarmonisation.PerimetreId, CurrentEntity.ScenarioHarmonisation.Code);
                    // The warning is shown only when the service call succeeds and reports the
                    // scenario as already played on this folder.
                    if (CheckBusinessResult(resultat) && resultat.Value)
                    {
                        // No is the default answer; choosing it leaves lancer false and nothing
                        // runs.
                        if (DialogBox.Warning("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmoniserDossierForm.ConfirmationLancementTraitementDossier", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.No)
                        {
                            lancer = false;
                        }
                    }
                    if (lancer)
                    {
                        // Runs the scenario on the current folder within the current company;
                        // errors are reported through CheckBusinessResult.
                        CheckBusinessResult(HarmonisationDossierManager.Instance.ExecuterScenarioSurDossierCourant(DossierId, CurrentEntity.ScenarioHarmonisation, EntrepriseId));
                    }
                }
            }
        }

        /// <summary>
        /// harmoniser la liste des dossiers sélectionnés
        /// </summary>
        public void HarmoniserListeDossier()
        {
            bool lancer = true;
            // Deferred query: it is re-evaluated for the count and again when building the
            // identifier list.
            var listeDossierSelectionne = CurrentItem.ListeDossierCandidatHarmo.Where(elem => elem.EstSelectionne.GetValueOrDefault());
            int nombreDossiersTotal = 0;
            if (!listeDossierSelectionne.IsNullOrEmpty())
            {
                nombreDossiersTotal = listeDossierSelectionne.Count();
            }
            // Nothing happens, not even a dialog, when no candidate is ticked.
            if (!CurrentItem.ListeDossierCandidatHarmo.IsNullOrEmpty() && nombreDossiersTotal > 0)
            {
                // The first confirmation is asked whenever at least one folder is ticked; Cancel
                // stops the run.
                if (nombreDossiersTotal > 0 && DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmoniserDossierForm.ConfirmationLancementTraitementListeDossierDateTraitement") == System.Windows.MessageBoxResult.Cancel)
                {
                    lancer = false;
                }
                // A second confirmation, with the count as argument, is added above 10 folders: 12
                // ticked gives both dialogs, 10 gives only the first.
                if (lancer && nombreDossiersTotal > 10 && DialogBox.Confirm("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.HarmoniserDossierForm.ConfirmationLancementTraitementListeDossierNombreDossiers", nombreDossiersTotal) == System.Windows.MessageBoxResult.Cancel)
                {
                    lancer = false;
                }
                if (lancer)
                {
                    //On lance l'harmonisation sur la liste des dossiers de l'entreprise
                    List<Guid> dossiersEntreprise = null;
                    if (nombreDossiersTotal > 0)
                    {
                        // Identifiers are gathered in the order of the candidate list.
                        dossiersEntreprise = (from doss in listeDossierSelectionne select doss.DossierId.Value).ToList();
                    }
                    // The whole list is sent in one call with the scenario of the current entity.
                    HarmonisationDossierManager.Instance.ExecuterScenarioSurListeDossier(dossiersEntreprise, CurrentEntity.ScenarioHarmonisation);
                }
            }
        }

        /// <summary>
        /// Déterminer les dossiers candidats à l'harmonisation
        /// </summary>
        public void DeterminerDossiersCandidats()
        {
            // Without a source reference folder code no candidates are loaded and the current list
            // is left as it is.
            if (!CurrentEntity.ScenarioHarmonisation.CodeDossierEtalonSource.IsNullOrEmpty())
            {
                // Candidates are looked up by domain, current folder, perimeter and scenario code.
                BusinessResult<List<DossierCandidatHarmo>> resultat = ServiceProviderHelper<IScenarioHarmonisationService>.Instance.ChargerListeDossierCandidatHarmo(DomaineId, DossierId, PerimetreId, CurrentEntity.ScenarioHarmonisation.Code);
                CheckBusinessResult(resultat);
                // On failure CheckBusinessResult has already reported the error and the list is
                // left untouched.
                if (resultat.IsSuccess)
                {
                    CurrentEntity.ListeDossierCandidatHarmo = resultat.Value;
                    // The entity's list is replaced, so the view list is refreshed to show the new
                    // candidates.
                    CurrentItem.ListeDossierCandidatHarmo.Refresh();
                }
            }
        }
        #endregion
    }
}
