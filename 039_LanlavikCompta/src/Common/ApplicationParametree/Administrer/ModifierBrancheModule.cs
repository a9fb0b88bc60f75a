/*
 * Drives a modal edit of one branch's dated versions. Initialiser loads the branch from the
 * administration service using the caller's ids and the active perimeter, then sets
 * DateDebutPeriodeApplicationSource to a version's start date; each change of that date moves the
 * current entry of the version list. The period lookup receives the branch's dates and
 * OuvrirFenetreDateAppli, which saves and then opens the period administration dialog; that
 * dialog's return action reloads the branch. Saving sends only the modified versions to the
 * service, reports the outcome and a display name through the caller's ActionRetour, and on
 * success sends a parameter-change notification. Initialiser must run with parameters before
 * saving or opening the dialog, because both read _contexteUtilisation.
 */
using System;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Works on a single ParamBranche item whose ListeParamCaracteristiqueBranche holds the
    /// branch's dated versions; DateDebutPeriodeApplicationSource drives which of them is current.
    /// </summary>
    public class ModifierBrancheModule : UIItemModule<ParamBranche, ParamBrancheView>
    {
        #region Variables locales

        /// <summary>
        /// Created on the first read of NotificationManager and then reused by every later save of
        /// this module instance.
        /// </summary>
        Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.NotificationManager _notificationManager;

        /// <summary>Variable locale afin de stocker les paramètres du contexte d'utilisation
        /// du modale de modification d'une époque d'une branche.</summary>
        private ParamModifierBrancheForm _contexteUtilisation;
        #endregion

        #region Constructeur

        /// <summary>Initialise une nouvelle instance de la classe <see cref="ModifierBrancheModule"/>.</summary>
        public ModifierBrancheModule()
        {
            // Save requests from the manager are routed to Manager_SaveExecuted, which makes the
            // actual service call through Enregistrer.
            Manager.SaveExecuted += Manager_SaveExecuted;
            // Each new start date moves the version list to the matching version.
            DateDebutPeriodeApplicationSourceProperty.Changed += DateDebutPeriodeApplicationSourceProperty_Changed;
            // When the period lookup bound to DateDebutPeriodeApplicationSourceProperty
            // initializes, PeriodeLookupModule_Initialize fills it with this branch's dates and
            // the dialog-opening callback.
            UIPeriodeApplicationLookupModule.LookupEvents[DateDebutPeriodeApplicationSourceProperty].Initialize += PeriodeLookupModule_Initialize;
        }
        #endregion

        #region Propriétés HF

        #region Propriétés d'entrée

        #region Lookup

        #region Période d’application

        /// <summary>Descripteur de propriété de la date de début de période d’application de la source.</summary>
        public static readonly ViewBase<ItemOfEntity<ParamBranche>>.ViewValueProperty<ModifierBrancheModule, DateTime> DateDebutPeriodeApplicationSourceProperty = new ViewValueProperty<ModifierBrancheModule, DateTime>("DateDebutPeriodeApplicationSource");

        /// <summary>Obtient ou définit la date de début de période d’application de la source.</summary>
        public DateTime DateDebutPeriodeApplicationSource
        {
            get
            {
                return GetValue(DateDebutPeriodeApplicationSourceProperty);
            }
            set
            {
                SetValue(DateDebutPeriodeApplicationSourceProperty, value);
            }
        }
        #endregion
        #endregion

        #region Libellé
        /// <summary>
        /// Obtient une valeur indiquant la volonté à afficher le "nom d'origine" de la branche ( via la notion )
        /// </summary>
        /// <value><see langword="true" /> fait voir le nom d'origine; sinon, <see langword="false" />.</value>
        public bool EstNomOrigineAffiche
        {
            get
            {
                // True only when an item is loaded and it was created under a perimeter other than
                // the active one; with no item loaded it returns false rather than failing.
                return CurrentItem != null
                       && !CurrentItem.PerimetreIdCreation.IsEqual(
                            ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            }
        }

        /// <summary>
        /// Obtient un droit d affichage pour le label DOM du tooltip.
        /// </summary>
        public bool DroitAffichageInfoDOM
        {
            get
            {
                // Depends on the active perimeter, not on the branch: any active perimeter whose
                // type VuePerimetresRules does not treat as standard grants the right.
                return !VuePerimetresRules.EstPerimetreStandard(ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre);
            }
        }
        #endregion
        #endregion
        #endregion

        #region Propriétés évènementielles
        
        /// <summary>
        /// Méthode executé lors du changement de la propriété DateDebutPeriodeApplicationSource
        /// </summary>
        private void DateDebutPeriodeApplicationSourceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ItemOfEntity<ParamBranche>, ModifierBrancheModule, DateTime> e)
        {
            // A missing or empty version list leaves the selection as it was.
            if (CurrentItem != null && CurrentItem.ListeParamCaracteristiqueBranche != null && CurrentItem.ListeParamCaracteristiqueBranche.Count > 0)
            {
                // Looks for the version starting exactly at the new date; with versions starting
                // at A and B, a new value of B selects the B version.
                ParamCaracteristiqueBrancheView caracBranche = CurrentItem.ListeParamCaracteristiqueBranche.FirstOrDefault(d => d.DateDebutApplication.IsEqualTo(e.CurrentValue));
                if (caracBranche == null)
                {
                    // A date that matches no version, such as one between two starts, falls back
                    // to the version WhereMax picks on DateDebutApplication, so a current entry is
                    // still set.
                    caracBranche = CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(d => d.DateDebutApplication);

                }
                CurrentItem.ListeParamCaracteristiqueBranche.MoveCurrentTo(caracBranche);
            }
        }

        /// <summary>
        /// Méthode déclenchée lors de l'init du lookup
        /// </summary>
        private void PeriodeLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
        {
            // Defaults used when no item or no version is loaded: an empty date list and the Neant
            // type.
            IEnumerable<IDateApplication> listeDateApp = new List<IDateApplication>();
            ParamBranche branch = null;
            EnumTypeDateApplication typeDateApp = EnumTypeDateApplication.Neant;
            if (CurrentItem != null)
            {
                // Reads UpdatingEntity of the current item, so the lookup sees the dates and date
                // type held on that entity.
                branch = CurrentItem.UpdatingEntity;
                if (branch != null && branch.ListeParamCaracteristiqueBranche.Count > 0)
                {
                    typeDateApp = branch.TypeDateApplication;

                    // Each version is passed as IDateApplication; the LINQ Select is lazy, so the
                    // branch's list is enumerated when the lookup reads it, not here.
                    listeDateApp = branch.ListeParamCaracteristiqueBranche.Select(d => d as IDateApplication);
                }

            }
            // Neant, whether from the defaults or stored on the branch, is replaced by
            // DateApplicationBranche, so the lookup always receives a concrete date type.
            if (typeDateApp == EnumTypeDateApplication.Neant)
            {
                e.Params.TypeDateApplication = EnumTypeDateApplication.DateApplicationBranche;
            }
            else
            {
                e.Params.TypeDateApplication = typeDateApp;
            }
            e.Params.ListeDateApplication = listeDateApp;

            // The lookup calls OuvrirFenetreDateAppli to open the period administration dialog.
            e.Params.MehtodeExecutee = OuvrirFenetreDateAppli;

        }

        /// <summary>
        /// Méthode executé lors du ManagerSave
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // The save outcome goes back to the manager through e.Success.
            e.Success = this.Enregistrer();

            if (e.Success)
            {
                // Only a successful save queues a ModificationParametrage message and sends it; a
                // failed save sends nothing.
                this.NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                this.NotificationManager.EnvoyerMessages();
            }
            
        }

        #endregion
        #region Méthodes

        /// <summary>
        /// Initialise le formulaire avec les paramètres passé par l'appelant.
        /// </summary>
        /// <param name="parametres">Paramètre du contexte de modification d'une branche.</param>
        public void Initialiser(ParamModifierBrancheForm parametres)
        {
            // A null parameter leaves the module unchanged, including any context stored by an
            // earlier call.
            if (parametres != null)
            {
                // Stored before the service call because OuvrirFenetreDateAppli, RechargerBranche
                // and Enregistrer later read the tree, version and return callback from it.
                _contexteUtilisation = parametres;
                // Métier
                BusinessResult<ParamBranche> result = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(parametres.ArbreId, parametres.BrancheId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, true, true, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                // A failed result keeps the previous entity and source date.
                if (CheckBusinessResult(result))
                {

                    CurrentEntity = result.Value;

                    if (CurrentItem != null)
                    {
                        // After loading, the source date is set to the start of the version
                        // WhereMax picks, which through
                        // DateDebutPeriodeApplicationSourceProperty_Changed also makes that
                        // version current; a version without a start date leaves the date
                        // unchanged.
                        ParamCaracteristiqueBrancheView currentCaracBranche = CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(d => d.DateDebutApplication);
                        if (currentCaracBranche != null)
                        {
                            if (currentCaracBranche.DateDebutApplication.HasValue)
                            {
                                DateDebutPeriodeApplicationSource = currentCaracBranche.DateDebutApplication.Value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'ouvrir la fenètre d'administration des époques
        /// </summary>
        private void OuvrirFenetreDateAppli()
        {
            // Pending edits are saved first through the same save path as Manager_SaveExecuted; if
            // that save fails, the dialog is not opened.
            if (Manager.SaveExecutedDefault(this))
            {
                // The dialog gets the branch entity being edited, the caller's tree and version
                // ids, and RechargerBranche as the action it calls on return.
                var modal = new ParamAdministrerPeriodeBrancheForm
                {
                    ActionRetour = RechargerBranche,
                    EstModeConsultation = false,
                    BrancheId = CurrentItem.Id,
                    ArbreId = _contexteUtilisation.ArbreId,
                    VersionId = _contexteUtilisation.VersionId,
                    ParamBranche = CurrentItem.UpdatingEntity
                };

                UIFormProxy<AdministrerPeriodeFormProxy>.Instance.ShowDialog(modal);
            }
        }

        /// <summary>
        /// Reloads the branch after the period dialog and restores a start date: a returned date X
        /// reselects the version starting at X, while no date keeps the date shown before the
        /// reload.
        /// </summary>
        private void RechargerBranche(DateTime? date)
        {
            // The current date has to be captured before Initialiser runs, because Initialiser
            // resets it from the reloaded versions.
            if (!date.HasValue)
            {
                date = DateDebutPeriodeApplicationSource;
            }

            this.Initialiser(_contexteUtilisation);

            // Setting the date after the reload moves the version list again, overriding the
            // selection Initialiser made.
            DateDebutPeriodeApplicationSource = date.Value;
        }

        #region Ressources


        /// <summary>
        /// Méthode permettant d'enregistrer les modifications
        /// </summary>
        /// <returns>True si ok enregistré</returns>
        private bool Enregistrer()
        {
            BusinessResult result;
            bool operationReussie = false;
            string nom = string.Empty;

            // Only the versions modified in the view are collected; they are the list sent to the
            // service below.
            IList<ParamCaracteristiqueBranche> caracFiltreModif = ParamBrancheView.ListeParamCaracteristiqueBrancheProperty.GetModifiedItems(CurrentItem.ListeParamCaracteristiqueBranche);
            // WhereMax throws on an empty list: with no edited version there is no latest one.
            ParamCaracteristiqueBranche caracBrancheModif = caracFiltreModif != null && caracFiltreModif.Count > 0 ? caracFiltreModif.WhereMax(p => p.DateDebutApplication) : null;
            // A display name is produced only when the modified version WhereMax picks has the
            // same start date as the one it picks among all versions; editing any other version
            // yields an empty name.
            if (CurrentItem != null
                && CurrentItem.ListeParamCaracteristiqueBranche != null
                && caracFiltreModif != null
                && caracBrancheModif != null
                && CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(p => p.DateDebutApplication).DateDebutApplication.IsEqualTo(caracBrancheModif.DateDebutApplication))
            {
                // The DOM title is used when present and non-empty; otherwise the standard title
                // is taken.
                nom = caracBrancheModif.BrancheNomAfficheDom != null && !string.IsNullOrEmpty(caracBrancheModif.BrancheNomAfficheDom.Titre)
                                  ? caracBrancheModif.BrancheNomAfficheDom.Titre
                                  : caracBrancheModif.BrancheNomAfficheStd.Titre;
            }
            // Called whether or not a name was found, with the authorized perimeters and the
            // active perimeter from the shared context.
            result =
                ServiceProviderHelper<IArbreAdministrationService>.Instance.ModifierNomBranche(
                    caracFiltreModif,
                    ApplicationParametreeUIContext.DefaultContext.ListePerimetreAutorise,
                    ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            operationReussie = CheckBusinessResult(result);

            // The caller is told the outcome after the service call; on failure the name is forced
            // to empty, while a successful save of the latest version returns its title.
            _contexteUtilisation.ActionRetour(operationReussie, operationReussie ? nom : string.Empty);
                        

            return operationReussie;
        }

        #endregion
        #endregion
        #region Commandes

        #region ValiderCommande

        /// <summary>Implémentation de la propriété <c>ValiderCommand</c>.</summary>
        public static readonly ViewBase<ItemOfEntity<ParamBranche>>.ViewCommandProperty<ModifierBrancheModule> ValiderCommandProperty =
            new ViewCommandProperty<ModifierBrancheModule>("ValiderCommand", ValiderCommandProperty_Execute);

        /// <summary>Obtient la commande de la validation du formulaire.</summary>
        public ViewCommand ValiderCommand
        {
            get
            {
                return GetValue(ValiderCommandProperty);
            }
        }

        /// <summary>Défini la méthode de gestion de l'exécution de la commande.</summary>
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ModifierBrancheModule> e)
        {
            //Enregistrement auto dans le formulaire
            //on ferme le modal
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                // Sets DialogResult to OK only when the default save succeeds; otherwise the
                // form's result is left untouched.
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }

        #endregion

        #region AnnulerCommande
        /// <summary>Implémentation de la propriété <c>AnnulerCommande</c>.</summary>
        public static readonly ViewBase<ItemOfEntity<ParamBranche>>.ViewCommandProperty<ModifierBrancheModule>
            AnnulerCommandProperty = new ViewCommandProperty<ModifierBrancheModule>(
                "AnnulerCommand", AnnulerCommandProperty_Execute);


        /// <summary>
        /// Obtient la commande d'annulation du formulaire
        /// </summary>
        public ViewCommand AnnulerCommand
        {
            get { return GetValue(AnnulerCommandProperty); }
        }

        /// <summary>
        /// Méthode du bouton d'annulation
        /// </summary>
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ModifierBrancheModule> e)
        {
            
            // Sets Cancel without calling any save, so pending edits are not sent.
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
           
        }
        #endregion

        #endregion
        /// <summary>
        /// Obtient le gestionnaire de notification
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.NotificationManager NotificationManager
        {
            get
            {
                if (this._notificationManager == null)
                {
                    this._notificationManager = new Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.NotificationManager();
                }
                return this._notificationManager;
            }
        }
    }
}
