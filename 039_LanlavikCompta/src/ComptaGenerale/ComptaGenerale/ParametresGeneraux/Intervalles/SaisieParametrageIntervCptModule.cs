/*
 * Loads and saves the account-interval settings of the current dossier, with different behaviour
 * when that dossier is an étalon. OnInitialized and the refresh handler look the dossier up among
 * the étalon dossiers. They then either load only the dossier's own intervals or merge the étalon
 * intervals with the dossier's own. Changing the selected interval row, or refreshing, first
 * offers to save pending edits through SauvegardeIntervalleSiModification. Saving either updates
 * or deletes the selected row's dossier intervals, then invalidates the cached interval data
 * provider. Validating a row checks its coherence against the whole list.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieParametrageIntervCpt;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.Views;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using IntervalleDataProviderApplicationDossier = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesDataProvider;
using DossierEtalon = Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalon;
using DossierEtalonDataProvider = Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.DossierEtalonDataProvider;
using IntervalleDeCpteUIRules = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.UIRules.IntervalleDeCpteUIRules;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    /// <summary>
    /// Classe de ViewModel pour la gestion du paramétrage des intervalles des comptes.
    /// </summary>

    public class SaisieParametrageIntervCptModule : UIItemModule<ParametrageIntervalleCompteUI, ParametrageIntervalleCompteUIView>, IIntervalleManager
    {
        #region Constructors (1)

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieParametrageIntervCptModule"/>.
        /// </summary>
        public SaisieParametrageIntervCptModule()
        {
            this.Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.RefreshExecuted += new EventHandler<ExecutedEventArgs>(Manager_RefreshExecuted);
            // Runs before the selected row of the interval list changes, which lets pending edits
            // be saved or the change be refused.
            ParametrageIntervalleCompteUIView.ListeIntervalleDeCptProperty.PreviewCurrentItemChange += ListeIntervalleDeCptProperty_PreviewCurrentItemChange;
            // Attached to a static view instance, so this handler stays attached beyond any single
            // edit.
            IntervalleCompteUIView.IntervalleCompteUIViewInstance.Validating += IntervalleCompteUIViewInstance_Validating;

        }

        #endregion Constructors (1)

        #region Methods (7)

        /// <summary>
        /// Initialiser le module UIModule.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Must come before the loaders, because they add rows to this entity's
            // ListeIntervalleDeCpt.
            this.CurrentEntity = new ParametrageIntervalleCompteUI();
            // If the étalon list fails to load, no intervals are loaded and CurrentItem keeps its
            // default flags.
            BusinessResult<System.Collections.Generic.List<DossierEtalon>> resultatChargementEtalon = this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerListeDossierEtalon();
            if (CheckBusinessResult(resultatChargementEtalon))
            {
                // FirstOrDefault returns null when the current dossier id matches no étalon, which
                // selects the plain-dossier branch below.
                DossierEtalon dossierEtalon = resultatChargementEtalon.Value.Where(etalon => etalon.Id.IsEqual(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId)).FirstOrDefault();
                if (dossierEtalon != null)
                {
                    this.CurrentItem.EstEtalon = true;
                    this.CurrentItem.EstEtalonStandard = dossierEtalon.PerimetreDossier == Lanlavik.CFGIP.Common.TypePerimetre.Standard;

                    this.CurrentItem.VisibiliteEtalon = Visibility.Visible;
                    // Stays null unless the étalon is standard; the check below is still safe
                    // because && skips resultatLien.Value when EstEtalonStandard is false.
                    BusinessResult <System.Collections.Generic.List<Administrations.Etalons.LienDossierEtalon>> resultatLien = null;
                    if (CurrentItem.EstEtalonStandard)
                    {
                        resultatLien = ServiceProviderHelper<Administrations.Etalons.IDossierEtalonService>.Instance.ChargerListeLienDossierEtalon(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                        if (!CheckBusinessResult(resultatLien))
                        {
                            // A failed link load returns before any interval is loaded, leaving
                            // the list empty.
                            return;
                        }
                    }

                    // A standard étalon with 0 linked dossiers shows only its own intervals and
                    // hides the dossier area. A standard étalon with 2 links, or a non-standard
                    // étalon, gets the merged, editable view.
                    if ((this.CurrentItem.EstEtalonStandard) && (resultatLien.Value.Count ==0))
                    {
                        ChargerDossierEtalonStandard();
                        this.CurrentItem.VisibiliteDossier = Visibility.Collapsed;
                    }
                    else
                    {
                        ChargerIntervallesDossierEtEtalon();
                        this.CurrentItem.EstAffIntervModifiable  = true;
                        this.CurrentItem.VisibiliteDossier = Visibility.Visible;
                    }

                }
                else
                {
                    // A dossier that is not an étalon always gets the merged view, with the étalon
                    // area hidden.
                    ChargerIntervallesDossierEtEtalon();
                    this.CurrentItem.EstEtalonStandard = false;
                    this.CurrentItem.EstAffIntervModifiable = true;
                    this.CurrentItem.VisibiliteEtalon = Visibility.Collapsed;
                    this.CurrentItem.VisibiliteDossier = Visibility.Visible;
                }
            }
        }

        private void IntervalleCompteUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<IntervalleCompteUI, IntervalleCompteUIView> e)
        {
            // ToList passes a snapshot of the current list, so the coherence rule compares the
            // updating entity against every row as it stands now.
            e.BusinessResult.Merge(IntervalleDeCpteUIRules.VerifierCoherenceIntevalle(e.EntityView.UpdatingEntity, CurrentItem.ListeIntervalleDeCpt.ToList()));
        }

        private void ListeIntervalleDeCptProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<Views.IntervalleCompteUIView> e)
        {
            // Handled becomes true exactly when the helper returns false, that is, when the user
            // cancels the prompt or the save fails.
            if (e.CurrentItem.Dossier != null && e.CurrentItem.Dossier.IsEditing)
            {
                e.Handled = !SauvegardeIntervalleSiModification();
            }
        }

        /// <summary>
        /// Charger les intervalles de l'étalon et du dossier.
        /// </summary>
        public void ChargerIntervallesDossierEtEtalon()
        {
            // Clearing first makes repeated calls replace the rows instead of appending to them.
            CurrentEntity.ListeIntervalleDeCpt.Clear();
            // The étalon intervals are loaded first; if that fails, nothing else is loaded and the
            // list stays empty after the clear.
            BusinessResult<System.Collections.Generic.List<IntervalleCompte>> resultatEtalon = ServiceProviderHelper<IIntervalleService>.Instance.ChargerListeIntervCptEtalon(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            if (CheckBusinessResult(resultatEtalon))
            {
                BusinessResult<System.Collections.Generic.List<IntervalleCompte>> resultatDossier = ServiceProviderHelper<IIntervalleService>.Instance.ChargerListeIntervCptDossier(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                CheckBusinessResult(resultatDossier);
                if (resultatDossier.IsSuccess)
                {
                    // The étalon intervals form the base rows. The étalon code and label are added
                    // next, then the dossier's intervals are merged in using the current dossier
                    // id.
                    System.Collections.Generic.List<IntervalleCompteUI> listeIntervalleUI = IntervalleDeCpteUIRules.ConvertirICVersICUI(resultatEtalon.Value);
                   
                    BusinessResult<System.Collections.Generic.List<DossierEtalon>> resultatDossierEtalon = this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerListeDossierEtalon();
                    CheckBusinessResult(resultatDossierEtalon);
                    if(resultatDossierEtalon.IsSuccess)
                    {
                        listeIntervalleUI = IntervalleDeCpteUIRules.AjouterCodeLibelleEtalon(listeIntervalleUI, resultatDossierEtalon.Value);
                        listeIntervalleUI = IntervalleDeCpteUIRules.AjouterDossierICVersICUI(resultatDossier.Value, listeIntervalleUI, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
                        // The list is filled only when all three loads succeed; any single failure
                        // leaves it empty.
                        this.CurrentEntity.ListeIntervalleDeCpt.AddRange(listeIntervalleUI);
                    }
                }

            }
        }

        /// <summary>
        /// Charger les intervalles de l'étalon du dossier
        /// </summary>
        public void ChargerIntervallesEtalonsDuDossier()
        {
            // Does not clear the list first and passes the existing list with a null dossier id,
            // so calling it twice adds the rows twice.
            BusinessResult<System.Collections.Generic.List<IntervalleCompte>> resultatEtalon = ServiceProviderHelper<IIntervalleService>.Instance.ChargerListeIntervCptEtalon(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            CheckBusinessResult(resultatEtalon);
            if (resultatEtalon.IsSuccess)
            {
                System.Collections.Generic.List<IntervalleCompteUI> listeIntervalleUI = IntervalleDeCpteUIRules.AjouterDossierICVersICUI(resultatEtalon.Value, this.CurrentEntity.ListeIntervalleDeCpt, null);
                
                BusinessResult<System.Collections.Generic.List<DossierEtalon>> resultatDossierEtalon = this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerListeDossierEtalon();
                CheckBusinessResult(resultatDossierEtalon);
                if(resultatDossierEtalon.IsSuccess)
                {
                    listeIntervalleUI = IntervalleDeCpteUIRules.AjouterCodeLibelleDossier(listeIntervalleUI, resultatDossierEtalon.Value);
                    this.CurrentEntity.ListeIntervalleDeCpt.AddRange(listeIntervalleUI);
                }
            }
        }

        /// <summary>
        /// Charger les intervalles du dossier standard.
        /// </summary>
        public void ChargerDossierEtalonStandard()
        {
            // Does not clear the list itself. The refresh handler clears it first, and
            // OnInitialized relies on the new entity it has just created.
            BusinessResult<System.Collections.Generic.List<IntervalleCompte>> resultatDossier = ServiceProviderHelper<IIntervalleService>.Instance.ChargerListeIntervCptDossier(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            CheckBusinessResult(resultatDossier);
            if (resultatDossier.IsSuccess)
            {
                System.Collections.Generic.List<IntervalleCompteUI> intervalleUI = IntervalleDeCpteUIRules.ConvertirICVersICUI(resultatDossier.Value);
                this.CurrentEntity.ListeIntervalleDeCpt.AddRange(intervalleUI);
            }
        }

        private bool SauvegardeIntervalleSiModification()
        {
            // Prompts only when the module is editing and the selected row's dossier adapter is
            // editing; in every other case it returns true and navigation goes on.
            if (CurrentItem != null &&
                CurrentItem.ListeIntervalleDeCpt != null &&
                CurrentItem.ListeIntervalleDeCpt.CurrentItem != null &&
                CurrentItem.ListeIntervalleDeCpt.CurrentItem.Dossier != null &&
                CurrentItem.ListeIntervalleDeCpt.CurrentItem.Dossier.IsEditing &&
                this.EditState == EditState.Editing)
            {
                // Yes saves and returns the save result. No cancels the edits and falls through to
                // return true. Any other answer returns false to block the change.
                MessageBoxResult resultat = Lanlavik.Windows.DialogBox.ShowApplyUpdates();
                if (resultat == MessageBoxResult.Yes)
                {
                    var result = this.Manager.SaveExecutedDefault(this);
                    return result;
                }
                else if (resultat == MessageBoxResult.No)
                {
                    this.Manager.CancelExecutedDefault(this);
                }
                else
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Savoir si le dossierId courant est un étalon.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_RefreshExecuted(object sender, Windows.Data.ExecutedEventArgs e)
        {
            // The helper's return value is ignored, so the reload below runs whatever the user
            // answers.
            this.SauvegardeIntervalleSiModification();
            BusinessResult<System.Collections.Generic.List<DossierEtalon>> resultatChargementEtalon = this.InstanceFor<DossierEtalonDataProvider>(DossierEtalonDataProvider.Description).ChargerListeDossierEtalon();
            CheckBusinessResult(resultatChargementEtalon);
            // Success reflects only the étalon list load, not the interval loads that follow.
            e.Success = resultatChargementEtalon.IsSuccess;
            if (resultatChargementEtalon.IsSuccess)
            {
                DossierEtalon dossierEtalon = resultatChargementEtalon.Value.Where(etalon => etalon.Id.IsEqual(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId)).FirstOrDefault();
                // Unlike OnInitialized, this branch does not check linked dossiers: every standard
                // étalon reloads only its own intervals here.
                if (dossierEtalon != null && dossierEtalon.PerimetreDossier == Lanlavik.CFGIP.Common.TypePerimetre.Standard)
                {
                    CurrentEntity.ListeIntervalleDeCpt.Clear();
                    ChargerDossierEtalonStandard();
                }
                else
                {
                    ChargerIntervallesDossierEtEtalon();
                }
            }
        }

        private void Manager_SaveExecuted(object sender, Windows.Data.ExecutedEventArgs e)
        {
            BusinessResult resultat;
            // Updates when the selected row's dossier has at least one interval, or when it is a
            // standard étalon whose code is in ListeIntevallePouvantEtreVide. For example, a
            // non-standard dossier with an empty list goes to deletion, while a standard étalon
            // with an empty list and an allowed code is saved empty.
            if (((EditableAdapterBase<IntervalleCompteDetailUI>)CurrentItem.ListeIntervalleDeCpt.CurrentItem.Dossier).Entity.ListeIntervalle.HasElement() ||
                (CurrentItem.EstEtalonStandard && !((EditableAdapterBase<IntervalleCompteDetailUI>)CurrentItem.ListeIntervalleDeCpt.CurrentItem.Dossier).Entity.ListeIntervalle.HasElement()
                && IntervalleRules.ListeIntevallePouvantEtreVide.Exists(x => x == CurrentItem.ListeIntervalleDeCpt.CurrentItem.Code)))
            {
                // The row entity is converted to the service shape before the update.
                resultat = ServiceProviderHelper<IIntervalleService>.Instance.ModifierIntervalleCompte(IntervalleDeCpteUIRules.ConvertirICDepuisICUIDossier(CurrentItem.ListeIntervalleDeCpt.CurrentItem.Entity));
                e.Success = CheckBusinessResult(resultat);
                
            }
            else if (!(CurrentItem.EstEtalonStandard) || 
                (CurrentItem.EstEtalonStandard && !(IntervalleRules.ListeIntevallePouvantEtreVide.Exists(x =>x == CurrentItem.ListeIntervalleDeCpt.CurrentItem.Code)))){
                // Removes the dossier's intervals for this code; Code.Value needs the selected
                // row's Code to be set.
                resultat = ServiceProviderHelper<IIntervalleService>.Instance.EffacerIntervalleCompte(CurrentItem.ListeIntervalleDeCpt.CurrentItem.Dossier.DossierId, CurrentItem.ListeIntervalleDeCpt.CurrentItem.Code.Value);
                e.Success = CheckBusinessResult(resultat);
            }
            // Runs after either branch, including a failed one, so other users of the provider
            // reload fresh data.
            InstanceFor<IntervalleDataProviderApplicationDossier>(IntervalleDataProviderApplicationDossier.Description).InvaliderElements();
        }

        #endregion Methods (7)
        /// <summary>
        /// Retourne l'exercice courant du dossier.
        /// </summary>
        /// <returns></returns>
        public Guid ExerciceId()
        {
            // Reads the default exercise from the current-dossier context as part of the
            // IIntervalleManager contract.
            return this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdentifiantExerciceParDefaut;
        }

        
        /// <summary>
        /// Retourne le dossier courant.
        /// </summary>
        /// <returns></returns>
        public Guid DossierId()
        {
            // Resolves the context through GetContext(this), whereas the loaders above use
            // DefaultContext.
            return UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
        }

    }
}
