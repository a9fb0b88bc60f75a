using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Le module permettant de gérer les arbres de saisie
    /// </summary>
    public class DevelopperApplicationModule : UIListModule<ParamBranche, ParamBrancheView>
    {
        #region accesseurs
        /// <summary>
        /// Accès au service rules 'Vue Perimetre'
        /// </summary>
        private static readonly IObjectProvider _objectProvider = new ObjectContext();
        #endregion

        #region variables

        /// <summary>
        /// Indicateur de rafraichissement de la liste des arbres selectionnés
        /// </summary>
        private bool _rafraichissementArbreSelectionneeEnCours = false;

        /// <summary>
        /// Indicateur d'application de la sélection du menu et de l'arbre en cours
        /// </summary>
        private bool _selectionMenuEtArbreEncours;

        /// <summary>
        /// Le gestionnaire de notifications
        /// </summary>
        private NotificationManager _notificationManager;

        #endregion

        #region descripteurs

        /// <summary>
        /// Descripteur de la commande AideDevelopperApplicationCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> AideDevelopperApplicationCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("AideDevelopperApplicationCommand", AideDevelopperApplicationCommandProperty_Execute);

        /// <summary>
        /// Descripteur de la commande DupliquerBrancheCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> DupliquerBrancheCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("DupliquerBrancheCommand", DupliquerBrancheCommandProperty_Execute);

        /// <summary>
        /// Descripteur de la commande AfficherModifierMenuCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> AfficherModifierMenuCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("AfficherModifierMenuCommand", AfficherModifierMenuCommandProperty_Execute);

        /// <summary>
        /// Descripteur de la commande ModifierEcranTravailCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> ModifierEcranTravailCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("ModifierEcranTravailCommand", ModifierEcranTravailCommandProperty_Execute, ModifierEcranTravailCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// Descripteur de la commande VisualiserEcranCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> VisualiserEcranCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("VisualiserEcranCommand", VisualiserEcranCommandProperty_Execute);

        /// <summary>
        /// Descripteur de la commande RenommerBrancheUtiliseeDansPlusieursArbresCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> RenommerBrancheUtiliseeDansPlusieursArbresCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("RenommerBrancheUtiliseeDansPlusieursArbresCommand", RenommerBrancheUtiliseeDansPlusieursArbresCommandProperty_Execute);

        /// <summary>
        /// Descripteur de la commande ModifierAttachementEcranPourPlusieursArbresCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> ModifierAttachementEcranPourPlusieursArbresCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("ModifierAttachementEcranPourPlusieursArbresCommand", ModifierAttachementEcranPourPlusieursArbresCommandProperty_Execute, ModifierAttachementEcranPourPlusieursArbresCommandProperty_CanExecute, CanExecuteTrigger.Explicit);

        /// <summary>
        /// Descripteur de la commande VersionCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> VersionCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("VersionCommand", VersionCommandProperty_Execute);

        /// <summary>
        /// Descripteur de la commande DeplacerBrancheCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> DeplacerBrancheCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("DeplacerBrancheCommand", DeplacerBrancheCommandProperty_Execute, DeplacerBrancheCommandProperty_CanExecute);

        /// <summary>
        /// Descripteur de la commande RaffraichirConditionPertinenceCommand
        /// </summary>
        public static readonly ViewCommandProperty<DevelopperApplicationModule> RaffraichirConditionPertinenceCommandProperty =
            new ViewCommandProperty<DevelopperApplicationModule>("RaffraichirConditionPertinenceCommand", RaffraichirConditionPertinenceCommandProperty_Execute, RaffraichirConditionPertinenceCommandProperty_CanExecute);

        /// <summary>
        /// Descripteur de la propriété MenuIdEnCours
        /// </summary>
        public static readonly ViewValueProperty<DevelopperApplicationModule, Guid?> MenuIdEnCoursProperty =
            new ViewValueProperty<DevelopperApplicationModule, Guid?>("MenuIdEnCours");

        /// <summary>
        /// Descripteur de la propriété ArbreIdEnCours
        /// </summary>
        public static readonly ViewValueProperty<DevelopperApplicationModule, Guid?> ArbreIdEnCoursProperty =
            new ViewValueProperty<DevelopperApplicationModule, Guid?>("ArbreIdEnCours");

        /// <summary>
        /// Descripteur de la propriété PerimetreArbreIdEnCours
        /// </summary>
        public static readonly ViewValueProperty<DevelopperApplicationModule, Guid?> PerimetreArbreIdEnCoursProperty =
            new ViewValueProperty<DevelopperApplicationModule, Guid?>("PerimetreArbreIdEnCours");

        /// <summary>
        /// Descripteur de la propriété EstMenuSelectionne
        /// </summary>
        public static readonly ViewValueProperty<DevelopperApplicationModule, RightType> EstMenuSelectionneProperty =
            new ViewValueProperty<DevelopperApplicationModule, RightType>("EstMenuSelectionne");

        /// <summary>
        /// Descripteur de la propriété EstArbreSelectionne
        /// </summary>
        public static readonly ViewValueProperty<DevelopperApplicationModule, RightType> EstArbreSelectionneProperty =
            new ViewValueProperty<DevelopperApplicationModule, RightType>("EstArbreSelectionne");

        /// <summary>
        /// Descripteur de la propriété DateDebutPeriodeApplicationSource
        /// </summary>
        public static readonly ViewValueProperty<DevelopperApplicationModule, DateTime?> DateDebutPeriodeApplicationSourceProperty =
            new ViewValueProperty<DevelopperApplicationModule, DateTime?>("DateDebutPeriodeApplicationSource");

        /// <summary>
        /// Descripteur de la propriété FiltreBrancheUtilisee
        /// </summary>
        public static readonly ViewValueProperty<DevelopperApplicationModule, bool> FiltreBrancheUtiliseeProperty =
            new ViewValueProperty<DevelopperApplicationModule, bool>("FiltreBrancheUtilisee");

        #endregion

        #region cstor

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static DevelopperApplicationModule()
        {
            // The branch name fields are capped at 80 characters for both the origin perimeter and
            // the active perimeter.
            ParamCaracteristiqueBrancheView.NomPourPerimetreOrigineProperty.MaxLength = 80;
            ParamCaracteristiqueBrancheView.NomModifiablePourPerimetreEnCoursProperty.MaxLength = 80;
            // Lets the tree lookup be cleared to null, which ArbreIdEnCoursProperty_Changed treats
            // as "no tree".
            ArbreIdEnCoursProperty.IsNullable = true;
        }

        /// <summary>
        /// Constructeur par defaut
        /// </summary>
        public DevelopperApplicationModule() :
            base(UIListModuleOptions.ItemSaveMode)
        {
            // The handlers are attached to static descriptors, so every instance of this module
            // subscribes again on the same shared events.
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            Manager.SaveExecuted += Manager_SaveExecuted;
            MenuIdEnCoursProperty.Changed += MenuIdEnCoursProperty_Changed;
            ArbreIdEnCoursProperty.Changed += ArbreIdEnCoursProperty_Changed;
            ArbreIdEnCoursProperty.Changing += ArbreIdEnCoursProperty_Changing;
            DateDebutPeriodeApplicationSourceProperty.Changed += DateDebutPeriodeApplicationSourceProperty_Changed;
            FiltreBrancheUtiliseeProperty.Changed += FiltreBrancheUtiliseeProperty_Changed;
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            CurrentItemsProperty.CancelRequestMessage += CurrentItemsProperty_CancelRequestMessage;
            ParamBrancheView.EstBrancheUtiliseeProperty.Changing += EstBrancheUtiliseeProperty_Changing;
            ParamBrancheView.EstBrancheUtiliseeProperty.Changed += EstBrancheUtiliseeProperty_Changed;
            ParamCaracteristiqueBrancheView.NomModifiablePourPerimetreEnCoursProperty.Changed += NomModifiablePourPerimetreEnCoursProperty_Changed;
            ParamCaracteristiqueBrancheView.EcranComplementaireModeOuvertureProperty.Changed += EcranComplementaireModeOuvertureProperty_Changed;
            ParamCaracteristiqueBrancheView.EcranIdProperty.Changed += EcranIdProperty_Changed;
            ParamCaracteristiqueBrancheView.EcranIdProperty.Changing += EcranIdProperty_Changing;
            ParamArbreLookupModule.LookupEvents[ArbreIdEnCoursProperty].Initialize += ParamArbreLookupModule_Initialize;
            ParamEcranLookupModule.LookupEvents[ParamCaracteristiqueBrancheView.EcranIdProperty].Initialize += ParamEcranLookupModule_Initialize;
            ParamEcranLookupModule.LookupEvents[ParamCaracteristiqueBrancheView.EcranComplementaireIdProperty].Initialize += ParamEcranLookupModulePourEcranComplementaire_Initialize;
            UIPeriodeApplicationLookupModule.LookupEvents[DateDebutPeriodeApplicationSourceProperty].Initialize += PeriodeLookupModule_Initialize;
        }
        #endregion

        #region Redefinition de methode

        /// <summary>
        /// Methode a re definir pour pouvoir executer du code juste après l'initialisation de la vue
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            InstanceFor<UINotifier<MenuModifieEventArgs>>(NotifierAdministrerArbreDescription.MenuModifieNotifierDescription).Notified += MenuModifie_Notified;
            InstanceFor<UINotifier<SelectionIdChangedEventArgs>>(NotifierAdministrerArbreDescription.ArbreAjouteNotifierDescription).Notified += ArbreAjoute_Notified;
            InstanceFor<UINotifier<ModificationObjetLieEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid>>>(NotifierDescriptions<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid>.ModificationObjetLieParLookupNotifierDescription)
                .Notified += ChangementPoprieteDepuisAutreModule_Notified;
            InstanceFor<UINotifier<ModificationObjetLieEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?>>>(NotifierDescriptions<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?>.ModificationObjetLieParLookupNotifierDescription)
                .Notified += ChangementGuidNullableDepuisAutreModule_Notified;

            // The starting rights are set here before the data loads. EstArbreSelectionne is only
            // ReadAccess until a tree change sets it to FullAccess, and the Append and Refresh
            // commands need FullAccess.
            EstMenuSelectionne = MenuIdEnCours.IsNullOrEmpty() ? RightType.Hidden : RightType.Update;

            EstArbreSelectionne = (EstMenuSelectionne == RightType.Update && ArbreIdEnCours.HasValue) ? RightType.ReadOnly : RightType.Hidden;

            // The default load raises LoadExecuted, which starts the screen preload and restores
            // the last menu and tree.
            Manager.LoadExecutedDefault(this);
        }

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // Prechargement des paramEcran
            InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).DemarrerPrechargementParamEcran(null, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            // This runs after the load, so restoring the tree triggers ChargerListeBranche against
            // loaded data.
            AppliquerSelectionMenuEtArbre();
        }

        /// <summary>
        /// Méthode à redéfinir pour la méthode apperçu de changement de commande
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres d'un évennement de type ApperçuCommandeEventArgs.</param>
        private void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                // On ne peut pas ajouter la première branche si :
                // le droit d'accès au menu est inféroeurr à 'Lecture'
                // ou l'arbre n'a pas été sélectionné
                e.CanExecute = EstArbreSelectionne == RightType.Update && CurrentItems != null && (CurrentItems.Count == 0 || CurrentItems.CurrentItem != null);
            }
            else if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // Peut supprimer si bien selectionnée
                e.CanExecute = CurrentItems != null && CurrentItems.CurrentItem != null;
            }
            else if (e.Command.Equals(UIModuleManager.RefreshCommand))
            {
                // On ne peut pas rechargée l'arbre si :
                // le droit d'accès au menu est inféroeurr à 'Lecture'
                // ou l'arbre n'a pas été sélectionné
                e.CanExecute = EstArbreSelectionne == RightType.Update && CurrentItems != null && (CurrentItems.Count == 0 || CurrentItems.CurrentItem != null);
            }
        }

        /// <summary>
        /// Méthode à redéfinir pour la méthode apperçu de la commande
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres d'un évennement de type ApperçuCommandEvantExcecuteEventArgs.</param>
        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                // on enregistre les changements avant d'exécuter la méthode d'ajout
                if (Manager.SaveExecutedDefault(this))
                {
                    AjouterBranche();
                }
                
                // on bloque l'exécution de la commande afin de ne pas en faire d'autres traîtements
                e.CanExecute = false;
            }
            else if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // The service deletes the branch and the local list is updated by hand. Letting
                // the default delete run would delete twice.
                SupprimerBranche();
                // on bloque l'exécution de la commande afin de ne pas en faire d'autres traîtements
                e.CanExecute = false;
            }
            else if (e.Command.Equals(UIModuleManager.RefreshCommand) && ArbreIdEnCours.HasValue)
            {
                // Reloads from the service, which drops any unsaved edits in the list.
                ChargerListeBranche(ArbreIdEnCours.Value);
            }
            else if (e.Command.Equals(UIModuleManager.CancelCommand))
            {
                // on bloque l'exécution de la commande afin de ne pas en faire d'autres traîtements
                e.CanExecute = false;

                // demande de confirmation à l'utilisateur avant d'annuler ses modifications
                if (DialogBox.ShowCancelingWarning() == MessageBoxResult.Yes)
                {
                    // on annule ses modifications
                    e.Module.Manager.CancelExecutedDefault(e.Module);
                    // on recharge la vue
                    CurrentItems.Refresh();
                }
            }
        }

        /// <summary>
        /// Permet d'execute la commande save sur le module
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (ArbreIdEnCours.HasValue)
            {
                // A save without a selected tree leaves e.Success untouched. Other modules are
                // notified only after a successful save.
                e.Success = EnregistrerBranche(ArbreIdEnCours.Value);
                if (e.Success)
                {
                    EnvoiMessageNotification();
                }
            }
        }


        /// <summary>
		/// évenement de MenuIdEnCours
		/// </summary>
		/// <param name="sender">Evénement sender</param>
		/// <param name="e">Paramètres evenement</param>
		private void MenuIdEnCoursProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?> e)
        {
            EstMenuSelectionne = e.CurrentValue.IsNullOrEmpty() ? RightType.Hidden : RightType.Update;

            if (EstMenuSelectionne == RightType.Update)
            {
                // While the saved selection is being restored, the tree comes from preferences.
                // Picking a default tree here would overwrite it.
                if (!_selectionMenuEtArbreEncours)
                {
                    Wait.EnableWaitStatus();
                    try
                    {
                        SelectionnerArbreParDefaut(e.CurrentValue.Value);
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                }
            }
            else
            {
                // Clearing the menu also clears the tree, which through
                // ArbreIdEnCoursProperty_Changed empties the branch list.
                ArbreIdEnCours = null;
            }
            
        }

        /// <summary>
        /// évenement de ArbreIdEnCours
        /// </summary>
        /// <param name="sender">Evénement sender</param>
        /// <param name="e">Paramètres evenement</param>
        private void ArbreIdEnCoursProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?> e)
        {
            // A new tree picked in the lookup first saves pending edits, and a failed save cancels
            // the change so the current tree stays selected. Clearing the tree (null) never saves.
            if (!_rafraichissementArbreSelectionneeEnCours)
            {
                // si la propriété CurrentValue est renseignée alors cela veut dire que l'utilisateur a choisi un nouvel arbre à l'aide du lookup
                if (e.ProposedValue.HasValue)
                {
                    // on enregistre les modifications en cours
                    e.CancelValue = !Manager.SaveExecutedDefault(this);
                }
            }
        }

        /// <summary>
        /// évenement de ArbreIdEnCours
        /// </summary>
        /// <param name="sender">Evénement sender</param>
        /// <param name="e">Paramètres evenement</param>
        private void ArbreIdEnCoursProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?> e)
        {
            // Skipped while the tree is being checked again after a notification, to avoid
            // reloading branches and saving preferences.
            if (!_rafraichissementArbreSelectionneeEnCours)
            {
                Wait.EnableWaitStatus();
                try
                {
                    if (!e.CurrentValue.IsNullOrEmpty())
                    {
                        ChargerListeBranche(e.CurrentValue.Value);
                    }
                    else
                    {
                        // With no tree selected, the list is emptied and refreshed, and the move
                        // command's state and the period date are reset so nothing keeps pointing
                        // at the previous tree's branches.
                        CurrentEntities.LoadFrom(new List<ParamBranche>());
                        CurrentItems.Refresh();
                        DeplacerBrancheCommand.Refresh();
                        DateDebutPeriodeApplicationSource = null;

                    }
                    // Full access is granted only when a menu is selected and a tree value is
                    // present. Both are needed before branches can be appended or refreshed.
                    EstArbreSelectionne = ((EstMenuSelectionne == RightType.Update) && e.CurrentValue.HasValue) ? RightType.Update : RightType.Hidden;


                    // The perimeter is cleared first so that a failed fetch below never leaves the
                    // previous tree's perimeter behind, since SupprimerBranche relies on it.
                    PerimetreArbreIdEnCours = null;
                    
                    if (ArbreIdEnCours.HasValue)
                    {
                        BusinessResult<ParamArbreSimplifie> businessResultArbre = InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription)
                            .ObtenirArbre(ArbreIdEnCours.Value, null);

                        if (CheckBusinessResult(businessResultArbre) && businessResultArbre.Value != null)
                        {
                            PerimetreArbreIdEnCours = businessResultArbre.Value.PerimetreId;
                        }
                    }
                    

                    // Saved only after PerimetreArbreIdEnCours is settled, so the stored
                    // preferences hold a matching tree and perimeter.
                    SauvegarderSelectionMenuEtArbre();
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
                
            }

        }

        /// <summary>
        /// Méthode appelée lorsque le currentItem du module dans cette vue change
        /// </summary>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<ParamBrancheView> e)
        {
            DateDebutPeriodeApplicationSource = null;
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null)
            {
                // The latest period by start date is selected by default.
                ParamCaracteristiqueBrancheView paramCaracteristiqueBrancheViewCourante = CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(d => d.DateDebutApplication);

                if (paramCaracteristiqueBrancheViewCourante != null)
                {
                    DateDebutPeriodeApplicationSource = paramCaracteristiqueBrancheViewCourante.DateDebutApplication;
                }
            }
        }

        /// <summary>
        /// évenement de CurrentDateApplication
        /// </summary>
        /// <param name="sender">Evénement sender</param>
        /// <param name="e">Paramètres evenement</param>
        private void DateDebutPeriodeApplicationSourceProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, DateTime?> e)
        {
            if (CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.Count > 0)
            {
                ParamCaracteristiqueBrancheView paramCaracteristiqueBrancheView = CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.FirstOrDefault(d => DateHelper.IsEqualTo(d.DateDebutApplication, e.CurrentValue));
                // If no period matches the requested date, this falls back to the latest one and
                // sets the property again, which re-enters this handler with a date that does
                // match.
                if (paramCaracteristiqueBrancheView == null)
                {
                    DateDebutPeriodeApplicationSource = CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(d => d.DateDebutApplication).DateDebutApplication;
                    // This assumes the list is sorted by start date, so the last item is the
                    // latest one.
                    CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.MoveCurrentToLast();
                }
                else
                {
                    CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.MoveCurrentTo(paramCaracteristiqueBrancheView);
                }

            }
        }
        
        /// <summary>
        /// Modification de la propriété FiltreBrancheUtilisee
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void FiltreBrancheUtiliseeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, bool> e)
        {
            // sauvegarde des branches avant d'appliquer le filtre
            if (CurrentItems.IsRecordable)
            {
                // Pending edits are saved before filtering so hidden branches are not left edited
                // but unsaved. The filter is still applied if the save fails.
                Manager.SaveExecutedDefault(this);
            }

            // When the flag is false every branch passes. When it is true, only branches whose
            // EstBrancheUtilisee is exactly true pass, so a null value is hidden.
            System.Windows.Data.CollectionViewSource.GetDefaultView(CurrentItems).Filter = (pb) =>
            {
                if (e.CurrentValue)
                {
                    return ((ParamBrancheView)pb).EstBrancheUtilisee == e.CurrentValue;
                }
                return true;
            };
        }
        #endregion

        #region methode évenementiel

        /// <summary>
        /// Méthode appelée lorsque la propriété EstBrancheUtilisee est en train de changer
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void EstBrancheUtiliseeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamBranche,ParamBrancheView,bool?> e)
        {
            // Vérification de cohérence de la propriété utilisé de la branche et de sa mère
            if (e.ProposedValue.GetValueOrDefault())
            {
                // A root branch has no parent and is always allowed to become used.
                if (!e.EntityView.BrancheParentId.IsNullOrEmpty())
                {
                    var branchePere = CurrentItems.FirstOrDefault(b => b.Id.IsEqual(e.EntityView.BrancheParentId));

                    // Only a parent that is loaded and explicitly false blocks the change. A null
                    // or missing parent lets it through.
                    if (branchePere != null && branchePere.EstBrancheUtilisee == false)
                    {
                        e.BusinessResult.AddError(
                            BusinessErrorKindsApplicationParametree.BrancheFilleUtiliseeEtBrancheMereNonUtilisee,
                            BusinessErrorResApplicationParametree.ParamBranche.BrancheFilleUtiliseeEtBrancheMereNonUtilisee);
                    }
                }
            }
        }


        /// <summary>
        /// Méthode appelée lorsque la propriété EstBrancheUtilisee a changé
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void EstBrancheUtiliseeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamBranche, ParamBrancheView, bool?> e)
        {
            // Passage à false d'EstBrancheUtilisee, de la branche, de ses filles
            if (e.CurrentValue == false)
            {
                // Setting each daughter to false re-enters this handler, so unchecking cascades
                // down to every level of descendants.
                var listeBrancheFille = CurrentItems.Where(b => b.BrancheParentId.IsEqual(e.EntityView.Id)).ToList();

                if (listeBrancheFille != null && listeBrancheFille.Count > 0)
                {
                    foreach (ParamBrancheView paramBrancheView in listeBrancheFille)
                    {
                        // Each daughter is put in edit state first so the change is recorded as a
                        // modification and saved.
                        paramBrancheView.CheckEditState();

                        paramBrancheView.EstBrancheUtilisee = e.CurrentValue;
                    }
                }
            }
        }


        /// <summary>
        /// Méthode appelée lorsqu'il faut confirmer la suppression d'une branche
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<ParamBrancheView> e)
        {
            // désactivation du message de supression en cascade
            e.Message = string.Empty;
        }

        /// <summary>
        /// Méthode appelée lorsqu'il faut confirmer l'annulation d'une branche
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void CurrentItemsProperty_CancelRequestMessage(object sender, CancelRequestMessageEventArgs<ParamBrancheView> e)
        {
            // désactivation du message d'annulation
            e.Message = string.Empty;
        }

        /// <summary>
        /// Méthode appelée lorsque la priopriété EcranComplementaireModeOuverture a changé
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void EcranComplementaireModeOuvertureProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, EnumEcranModeOuverture> e)
        {
            if (e.CurrentValue == EnumEcranModeOuverture.Aucun)
            {
                // reinitialisation de l'ecran complementaire
                e.EntityView.EcranComplementaireId = null;
            }
        }

        /// <summary>
        /// Méthode appelée lorsque la priopriété EcranId est en train de changer
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void EcranIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, Guid?> e)
        {
            if (e.EntityView != null && !e.ProposedValue.IsNullOrEmpty())
            {
                Wait.EnableWaitStatus();
                try
                {
                    Wait chargementEcran = new Wait();
                    chargementEcran.Start(
                        WaitDialogMode.Animate, WaitOptions.None, 1,
                        ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DevelopperApplicationForm.LibelleChgtEnCours"),
                        ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DevelopperApplicationForm.LibelleChgtEcranEnCours"));
                    try
                    {
                        ParamEcranDataProvider paramEcranDataProvider = InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription);
                        BusinessResult<ParamEcran> résultatEcran = paramEcranDataProvider.ObtenirParamEcran(e.ProposedValue.Value, null);

                        if (CheckBusinessResult(résultatEcran))
                        {
                            // This only warns and never cancels. An automatic visa without a
                            // compiled formula cannot be computed, but the screen can still be
                            // attached.
                            if (résultatEcran.Value != null
                                && !résultatEcran.Value.RegleVisaAuto.EstVisaManuel
                                && résultatEcran.Value.RegleVisaAuto.DonneeFormule.ExpressionCompilee == null)
                            {
                                var branche = e.EntityView.Entity;
                                //le visa est calculé à l'opposé, donc c'est faux
                                e.BusinessResult.AddWarning(() => branche.EcranId, BusinessErrorKindsApplicationParametree.EcranSansVisa, BusinessErrorResApplicationParametree.ParamEcranDev.EcranSansVisa);

                            }
                        }
                    }

                    finally
                    {
                        chargementEcran.Stop();
                    }
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
        }

        /// <summary>
        /// Méthode appelée lorsque la priopriété EcranId a changé
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void EcranIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, Guid?> e)
        {
            if (e.CurrentValue.IsNullOrEmpty())
            {
                // Removing the screen resets the forced state to Etat.
                e.EntityView.ForcageEtatBranche = EnumEtatBranche.Etat;
            }
            // The settings zone always depends on the screen, so it is cleared on every screen
            // change, including a change to null.
            e.EntityView.ZoneParametrage = string.Empty;
        }


        /// <summary>
        /// Méthode appelée lors de l'initialisation du lookup ParamArbre
        /// </summary>
        /// <param name="sender">Evènement sender</param>
        /// <param name="e">Paramètres evenement</param>
        private void ParamArbreLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamArbre> e)
        {

            // Reads .Value directly, so this lookup must only open once a menu is selected.
            e.Params.MenuId = MenuIdEnCours.Value;
            e.Params.EstEcranLieEnModeConsultation = false;

            // si le menu est un menu standard on affiche la zone permettant d'ajouter un arbre
            BusinessResult<UIMenuPourLookup> resultat = InstanceFor<UIMenuPourLookupDataProvider>(UIMenuPourLookupDataProvider.DataProviderDescription).ObtenirMenu(e.Params.MenuId);

            if (CheckBusinessResult(resultat))
            {
                // The add-tree area is hidden only for a standard menu viewed from a non-standard
                // perimeter. A failed menu fetch leaves the default visibility.
                if (resultat.Value.TypeMenu == EnumTypeMenu.MenuNormal && UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.TypePerimetre != EnumPerimetre.CodeStandardEditeur)
                {
                    e.Params.VisibiliteZoneAjouter = Visibility.Collapsed;
                }
            }
        }


        /// <summary>
        /// Méthode appelée lors de l'initialisation du lookup EcranComplementaireLookup
        /// </summary>
        /// <param name="sender">Evènement sender</param>
        /// <param name="e">Paramètres evenement</param>
        private void ParamEcranLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamEcran> e)
        {
            //ecrans standards et utilisateurs autorisés en plus de ceux du périmètre en cours
            e.Params.ListePerimetreAutorise = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise;
            e.Params.ActionRetour = SelectionnerEcranPourBranche;
            e.Params.ListeTypeEcranAExclure = null;
            e.Params.CommandeBoutonAjouter = OuvrirAdministrationEcran;
        }

        /// <summary>
        /// Ouvre la fenetre d'administration des écrans
        /// </summary>
        private void OuvrirAdministrationEcran()
        {
            Guid? ecranId = null;
            if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null)
            {
                ecranId = CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId;
            }
            // The current screen id is read before saving, and the admin dialog opens only after a
            // successful save.
            if (Manager.SaveExecutedDefault(this))
            {
                AdministrerListeEcranFormProxy.Instance.ShowDialog(new ParamAdministrerListeEcranForm
                {
                    MethodeRetour = SelectionnerEcranPourBranche,
                    EcranIdSelectionne = ecranId
                });
            }
        }

        /// <summary>
        /// Méthode appelée lors de l'initialisation du lookup EcranComplementaireLookup
        /// </summary>
        /// <param name="sender">Evènement sender</param>
        /// <param name="e">Paramètres evenement</param>
        private void ParamEcranLookupModulePourEcranComplementaire_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamEcran> e)
        {
            //ecrans standards et utilisateurs autorisés en plus de ceux du périmètre en cours
            e.Params.ListePerimetreAutorise = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise;
            e.Params.ActionRetour = SelectionnerEcranComplementaire;
            // Simplified screens cannot be picked as complementary screens, and this lookup offers
            // no add button.
            e.Params.ListeTypeEcranAExclure = new List<EnumTypeEcran>
            {
                EnumTypeEcran.EcranSimplifie
            };

            e.Params.CommandeBoutonAjouter = null;
        }


        /// <summary>
        /// Méthode appelée lors de l'initialisation du lookup PeriodeLookup
        /// </summary>
        /// <param name="sender">Evènement sender</param>
        /// <param name="e">Paramètres evenement</param>
        private void PeriodeLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamUIPeriodeApplication> e)
        {
            IEnumerable<IDateApplication> listeDateApplicationParametableAAfficher = new List<IDateApplication>();
            ParamBranche paramBrancheSelectionnee = null;
            EnumTypeDateApplication typeDateApplication = EnumTypeDateApplication.Neant;
            if (CurrentItems != null && CurrentItems.CurrentItem != null)
            {
                paramBrancheSelectionnee = CurrentItems.CurrentItem.Entity;
                if (paramBrancheSelectionnee != null && paramBrancheSelectionnee.ListeParamCaracteristiqueBranche.Count > 0)
                {
                    typeDateApplication = paramBrancheSelectionnee.TypeDateApplication;
                    listeDateApplicationParametableAAfficher = paramBrancheSelectionnee.ListeParamCaracteristiqueBranche.Select(d => d as IDateApplication);
                }
            }

            // pour donner un type a la fenetre de date branche non valide en modification
            if (typeDateApplication == EnumTypeDateApplication.Neant)
            {
                // A branch with no periods still gets a valid date type, so the period window can
                // open.
                e.Params.TypeDateApplication = EnumTypeDateApplication.Indifferent;
            }
            else
            {
                e.Params.TypeDateApplication = typeDateApplication;
            }

            e.Params.ListeDateApplication = listeDateApplicationParametableAAfficher;
            e.Params.MehtodeExecutee = OuvrirFenetreDateAppli;
        }

        /// <summary>
        /// Evenement lors de la modification du menu dans le module de paramétrage des menus
        /// </summary>
        /// <param name="sender">Evènement sender</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void MenuModifie_Notified(object sender, MenuModifieEventArgs e)
        {
            // For the same menu the property is raised again to refresh the detail area. Assigning
            // the same value would not raise Changed.
            if (MenuIdEnCours.IsEqual(e.MenuId))
            {
                // raffraichir les infos de la zone de detail de l'arbre à l'écran
                MenuIdEnCoursProperty.RaiseProperty(this);
            }
            else
            {
                MenuIdEnCours = e.MenuId;
            }
        }

        /// <summary>
        /// Evenement lors de l'ajout d'un arbre dans le module d'arbres
        /// </summary>
        /// <param name="sender">Evènement sender</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void ArbreAjoute_Notified(object sender, SelectionIdChangedEventArgs e)
        {
            // Goes through the Changing handler, which saves pending edits and can refuse the
            // switch if the save fails.
            ArbreIdEnCours= e.IdSelectionne;
        }


        /// <summary>
        /// Evènenement levé lors du changement de propriété 'IdParamAttachement dans module des détails de l'attachement
        /// </summary>
        /// <param name="sender">Evènement sender</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void ChangementPoprieteDepuisAutreModule_Notified(object sender, ModificationObjetLieEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid> e)
        {
            e.DescripteurPropriete.RaiseProperty(this);
        }

        /// <summary>
        /// Evènenement levé lors du changement de propriété 'IdParamAttachement dans module des détails de l'attachement
        /// </summary>
        /// <param name="sender">Evènement sender</param>
        /// <param name="e">Paramètres de l'événement</param>
        private void ChangementGuidNullableDepuisAutreModule_Notified(object sender, ModificationObjetLieEventArgs<ListOfEntities<ParamBranche>, DevelopperApplicationModule, Guid?> e)
        {
            // This flag makes the ArbreIdEnCours Changing and Changed handlers skip the save
            // prompt and the branch reload while the selected tree is only checked again after a
            // change in another module.
            _rafraichissementArbreSelectionneeEnCours = true;
            try
            {
                Guid? valeurBefore = ArbreIdEnCours;

                if (ArbreIdEnCours.HasValue)
                {
                    BusinessResult<ParamArbreSimplifie> resultatArbre = InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription).ObtenirArbre(ArbreIdEnCours.Value, null);
                    if (CheckBusinessResult(resultatArbre) && resultatArbre.Value != null)
                    {
                        // The tree still exists and has not changed, so only the property named by
                        // the notifier is raised again. The branch list is not reloaded.
                        if (ArbreIdEnCours.IsEqual(valeurBefore))
                        {
                            e.DescripteurPropriete.RaiseProperty(this);
                        }
                        else
                        {
                            ArbreIdEnCours = valeurBefore;
                        }
                    }
                    else
                    {
                        // The flag is cleared before ArbreIdEnCours is set to null, so the Changed
                        // handler runs normally, empties the branch list and resets the selection
                        // state when the tree can no longer be read.
                        _rafraichissementArbreSelectionneeEnCours = false;
                        ArbreIdEnCours = null;
                    }
                }
            }
            finally
            {
                _rafraichissementArbreSelectionneeEnCours = false;
            }
        }
        #endregion

        #region commande
        /// <summary>
        /// La commande ouvre l'aide contextuelle de l'écran.
        /// </summary>
        public ViewCommand AideDevelopperApplicationCommand
        {
            get { return GetValue(AideDevelopperApplicationCommandProperty); }
        }

        /// <summary>
        /// L'action exécutée par la commande AideDevelopperApplicationCommand.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void AideDevelopperApplicationCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {
            FenetreAideHelper.AfficherAide(@"//ApplicationParametree.Administrer.DevelopperApplicationForm.AideContextuelle");
        }

        /// <summary>
        /// Commande Dupliquer Branche
        /// </summary>
        public ViewCommand DupliquerBrancheCommand
        {
            get { return GetValue(DupliquerBrancheCommandProperty); }
        }

        /// <summary>
        /// L'action exécutée par la commande DupliquerBrancheCommand.
        /// Affichage de la fenetre pour dupliquer une branche
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void DupliquerBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {
            // Duplicating needs a saved state. ArbreIdEnCours.Value throws when no tree is
            // selected, and the command's right comes from EstArbreSelectionne.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                DupliquerBrancheFormProxy.Instance.ShowDialog(new ParamDupliquerBrancheForm()
                {
                    ArbreIdCible = e.EntityView.ArbreIdEnCours.Value,
                    MenuIdCible = e.EntityView.MenuIdEnCours.HasValue ? e.EntityView.MenuIdEnCours.Value : Guid.Empty,
                    BrancheIdCible = (e.EntityView.CurrentItems.CurrentItem == null) ? (Guid?) null : e.EntityView.CurrentItems.CurrentItem.Id,
                    RetourSurValidation = () => e.EntityView.RechargerArbre(null)
                });
            }
        }

        /// <summary>
        /// Commande Modifier Detail du menu
        /// </summary>
        public ViewCommand AfficherModifierMenuCommand
        {
            get { return GetValue(AfficherModifierMenuCommandProperty); }
        }

        /// <summary>
        /// L'action exécutée par la commande AfficherModifierMenuCommand.
        /// Affichage de la fenetre pour modifier les details du menu
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void AfficherModifierMenuCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {
            var form = new ParamAdministrerMenuForm()
            {
                MenuId = (Guid)e.Parameter,
                EstModeConsultation = false
            };

            AdministrerMenuFormProxy.Instance.ShowDialog(form);

             //pour forcer le rechergement des menus dans la vue des applications
            MenuIdEnCoursProperty.RaiseProperty(e.EntityView);
        }



        /// <summary>
		/// Commande ModifierEcranTravailCommand
		/// </summary>
		[DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId")]
        public ViewCommand ModifierEcranTravailCommand
        {
            get { return GetValue(ModifierEcranTravailCommandProperty); }
        }

        /// <summary>
        /// Indique si la commande ModifierEcranTravailCommand peut être exécutée.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void ModifierEcranTravailCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DevelopperApplicationModule> e)
        {
            // Only the creating perimeter may edit a branch's work screen, and only a user screen
            // qualifies. A service call is made on every requery.
            if (!(e.EntityView.CurrentItems.CurrentItem?.ListeParamCaracteristiqueBranche?.CurrentItem?.EcranId).IsNullOrEmpty() &&
                UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif
                    .IsEqual(e.EntityView.CurrentItems.CurrentItem.PerimetreIdCreation))
            {
                ParamEcranDataProvider paramEcranDataProvider = ((IObjectProvider)e.EntityView.CurrentItems.Module).InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription);
                BusinessResult<ParamEcran> resultatEcran = paramEcranDataProvider.ObtenirParamEcran(e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.Value, null);

                e.CanExecute = e.EntityView.CheckBusinessResult(resultatEcran) && resultatEcran.Value != null && resultatEcran.Value.TypeEcran == EnumTypeEcran.EcranUtilisateur;

            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// L'action exécutée par la commande ModifierEcranTravailCommand.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void ModifierEcranTravailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {
            // The parameter must carry a screen id, but the screen is read again from the current
            // period. The two can differ.
            if (!(e.Parameter as Guid?).IsNullOrEmpty())
            {
                Wait.EnableWaitStatus();

                ParamEcranDataProvider paramEcranDataProvider = e.EntityView.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription);
                BusinessResult<ParamEcran> resultatEcran = paramEcranDataProvider.ObtenirParamEcran(e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.Value, null);

                Wait.DisableWaitStatus();

                if (e.EntityView.CheckBusinessResult(resultatEcran) && resultatEcran.Value != null)
                {
                    ParamAdministrerEcranTravailForm form = new ParamAdministrerEcranTravailForm()
                    {
                        paramEcranTravail = resultatEcran.Value,
                        ActionRetour = (ec) =>
                        {
                            Wait.EnableWaitStatus();
                            try
                            {
                                // Raising EcranId refreshes its dependants, such as the relevance
                                // formula, after the screen is edited.
                                ParamCaracteristiqueBrancheView.EcranIdProperty.RaiseProperty(
                                    e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem);
                            }
                            finally
                            {
                                Wait.DisableWaitStatus();
                            }
                        }
                    };

                    AdministrerEcranTravailFormProxy.Instance.ShowDialog(form);
                }
            }
        }



        /// <summary>
        /// Commande VisualiserEcranCommand
        /// </summary>
        public ViewCommand VisualiserEcranCommand
        {
            get { return GetValue(VisualiserEcranCommandProperty); }
        }

        /// <summary>
        /// L'action exécutée par la commande VisualiserEcranCommand.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void VisualiserEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {
            Guid? ecranId = e.Parameter as Guid?;
            if (!ecranId.IsNullOrEmpty())
            {
                e.EntityView.CheckBusinessResult(ParamEcranHelper.VisualiserEcran(ecranId.Value, null, e.EntityView));
            }
        }


        /// <summary>
        /// Commande Renommer une branche utilisée dans plusieurs arbres
        /// </summary>
        public ViewCommand RenommerBrancheUtiliseeDansPlusieursArbresCommand
        {
            get { return GetValue(RenommerBrancheUtiliseeDansPlusieursArbresCommandProperty); }
        }

        /// <summary>
        /// L'action exécutée par la commande RenommerBrancheUtiliseeDansPlusieursArbresCommand.
        /// Affichage de la fenetre pour renommer une branche
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void RenommerBrancheUtiliseeDansPlusieursArbresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {
            bool estListePeriodeARafraichir = false;
            string nouveauDernierNom = string.Empty;
            if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null)
            {
                ParamModifierBrancheForm form = new ParamModifierBrancheForm()
                {
                    ActionRetour = (retourRafraichirPeriode, nouveauNom) =>
                {
                    // The dialog's callback records what changed. The refresh happens after
                    // ShowDialog returns, so it runs once.
                    estListePeriodeARafraichir = retourRafraichirPeriode;
                    nouveauDernierNom = nouveauNom;
                },
                    BrancheId = e.EntityView.CurrentItems.CurrentItem.Id,
                    ArbreId = e.EntityView.ArbreIdEnCours.Value,
                };

                if (e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null)
                {
                    form.DateDebutApplicationEnCours = e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.DateDebutApplication;
                }


                ModifierBrancheFormProxy.Instance.ShowDialog(form);

                // si une modification de date application a été faite dans la fenetre associée on rafraichie les données
                if (estListePeriodeARafraichir)
                {
                    e.EntityView.RechargerDetailListesParamBranche();
                }

                //si un nom branche a ete correctement modifie, il est raffraichi
                if (!string.IsNullOrEmpty(nouveauDernierNom))
                {
                    // Set without edit, so the branch row is not marked modified for a rename the
                    // dialog already saved.
                    e.EntityView.CurrentItems.CurrentItem.SetValueWithoutEdit(ParamBrancheView.NomProperty, nouveauDernierNom);
                }
            }
        }


        /// <summary>
        /// Commande ModifierAttachementEcranPourPlusieursArbresCommand
        /// </summary>
        public ViewCommand ModifierAttachementEcranPourPlusieursArbresCommand
        {
            get { return GetValue(ModifierAttachementEcranPourPlusieursArbresCommandProperty); }
        }

        /// <summary>
        /// Indique si la commande ModifierAttachementEcranPourPlusieursArbresCommand peut être exécutée.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void ModifierAttachementEcranPourPlusieursArbresCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DevelopperApplicationModule> e)
        {
            // Only a shared branch created in the active perimeter can have its screen attachment
            // changed for several trees.
            e.CanExecute = (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif.IsEqual(e.EntityView.CurrentItems.CurrentItem.PerimetreIdCreation) && e.EntityView.EstBrancheReutilisee);
        }

        /// <summary>
        /// L'action exécutée par la commande ModifierAttachementEcranPourPlusieursArbresCommand.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void ModifierAttachementEcranPourPlusieursArbresCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {
            bool estListePeriodeARafraichir = false;
            ParamAttacherEcranForm form = new ParamAttacherEcranForm()
            {
                ActionRetour = (retour) =>
                {
                    estListePeriodeARafraichir = retour;
                },
                BrancheId = e.EntityView.CurrentItems.CurrentItem.Id,
                ArbreId = e.EntityView.ArbreIdEnCours.Value,
            };

            // This null check runs after the form initializer has already dereferenced CurrentItem.
            if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null)
            {
                if (e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null)
                {
                    form.DateDebutApplicationEnCours = e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.DateDebutApplication;
                }
                AttacherEcranFormProxy.Instance.ShowDialog(form);
                // si une modification de date application a été faite dans la fenetre associée on rafraichie les données
                if (estListePeriodeARafraichir)
                {
                    e.EntityView.RechargerDetailListesParamBranche();
                }
            }
        }



        /// <summary>
        /// Commande VersionCommand
        /// </summary>
        public ViewCommand VersionCommand
        {
            get { return GetValue(VersionCommandProperty); }
        }

        /// <summary>
        /// L'action exécutée par la commande VersionCommand.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void VersionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {
            ConsulterApplicationFormProxy.Instance.ShowDialog(new ParamConsulterApplicationForm
            {
                MenuId = e.EntityView.MenuIdEnCours,
                ArbreId = e.EntityView.ArbreIdEnCours
            }, DialogHostButton.Cancel);
        }

        /// <summary>
        /// Commande Deplacer la branche
        /// </summary>
        [DependOn("DroitModificationBranche")]
        public ViewCommand DeplacerBrancheCommand
        {
            get { return GetValue(DeplacerBrancheCommandProperty); }
        }

        /// <summary>
        /// Indique si la commande DeplacerBrancheCommand peut être exécutée.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void DeplacerBrancheCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DevelopperApplicationModule> e)
        {
            // A branch whose override is deleted cannot be moved.
            e.CanExecute = e.EntityView.DroitModificationBranche == RightType.Update;
        }

        /// <summary>
        /// L'action exécutée par la commande DeplacerBrancheCommand.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void DeplacerBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {

            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                // Passes UpdatingEntity, so the move uses the branch's current edited state.
                BusinessResult<ParamDeplacerBrancheForm> result = InitialiserListeBrancheCiblePossible(e.EntityView.ArbreIdEnCours.Value, e.EntityView.CurrentItems.CurrentItem.UpdatingEntity);

                if (e.EntityView.CheckBusinessResult(result))
                {
                    // With no possible target, a message is shown and the dialog does not open.
                    if (result.Value.ListeParamBrancheCiblePossible.Count == 0)
                    {
                        DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DeplacerBrancheForm.InformationAucunDeplacementPossible"), MessageBoxButton.OK);
                        return;
                    }

                    // After a move the tree is reloaded from the service.
                    result.Value.ActionDeplacement = () => e.EntityView.ChargerListeBranche(e.EntityView.ArbreIdEnCours.Value);

                    DeplacerBrancheFormProxy.Instance.ShowDialog(result.Value);
                }
            }
        }

        /// <summary>
        /// Initialisation de la liste des branche cible possible.
        /// </summary>
        /// <param name="arbreId">L'arbre actif.</param>
        /// <param name="branche">La branche a deplace.</param>
        /// <returns>True si success, faux sinon.</returns>
        private static BusinessResult<ParamDeplacerBrancheForm> InitialiserListeBrancheCiblePossible(Guid arbreId, ParamBranche branche)
        {
            BusinessResult<ParamDeplacerBrancheForm> result = new BusinessResult<ParamDeplacerBrancheForm>();
            result.Value = new ParamDeplacerBrancheForm { ArbreId = arbreId, Branche = branche };

            // verification si la branche est présente dans plusieurs arbres
            BusinessResult<bool> verifBrancheMultiple = ServiceProviderHelper<IArbreAdministrationService>.Instance.VerifierBranchePresenceMultiple(branche.Id, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
            result.Merge(verifBrancheMultiple);
            // Each Merge folds the call's errors into result, so a single failure stops the later
            // service calls and the caller gets the combined errors.
            if (result.IsSuccess)
            {
                result.Value.BrancheEstDansGroupe = verifBrancheMultiple.Value;

                // When the branch is shared by several trees, the targets are narrowed to the
                // group's mother branch and its daughters instead of the whole active tree.
                if (verifBrancheMultiple.Value)
                {
                    BusinessResult<Guid> resultMereId = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirBrancheMereIdDuGroupe(branche.Id, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                    result.Merge(resultMereId);
                    if (result.IsSuccess)
                    {
                        // The branch is itself the group's mother, so its own parent decides the
                        // targets. If that parent is also shared, the parent group's daughters are
                        // listed; otherwise every branch of the active tree is listed.
                        if (resultMereId.Value.IsEqual(branche.Id))
                        {
                            if (!branche.BrancheParentId.IsNullOrEmpty())
                            {
                                // This reuses verifBrancheMultiple, so the check below reads the
                                // parent's sharing status, not the branch's. When the branch has
                                // no parent the variable still holds the branch's own status, but
                                // the parent-id test on the next condition keeps that path from
                                // reading it.
                                verifBrancheMultiple = ServiceProviderHelper<IArbreAdministrationService>.Instance.VerifierBranchePresenceMultiple(branche.BrancheParentId.Value, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                                result.Merge(verifBrancheMultiple);
                            }
                            if (result.IsSuccess)
                            {
                                if (!branche.BrancheParentId.IsNullOrEmpty() && verifBrancheMultiple.Value)
                                {
                                    BusinessResult<Guid> resultManereId = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirBrancheMereIdDuGroupe(branche.BrancheParentId.Value, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                                    result.Merge(resultManereId);
                                    if (result.IsSuccess)
                                    {
                                        BusinessResult<List<ParamBranche>> result2 = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeParamBrancheFille(arbreId, resultManereId.Value, false, false, false, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                                        result.Merge(result2);

                                        if (result.IsSuccess)
                                        {
                                            result.Value.ListeParamBrancheCiblePossible = result2.Value;
                                            // On doit ajouter la branche mère, même si elle se trouve dans un arbre différent
                                            BusinessResult<ParamBranche> result3 = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(arbreId, resultManereId.Value, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, false, false, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                                            result.Merge(result3);
                                            if (result.IsSuccess)
                                            {
                                                // on procède à l'ajout de la branche mère en première position
                                                result.Value.ListeParamBrancheCiblePossible.Insert(0, result3.Value);

                                            }
                                        }
                                    }
                                    else
                                    {
                                        return result;
                                    }
                                }
                                else
                                {
                                    // toutes les branches de l'arbre actif sont listées sauf bien sur la branche seléctionnée
                                    BusinessResult<List<ParamBranche>> result2 = ObtenirListeParamBranche(arbreId);
                                    result.Merge(result2);

                                    if (result.IsSuccess)
                                    {
                                        result.Value.ListeParamBrancheCiblePossible = result2.Value;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // toutes les branches de fille de la branche mère sont listées sauf bien sur la branche seléctionnée
                            BusinessResult<List<ParamBranche>> result2 = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeParamBrancheFille(arbreId, resultMereId.Value, false, false, false, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                            result.Merge(result2);

                            if (result.IsSuccess)
                            {
                                result.Value.ListeParamBrancheCiblePossible = result2.Value;
                                // On doit ajouter la branche mère, même si elle se trouve dans un arbre différent
                                BusinessResult<ParamBranche> result3 = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(arbreId, resultMereId.Value, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, false, false, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                                result.Merge(result3);
                                if (result.IsSuccess)
                                {
                                    // on procède à l'ajout de la branche mère en première position
                                    result.Value.ListeParamBrancheCiblePossible.Insert(0, result3.Value);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // toutes les branches de l'arbre actif sont listées sauf bien sur la branche seléctionnée
                    BusinessResult<List<ParamBranche>> result2 = ObtenirListeParamBranche(arbreId);
                    result.Merge(result2);

                    if (result.IsSuccess)
                    {
                        result.Value.ListeParamBrancheCiblePossible = result2.Value;
                    }
                }
                if (result.IsSuccess)
                {
                    //on supprime pas branche+ ses descendance
                    List<ParamBranche> listeBrancheASupprimer = new List<ParamBranche>();
                    foreach (var brancheDansListe in result.Value.ListeParamBrancheCiblePossible)
                    {
                        if (brancheDansListe.Id.IsEqual(branche.Id)
                            || listeBrancheASupprimer.Any(b => b.Id.IsEqual(brancheDansListe.BrancheParentId)))
                        {
                            listeBrancheASupprimer.Add(brancheDansListe);
                        }
                    }
                    if (listeBrancheASupprimer.Count > 0)
                    {
                        // Removes the moved branch and every descendant from the target list, so a
                        // branch can never be moved under itself. The loop only catches a
                        // descendant if its parent was met earlier, so it relies on parents coming
                        // before children in the list. Example: with ordered entries A (moved), A1
                        // (child of A), A1a (child of A1) and B, the loop collects A, A1 and A1a
                        // and leaves only B as a target.
                        result.Value.ListeParamBrancheCiblePossible.RemoveRange(listeBrancheASupprimer);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Obtenir la liste des branches d'un arbre.
        /// </summary>
        /// <param name="arbreId">L'arbre</param>
        /// <returns> La liste des branches </returns>
        private static BusinessResult<List<ParamBranche>> ObtenirListeParamBranche(Guid arbreId)
        {
            var parametre = new ParametreObtenirParamBranche
            {
                ArbreId = arbreId,
                ListePerimetreId =
                    UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                PerimetreVersionId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif,
                ObtenirBrancheSupprimeeSTD = true,
                ObtenirBrancheDOMSurBrancheSTDSupprimee = true
            };
            IArbreAdministrationStreamingService service = ServiceProviderHelper<IArbreAdministrationStreamingService>.Instance;
            try
            {
                // The stream response is disposed before the service is released in the finally
                // block. A deserialisation error still releases the service.
                using (StreamResponse responce = service.ObtenirListeParamBranche(parametre))
                {
                    return SerialisationHelperBrameRio.DeserialiserEnBinaire(responce.Stream, new BusinessResult<List<ParamBranche>>());
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
        }

        /// <summary>
        /// Commande RaffraichirConditionPertinenceCommand
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId")]
        public ViewCommand RaffraichirConditionPertinenceCommand
        {
            get { return GetValue(RaffraichirConditionPertinenceCommandProperty); }
        }

        /// <summary>
        /// Indique si la commande RaffraichirConditionPertinenceCommand peut être exécutée.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void RaffraichirConditionPertinenceCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<DevelopperApplicationModule> e)
        {
            e.CanExecute = e.EntityView != null
                && e.EntityView.CurrentItems != null
                && e.EntityView.CurrentItems.CurrentItem != null
                && e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null
                && e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null
                && !e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.IsNullOrEmpty();


        }

        /// <summary>
        /// L'action exécutée par la commande RaffraichirConditionPertinenceCommand.
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'évennement.</param>
        private static void RaffraichirConditionPertinenceCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<DevelopperApplicationModule> e)
        {
            AdministrerListeEcranFormProxy.Instance.ShowDialog(new ParamAdministrerListeEcranForm
            {
                MethodeRetour=e.EntityView.RafraichirProprieteEcranId,
                EcranIdSelectionne= e.EntityView.CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId
            });
        }

        private void RafraichirProprieteEcranId(Guid? ecranId = null)
        {
            // The screen property is raised again only when the returned screen is still the
            // current period's screen.
            if (ecranId.HasValue && Equals(CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId, ecranId))
            {
                // raffraichir les infos de la zone de detail de l'arbre à l'écran
                ParamCaracteristiqueBrancheView.EcranIdProperty.RaiseProperty(CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem);
            }
        }

        #endregion

        #region propriétés

        /// <summary>
        /// Le menu en cours
        /// </summary>
        public Guid? MenuIdEnCours
        {
            get { return GetValue(MenuIdEnCoursProperty); }
            set { SetValue(MenuIdEnCoursProperty, value); }
        }

        /// <summary>
        /// L'arbre en cours
        /// </summary>
        public Guid? ArbreIdEnCours
        {
            get { return GetValue(ArbreIdEnCoursProperty); }
            set { SetValue(ArbreIdEnCoursProperty, value); }
        }

        /// <summary>
        /// Le périmètre de l'arbre en cours
        /// </summary>
        public Guid? PerimetreArbreIdEnCours
        {
            get { return GetValue(PerimetreArbreIdEnCoursProperty); }
            set { SetValue(PerimetreArbreIdEnCoursProperty, value); }
        }

        /// <summary>
        /// Droit lié à la sélection d'un menu
        /// </summary>
        public RightType EstMenuSelectionne
        {
            get { return GetValue(EstMenuSelectionneProperty); }
            set { SetValue(EstMenuSelectionneProperty, value); }
        }

        /// <summary>
        /// Droit lié à la sélection d'un arbre
        /// </summary>
        public RightType EstArbreSelectionne
        {
            get { return GetValue(EstArbreSelectionneProperty); }
            set { SetValue(EstArbreSelectionneProperty, value); }
        }

        /// <summary>
        /// Indique si la branche courante est réutilisée dans plusieurs arbres
        /// </summary>
        [DependOn("CurrentItems.Count")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EstBrancheReutilisee")]
        public bool EstBrancheReutilisee
        {
            get
            {
                if (CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    if (CurrentItems.CurrentItem.EstBrancheReutilisee.HasValue)
                    {
                        return CurrentItems.CurrentItem.EstBrancheReutilisee.Value;
                    }
                }
                // A branch whose shared flag is unknown counts as not shared.
                return false;
            }
        }

        /// <summary>
        /// Info-bulle du bouton de modification du rattachement
        /// </summary>
        [DependOn("EstBrancheReutilisee")]
        public string TooTipBtnModifierRattachement
        {
            get
            {
                // A perimeter mismatch takes priority over the shared-branch tooltip. A failed
                // perimeter fetch gives no tooltip at all.
                if (CurrentItems != null && CurrentItems.CurrentItem != null && !UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif.IsEqual(CurrentItems.CurrentItem.PerimetreIdCreation))
                {
                    BusinessResult<VuePerimetre> resultatPerimetre = UIVuePerimetreRules.ObtenirPerimetre(CurrentItems.CurrentItem.PerimetreIdCreation, _objectProvider);
                    if (CheckBusinessResult(resultatPerimetre))
                    {
                        return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DevelopperApplicationForm.ToolTipModificationImpossible", VuePerimetresRules.ObtenirPerimetreEnChaine(resultatPerimetre.Value));
                    }
                    return null;
                }
                if (EstBrancheReutilisee)
                {
                    return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DevelopperApplicationForm.TooTipBtnModifierRattachement");
                }
                return null;
            }
        }

        /// <summary>
        /// Indique si le nom d'origine de la branche est affiché
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool EstNomOrigineAffiche
        {
            get
            {
                return CurrentItems != null && CurrentItems.CurrentItem != null && !CurrentItems.CurrentItem.PerimetreIdCreation.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            }
        }

        /// <summary>
        /// La formule de condition de pertinence de l'écran de la branche courante
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId")]
        public string FormuleConditionPertinenceEcran
        {
            get
            {
                string formule = string.Empty;
                if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null)
                {
                    Guid? ecranId = CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId;
                    if (ecranId.HasValue)
                    {
                        BusinessResult<ParamEcran> resultatEcran = InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran(ecranId.Value, null);
                        if (CheckBusinessResult(resultatEcran) && resultatEcran.Value != null)
                        {
                            // Each read calls the screen provider. It also runs when
                            // DroitAccesForcageEtatBranche is evaluated.
                            formule = resultatEcran.Value.RegleConditionPertinence.DonneeFormule.ExpressionMetier;
                        }
                    }
                }
                return formule;
            }
        }

        /// <summary>
        /// Indique si le nom de la branche est modifiable
        /// </summary>
        [DependOn("CurrentItems.Count")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EstBrancheReutilisee")]
        public bool EstNomModifiable
        {
            get
            {
                if (CurrentItems != null && CurrentItems.CurrentItem != null)
                {
                    // The name of a shared branch is renamed through the several-trees command,
                    // not inline.
                    return !CurrentItems.CurrentItem.EstBrancheReutilisee.GetValueOrDefault();
                }
                return false;
            }
        }

        /// <summary>
        /// Info-bulle du lookup écran lorsqu'il est inactif
        /// </summary>
        [DependOn("DroitModificationEcran")]
        [DependOn("MenuIdEnCours")]
        [DependOn("EstBrancheReutilisee")]
        public string ToolTipLookupEcranInactive
        {
            get
            {
                if (CurrentItems != null && CurrentItems.CurrentItem != null && !UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif.IsEqual(CurrentItems.CurrentItem.PerimetreIdCreation))
                {
                    BusinessResult<VuePerimetre> resultatPerimetre = UIVuePerimetreRules.ObtenirPerimetre(CurrentItems.CurrentItem.PerimetreIdCreation, _objectProvider);
                    if (CheckBusinessResult(resultatPerimetre))
                    {
                        return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DevelopperApplicationForm.ToolTipModificationImpossible", VuePerimetresRules.ObtenirPerimetreEnChaine(resultatPerimetre.Value));
                    }
                    return null;
                }
                if (MenuIdEnCours.HasValue && EstBrancheReutilisee)
                {
                    return ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DevelopperApplicationForm.ToolTipLookupEcranInactive");
                }
                return null;
            }
        }

        /// <summary>
        /// Indique si la prévisualisation de l'écran est possible
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId")]
        [DependOn("DateDebutPeriodeApplicationSource")]
        public bool EstPrevisualisationPossible
        {
            get
            {
                if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null)
                {
                    if (CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.HasValue)
                    {
                        // A screen id of Guid.Empty counts as no screen.
                        return !CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.Value.IsNullOrEmpty();
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// La date de début de la période d'application sélectionnée
        /// </summary>
        public DateTime? DateDebutPeriodeApplicationSource
        {
            get { return GetValue(DateDebutPeriodeApplicationSourceProperty); }
            set { SetValue(DateDebutPeriodeApplicationSourceProperty, value); }
        }

        /// <summary>
        /// Indique si seules les branches utilisées sont affichées
        /// </summary>
        public bool FiltreBrancheUtilisee
        {
            get { return GetValue(FiltreBrancheUtiliseeProperty); }
            set { SetValue(FiltreBrancheUtiliseeProperty, value); }
        }

        /// <summary>
        /// Indique si la branche courante a été créée dans le périmètre actif
        /// </summary>
        [DependOn("CurrentItems.Count")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EstBrancheReutilisee")]
        public bool DroitModificationSelonPerimetreCreation
        {
            get
            {
                return CurrentItems != null && CurrentItems.CurrentItem != null && UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif.IsEqual(CurrentItems.CurrentItem.PerimetreIdCreation);
            }
        }

        /// <summary>
        /// Indique si l'écran de la branche courante est modifiable
        /// </summary>
        [DependOn("EstBrancheReutilisee")]
        [DependOn("CurrentItems.Count")]
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EstBrancheReutilisee")]
        public bool DroitModificationEcran
        {
            get
            {
                return CurrentItems != null && CurrentItems.CurrentItem != null && UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif.IsEqual(CurrentItems.CurrentItem.PerimetreIdCreation) && !EstBrancheReutilisee;
            }
        }

        /// <summary>
        /// Droit de modification de l'écran selon son périmètre
        /// </summary>
        [DependOn("DroitModificationEcran")]
        public RightType DroitModificationEcranStandard
        {
            get
            {
                Guid? perimetreEcranId = null;
                if (CurrentItems != null && CurrentItems.CurrentItem != null
                    && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null
                    && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null
                    && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.HasValue)
                {
                    BusinessResult<ParamEcran> resultatEcran = InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran(CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.Value, null);
                    if (CheckBusinessResult(resultatEcran) && resultatEcran.Value != null)
                    {
                        perimetreEcranId = resultatEcran.Value.PerimetreId;
                    }
                }
                // Full access only when the screen belongs to the active perimeter. No screen, or
                // a failed fetch, gives NoAccess.
                if (CurrentItems == null || CurrentItems.CurrentItem == null || !perimetreEcranId.HasValue || !UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif.IsEqual(perimetreEcranId))
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Droit d'accès à l'écran de l'arbre
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public RightType DroitAccesEcranArbre
        {
            // This mirrors the menu right. The position dependency only prompts it to be read
            // again.
            get { return EstMenuSelectionne; }
        }

        /// <summary>
        /// Droit de modification de la branche courante
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public RightType DroitModificationBranche
        {
            get
            {
                if (CurrentItems == null || CurrentItems.CurrentItem == null || CurrentItems.CurrentItem.EstSupprimeSurcharge.GetValueOrDefault())
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Droit d'accès aux périodes
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public RightType DroitAccessibilitePeriode
        {
            get
            {
                if (CurrentItems == null || CurrentItems.CurrentItem == null)
                {
                    return RightType.Hidden;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Droit d'accès à la duplication
        /// </summary>
        [DependOn("EstArbreSelectionne")]
        public RightType DroitAccessibiliteDuplication
        {
            get { return EstArbreSelectionne; }
        }

        /// <summary>
        /// Droit d'accès à l'utilisation
        /// </summary>
        public RightType DroitAccessibiliteUtilisation
        {
            get { return RightType.Update; }
        }

        /// <summary>
        /// Droit d'accès au nom standard de la branche
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentPosition")]
        public bool? DroitAccessibiliteNomStandard
        {
            get
            {
                // Returns null for a non-standard creating perimeter, and the domain property
                // returns null for a standard one, so at most one of the two gives a value for a
                // branch.
                if (CurrentItems.CurrentItem != null)
                {
                    BusinessResult<VuePerimetre> resultatPerimetre = UIVuePerimetreRules.ObtenirPerimetre(CurrentItems.CurrentItem.PerimetreIdCreation, _objectProvider);
                    if (CheckBusinessResult(resultatPerimetre) && resultatPerimetre.Value != null && VuePerimetresRules.EstPerimetreStandard(resultatPerimetre.Value.TypePerimetre))
                    {
                        return CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null && CurrentItems.CurrentItem.PerimetreIdCreation.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Droit d'accès au nom domaine de la branche
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentPosition")]
        public bool? DroitAccessibiliteNomDomaine
        {
            get
            {
                if (CurrentItems.CurrentItem != null)
                {
                    BusinessResult<VuePerimetre> resultatPerimetre = UIVuePerimetreRules.ObtenirPerimetre(CurrentItems.CurrentItem.PerimetreIdCreation, _objectProvider);
                    if (CheckBusinessResult(resultatPerimetre) && resultatPerimetre.Value != null && !VuePerimetresRules.EstPerimetreStandard(resultatPerimetre.Value.TypePerimetre))
                    {
                        return CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null && CurrentItems.CurrentItem.PerimetreIdCreation.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Droit d'accès à l'écran complémentaire
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranComplementaireModeOuverture")]
        public RightType DroitAccesEcranComplementaireId
        {
            get
            {
                // The complementary screen can be edited only by the creating perimeter and only
                // in a non-standard opening mode.
                if (DroitModificationSelonPerimetreCreation && CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche != null && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.Count > 0 && CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem != null)
                {
                    if (CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranComplementaireModeOuverture != EnumEcranModeOuverture.Aucun)
                    {
                        return RightType.Update;
                    }
                    return RightType.Hidden;
                }
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Droit d'accès au forçage de l'état de la branche
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("FormuleConditionPertinenceEcran")]
        public RightType DroitAccesForcageEtatBranche
        {
            get
            {
                // A forced state is only meaningful when the screen has a relevance formula.
                if (!string.IsNullOrEmpty(FormuleConditionPertinenceEcran))
                {
                    return RightType.Update;
                }
                return RightType.Hidden;
            }
        }

        /// <summary>
        /// Indique si l'info-bulle de la branche est modifiable
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool DroitModificationInfoBulleBranche
        {
            get
            {
                return CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.PerimetreIdCreation.IsEqual(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            }
        }

        /// <summary>
        /// Indique si la zone de paramétrage est accessible
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId")]
        public bool DroitAccessibiliteZoneParametrage
        {
            get
            {
                Guid? ecranId = CurrentItems?.CurrentItem?.ListeParamCaracteristiqueBranche?.CurrentItem?.EcranId;
                if (DroitModificationSelonPerimetreCreation && ecranId.HasValue)
                {
                    BusinessResult<ParamEcran> resultatEcran = InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran(ecranId.Value, null);
                    if (CheckBusinessResult(resultatEcran))
                    {
                        // Only a parametrable screen exposes the settings zone. A null screen
                        // gives false.
                        return resultatEcran.Value?.TypeEcran == EnumTypeEcran.EcranParametre;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Le gestionnaire de notifications
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                if (_notificationManager == null)
                {
                    // Created on first use, so one manager collects and sends all the
                    // notifications.
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }

        #endregion

        #region methode
        /// <summary>
        /// Méthode qui s'execute lorsque l'on appuis sur le lien pour selectionner la date d'une période de la branche courrante.
        /// </summary>
        private void OuvrirFenetreDateAppli()
        {
            if (CurrentItems.CurrentItem != null)
            {
                // Saved before the dialog opens, because the dialog works on the stored branch and
                // reloads the tree when it returns.
                if (Manager.SaveExecutedDefault(this))
                {
                    ParamAdministrerPeriodeBrancheForm form = new ParamAdministrerPeriodeBrancheForm
                    {
                        ActionRetour = RechargerArbre,
                        EstModeConsultation = false,
                        BrancheId = CurrentItems.CurrentItem.Id,
                        ArbreId = ArbreIdEnCours.Value,
                        ParamBranche = CurrentItems.CurrentItem.UpdatingEntity
                    };
                    AdministrerPeriodeFormProxy.Instance.ShowDialog(form);
                }
            }
        }

        /// <summary>
        /// Sauvegarde la selection de l'arbre et du menu en cours
        /// </summary>
        private void SauvegarderSelectionMenuEtArbre()
        {
            // The ids are saved as strings and read back with Guid.TryParse. Null stands for no
            // selection.
            PreferencesAffichage.Default.ParametrageArbre.DernierMenuId = MenuIdEnCours.HasValue ? MenuIdEnCours.ToString() : null;
            PreferencesAffichage.Default.ParametrageArbre.DernierArbreId = ArbreIdEnCours.HasValue ? ArbreIdEnCours.ToString() : null;
            PreferencesAffichage.Default.ParametrageArbre.PerimetreDernierArbreId = PerimetreArbreIdEnCours.HasValue ? PerimetreArbreIdEnCours.Value.ToString() : null;
            PreferencesAffichage.Default.ParametrageArbre.Save();
        }

        /// <summary>
        /// Ajouter attachement si existe apres ouverture des donnees
        /// </summary>
        private void AppliquerSelectionMenuEtArbre()
        {
            // Marks the restore so the menu Changed handler does not pick a default tree over the
            // saved one.
            _selectionMenuEtArbreEncours = true;
            try
            {
                Guid menuId;
                // A saved menu is used only if it can still be fetched. A bad string or a deleted
                // menu leaves the menu unset.
                if (Guid.TryParse(PreferencesAffichage.Default.ParametrageArbre.DernierMenuId, out menuId))
                {
                    BusinessResult<UIMenuPourLookup> resultat = InstanceFor<UIMenuPourLookupDataProvider>(UIMenuPourLookupDataProvider.DataProviderDescription).ObtenirMenu(menuId);
                    if (CheckBusinessResult(resultat) && resultat.Value != null)
                    {
                        MenuIdEnCours = resultat.Value.Id;
                    }
                }

                if (!MenuIdEnCours.IsNullOrEmpty())
                {
                    Guid arbreId;
                    if (Guid.TryParse(PreferencesAffichage.Default.ParametrageArbre.DernierArbreId, out arbreId))
                    {
                        // The saved tree is set without checking that it belongs to the menu. If
                        // it cannot be read, its perimeter stays null.
                        ArbreIdEnCours = arbreId;
                    }

                    if (ArbreIdEnCours.IsNullOrEmpty())
                    {
                        // The default is used only when no tree was saved.
                        SelectionnerArbreParDefaut(MenuIdEnCours.Value);
                    }
                }
            }
            finally
            {
                _selectionMenuEtArbreEncours = false;
            }
        }

        /// <summary>
        /// Selection de l'arbre en cours par défaut.
        /// </summary>
        /// <param name="menuId">La menu selectionné.</param>
        private void SelectionnerArbreParDefaut(Guid menuId)
        {
            BusinessResult<List<ParamArbreSimplifie>> listeArbreResultat = InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription).ObtenirListeArbre(null);

            if (CheckBusinessResult(listeArbreResultat) && listeArbreResultat.Value != null)
            {
                IEnumerable<ParamArbreSimplifie> listeFiltre = listeArbreResultat.Value.Where(a => a.MenuId.IsEqual(menuId));
                var paramArbreFiltre = listeFiltre.FirstOrDefault();
                if (paramArbreFiltre != null)
                {
                    // si il n'y a qu'un seul arbre on le sélectionne
                    if (listeFiltre.Count() == 1)
                    {
                        ArbreIdEnCours = paramArbreFiltre.ArbreId;
                        PerimetreArbreIdEnCours = paramArbreFiltre.PerimetreId;
                    }
                    else
                    {
                        ArbreIdEnCours = null;
                    }
                }
                else
                {
                    ArbreIdEnCours = null;
                }

            }

        }

        /// <summary>
        /// Rechargement de la liste des paramBranche sans recharger les arbres
        /// </summary>
        private void RechargerDetailListesParamBranche()
        {
            BusinessResult<ParamBranche> result = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirParamBranche(ArbreIdEnCours.Value, CurrentItems.CurrentItem.Id, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, true, true, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);

            if (CheckBusinessResult(result) && result.Value != null)
            {
                DateTime? ancienneDateApplication = DateDebutPeriodeApplicationSource;

                // Only the current branch's periods are replaced. Other branches and their unsaved
                // edits stay as they are.
                CurrentEntities.FirstOrDefault(ce => ce.Id.IsEqual(CurrentItems.CurrentItem.Id)).ListeParamCaracteristiqueBranche = result.Value.ListeParamCaracteristiqueBranche;

                CurrentItems.Refresh();

                // The selected period is restored if there was one, otherwise the latest period is
                // chosen.
                if (ancienneDateApplication.HasValue)
                {
                    DateDebutPeriodeApplicationSource = ancienneDateApplication;
                }
                else
                {
                    ParamCaracteristiqueBrancheView derniereDate = CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.WhereMax(d => d.DateDebutApplication);
                    if (derniereDate != null)
                    {
                        DateDebutPeriodeApplicationSource = derniereDate.DateDebutApplication;
                    }
                }


            }
        }

        /// <summary>
        /// Obtenir la liste des branche
        /// </summary>
        /// <param name="arbreId">L'arbre</param>
        private void ChargerListeBranche(Guid arbreId)
        {
            Wait.EnableWaitStatus();
            try
            {
                Wait chargementBranche = new Wait();
                chargementBranche.Start(
                    WaitDialogMode.Animate, WaitOptions.None, 1,
                    ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DevelopperApplicationForm.LibelleChgtEnCours"),
                    ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DevelopperApplicationForm.LibelleChgtBrancheEnCours"));
                try
                {
                    // The list is emptied before the call, so a failed load leaves an empty tree
                    // and not the stale branches.
                    CurrentEntities.LoadFrom(new List<ParamBranche>(0));
                    var result = ObtenirListeParamBranche(arbreId);
                    if (CheckBusinessResult(result))
                    {
                        CurrentEntities.LoadFrom(result.Value);
                        if (CurrentItems.Count > 0)
                        {
                            // The first branch is selected so that commands which need a current
                            // branch are enabled.
                            CurrentItems.MoveCurrentToFirst();
                        }
                    }
                    DeplacerBrancheCommand.Refresh();
                }
                finally
                {
                    chargementBranche.Stop();
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Ajoute une branche
        /// </summary>
        private void AjouterBranche()
        {


            UIContenuArbre uiContenuArbre;

            UIContenuArbre nouveauContenuArbre = new UIContenuArbre()
            {
                ArbreId = ArbreIdEnCours.Value,
                BrancheReferenceId = CurrentItems.CurrentItem==null ? Guid.Empty : CurrentItems.CurrentItem.Id,
                BrancheParentId = CurrentItems.CurrentItem==null ? null : CurrentItems.CurrentItem.BrancheParentId,
                Position = CurrentItems.CurrentItem == null ? 0 : CurrentItems.CurrentItem.OrdreBrancheDansParent.Value + 1,
                Profondeur = CurrentItems.CurrentItem == null ? 0 : CurrentItems.CurrentItem.Profondeur.Value,
                MenuId = MenuIdEnCours.HasValue ? MenuIdEnCours.Value : Guid.Empty
            };

            uiContenuArbre = nouveauContenuArbre;


            var form = new ParamAjouterBrancheForm
            {
                ActionRetour = RetourListeBrancheDansArbre,
                NouveauContenu = uiContenuArbre
            };

            AjouterBrancheFormProxy.Instance.ShowDialog(form);
        }

        /// <summary>
        /// Enrgistrement des branches modifiées
        /// </summary>
        /// <param name="arbreId">L'arbre où sont comprises les branches</param>
        private bool EnregistrerBranche(Guid arbreId)
        {
            string nomBrancheModifie = string.Empty;

            Dictionary<Guid, IEnumerable<ParamCaracteristiqueBranche>> dicListeParamCaracteristiqueBranche = new Dictionary<Guid, IEnumerable<ParamCaracteristiqueBranche>>();

            foreach (ParamBrancheView paramBrancheView in CurrentItems)
            {
                if (paramBrancheView.IsModified)
                {
                    // The name is reset for each branch, so a name computed for one branch is
                    // never applied to another.
                    nomBrancheModifie = string.Empty;
                    IList<ParamCaracteristiqueBranche> listeParamCaracteristiqueBrancheEntity = ParamBrancheView.ListeParamCaracteristiqueBrancheProperty.GetModifiedItems(paramBrancheView.ListeParamCaracteristiqueBranche);
                    // Dictionary.Add throws if an Id appears twice in CurrentItems.
                    dicListeParamCaracteristiqueBranche.Add(paramBrancheView.Id, listeParamCaracteristiqueBrancheEntity);

                    //Calcul du nom de la branche si nécessaire
                    ParamCaracteristiqueBranche brancheCourante = listeParamCaracteristiqueBrancheEntity.WhereMax(p => p.DateDebutApplication);

                    if (brancheCourante != null)
                    {
                        //Si la branche en modification est la branche courante
                        if (DateHelper.IsEqualTo(paramBrancheView.ListeParamCaracteristiqueBranche.WhereMax(p => p.DateDebutApplication).DateDebutApplication, brancheCourante.DateDebutApplication))
                        {
                            // The domain title is used when it is present, otherwise the standard
                            // title.
                            nomBrancheModifie = brancheCourante.BrancheNomAfficheDom != null && !string.IsNullOrEmpty(brancheCourante.BrancheNomAfficheDom.Titre) ? brancheCourante.BrancheNomAfficheDom.Titre : brancheCourante.BrancheNomAfficheStd.Titre;
                        }
                    }


                    //Actualisation du nom de la branche
                    if (!string.IsNullOrEmpty(nomBrancheModifie))
                    {
                        paramBrancheView.SetValueWithoutEdit(ParamBrancheView.NomProperty, nomBrancheModifie);
                    }

                }
            }
            // With no current branch, nothing is sent and the save reports failure, even if edits
            // exist.
            if (CurrentItems.CurrentItem != null)
            {
                BusinessResult resultat = ServiceProviderHelper<IArbreAdministrationService>.Instance.ModifierListeParamBranche(arbreId, ModifiedEntities, dicListeParamCaracteristiqueBranche, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);

                if (CheckBusinessResult(resultat))
                {
                    RafraichirVersionElement(ModifiedEntities.Select(c => c.Id));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Rafraichissement du versionElement afficher dans l'arbre
        /// </summary>
        /// <param name="listeBrancheId">Liste des branches</param>
        private void RafraichirVersionElement(IEnumerable<Guid> listeBrancheId)
        {
            if (listeBrancheId != null)
            {
                foreach (Guid id in listeBrancheId)
                {
                    ExtendedTextBlockVersionElement.InitialiserElementVersion(id);
                }
            }
            // Raised on the current branch only, so its version display is refreshed.
            ParamBrancheView.IdProperty.RaiseProperty(CurrentItems.CurrentItem);
        }

        /// <summary>
        /// Supprime une branche
        /// </summary>
        private void SupprimerBranche()
        {
            ParamBranche paramBrancheASupprimer = CurrentItems.CurrentItem.Entity;
            // Deletion is allowed only if the active perimeter created the branch or owns the
            // tree.
            if (UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.Id.IsEqual(CurrentItems.CurrentItem.PerimetreIdCreation) || UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.Id.IsEqual(PerimetreArbreIdEnCours))
            {
                List<Guid> listeArbreIdimpactes = new List<Guid>();

                //pour les branches standards, leur suppression peut impacter plusieurs arbres
                if (!UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreActif.Id.IsEqual(PerimetreArbreIdEnCours) && CurrentItems.CurrentItem.BrancheParentId != null)
                {
                    BusinessResult<List<ParamBrancheDansArbre>> resultatSommaire = ServiceProviderHelper<IArbreAdministrationService>.Instance.ObtenirListeParamBrancheDansArbrePourBrancheId(CurrentItems.CurrentItem.BrancheParentId.Value, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                    if (CheckBusinessResult(resultatSommaire))
                    {
                        // With more than one tree, a dedicated dialog picks which trees are
                        // affected and cancelling it aborts. With one tree, a plain yes/no
                        // confirmation is used.
                        if (resultatSommaire.Value != null && resultatSommaire.Value.Count > 1)
                        {
                            if (!SupprimerBranchePresenteDansPlusieursArbres(CurrentItems.CurrentItem.UpdatingEntity, resultatSommaire.Value))
                            {
                                return;
                            }
                            
                        }
                        else
                        {
                            //Message de confirmation de suppression
                            if (DialogBox.ShowMessage(
                                ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DevelopperApplicationForm.MsgConfirmationSuppressionBranche", CurrentItems.CurrentItem.Nom), MessageBoxButton.YesNo) !=
                                MessageBoxResult.Yes)
                            {
                                return;
                            }
                        }
                        // This adds every tree found, whatever was chosen in the dialog.
                        listeArbreIdimpactes.AddRange(resultatSommaire.Value.Select(pb => pb.ArbreId));
                    }
                    else
                    {
                        return;
                    }
                }
                else
                {
                    listeArbreIdimpactes.Add((Guid)ArbreIdEnCours);
                    
                    //Message de confirmation de suppression
                    // si l'utilisateur ne valide pas la suppression on arrete la fonction
                    if (DialogBox.ShowMessage(
                        ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DevelopperApplicationForm.MsgConfirmationSuppressionBranche", CurrentItems.CurrentItem.Nom), MessageBoxButton.YesNo) !=
                        MessageBoxResult.Yes)
                    {
                        return;
                    }
                }


                
                BusinessResult result = ServiceProviderHelper<IArbreAdministrationService>.Instance.SupprimerBranche(paramBrancheASupprimer.Id, listeArbreIdimpactes, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);

                if (CheckBusinessResult(result))
                {
                    // The local entity is marked deleted so the change is reflected before the
                    // branch is removed from the list.
                    paramBrancheASupprimer.EstSupprime = true;
                    SuppressionBrancheRecursive(paramBrancheASupprimer);

                    // Parents whose override is deleted and that have no daughters left are
                    // removed too, walking up the tree.
                    RetirerParentSTDSupprime(paramBrancheASupprimer.BrancheParentId);

                    RafraichirVersionElement(new List<Guid> { paramBrancheASupprimer.Id });
                    CurrentItems.Refresh();
                    
                    EnvoiMessageNotification();
                }
            }
            else
            {
                DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.DevelopperApplicationForm.MsgSuppressionBranchePerimetre"), MessageBoxButton.OK);
            }
        }

        /// <summary>
        /// Supprimer les branches filles à supprimer.
        /// </summary>
        /// <param name="paramBranche">La branche mère.</param>
        private void SuppressionBrancheRecursive(ParamBranche paramBranche)
        {
            ((List<ParamBranche>)CurrentEntities).Remove(paramBranche);
            ((List<ParamBranche>)CurrentEntities).FindAll(b => b.BrancheParentId.IsEqual(paramBranche.Id)).ForEach(SuppressionBrancheRecursive);
        }

        /// <summary>
        /// Supprimer les ascendant supprimé sans sous branches.
        /// </summary>
        /// <param name="brancheParentId">L'id du parent à supprimer.</param>
        private void RetirerParentSTDSupprime(Guid? brancheParentId)
        {
            if (brancheParentId.HasValue)
            {
                ParamBranche brancheParent = CurrentEntities.FirstOrDefault(p => p.Id.IsEqual(brancheParentId));
                // A parent is removed only when its override is deleted and no other branch still
                // points to it.
                if (brancheParent != null && brancheParent.EstSupprimeSurcharge && !CurrentEntities.Any(p => p.BrancheParentId.IsEqual(brancheParent.Id)))
                {
                    ((List<ParamBranche>)CurrentEntities).Remove(brancheParent);
                    RetirerParentSTDSupprime(brancheParent.BrancheParentId);
                }
            }
        }

        /// <summary>
        /// Permet de gerer l'affichage de la suppression si la branche est presente dans plusieurs arbres
        /// </summary>
        /// <param name="paramBranche">la branche du paramBranche a supprimer</param>
        /// <param name="listeArbre">La liste des arbres ou est presente la branche</param>
        /// <returns>Si une modification a eu lieu</returns>
        private static bool SupprimerBranchePresenteDansPlusieursArbres(ParamBranche paramBranche, List<ParamBrancheDansArbre> listeArbre)
        {
            // grisement du bouton
            bool estValide = false;
            var form = new ParamSupprimerBrancheForm()
            {
                ParamBrancheATraiter = paramBranche,
                ListeParamBrancheDansArbre = listeArbre,
                ActionRetour = retour =>
                {
                    estValide = retour;
                }
            };

            SupprimerBrancheFormProxy.Instance.ShowDialog(form);
            // Set by the dialog's callback, and stays false if the dialog closes without
            // validating.
            return estValide;
        }

        /// <summary>
        /// Retour de la liste de branche lorsqu'une branche est dupliquée ou ajoutée dans l'arbre.
        /// </summary>
        /// <param name="nouvelleBranche">La nouvelle branche</param>
        /// <param name="listeBrancheFille">La liste des branches filles</param>
        private void RetourListeBrancheDansArbre(ParamBranche nouvelleBranche, List<ParamBranche> listeBrancheFille)
        {
            if (nouvelleBranche != null)
            {
                // Actualisation des profondeurs de la liste des branches filles
                if (listeBrancheFille != null)
                {
                    // Daughter depths come relative to the new branch and are shifted to absolute
                    // depths. Example: a new branch at depth 2 with a daughter at relative depth 0
                    // gives that daughter depth 3.
                    listeBrancheFille.ForEach(b => { b.Profondeur += nouvelleBranche.Profondeur + 1; });
                }

                // Si l'arbre est vide, la branche est ajoutee en premier
                if (CurrentItems.Count == 0)
                {
                    CurrentEntities.Add(nouvelleBranche);
                    if (listeBrancheFille != null)
                    {
                        CurrentEntities.AddRange(listeBrancheFille);
                    }
                }
                else
                {
                    // Sinon
                    // On regarde s'il s'agit de la mère ou non

                    // Si c'est la mère
                    if (nouvelleBranche.BrancheParentId.HasValue)
                    {
                        ActualisationVisuelleApresAjoutDansMere(
                            nouvelleBranche, listeBrancheFille);
                    }
                    // Si ce n'est pas la mère (branche de même profondeur)
                    else
                    {
                        // On recherche dans l'arbre si la branche a des soeurs
                        ParamBranche SoeurBrancheProchaine = CurrentEntities.LastOrDefault(b => b.OrdreBrancheDansParent == nouvelleBranche.OrdreBrancheDansParent && b.Profondeur == nouvelleBranche.Profondeur);

                        // Si la branche n'est pas la dernière du lot
                        if (SoeurBrancheProchaine != null)
                        {
                            // On l'insère en tant que soeur juste après la soeur référente qui a permis de la créer du recopier ou de l'ajouter
                            int index = CurrentEntities.IndexOf(SoeurBrancheProchaine);

                            // Toutes les branches filles ayant un ordre supérieur ou égale a la nouvelle branche doivent avoir leur ordre incrémenté afin de placer graphiquement la branche juste en dessous sans perturber les soeurs déja inscrites dans la liste
                            CurrentEntities.Where(b => b.BrancheParentId.IsEqual(nouvelleBranche.BrancheParentId) && b.OrdreBrancheDansParent >= nouvelleBranche.OrdreBrancheDansParent && b.Profondeur == nouvelleBranche.Profondeur).ForEach(branche => branche.OrdreBrancheDansParent++);

                            // Sisters at this order and later were shifted by one first, so the
                            // new branch takes the slot in front of the sister that was found.
                            CurrentEntities.Insert(index, nouvelleBranche);
                            if (listeBrancheFille != null)
                            {
                                // The daughters follow right after the new branch.
                                CurrentEntities.InsertRange(index + 1, listeBrancheFille);
                            }
                        }
                        else
                        {
                            // Sinon on l'ajoute en tant que dernière soeur de fin de liste
                            CurrentEntities.Add(nouvelleBranche);
                            if (listeBrancheFille != null)
                            {
                                CurrentEntities.AddRange((listeBrancheFille));
                            }
                        }
                    }
                }

                // Actualisation et re-selection de la branche ajoutée pour le curseur
                CurrentItems.Refresh();
                // The new branch is selected so the cursor moves to it after the refresh.
                CurrentItems.MoveCurrentToFirst(b => b.Id.IsEqual(nouvelleBranche.Id));
            }
        }

        /// <summary>
        /// Actualiser l'arbre apres un ajout sur une branche mere.
        /// </summary>
        /// <param name="nouvelleBranche">La nouvelle branche.</param>
        /// <param name="listeBrancheFille">La liste des branches fille.</param>
        private void ActualisationVisuelleApresAjoutDansMere(ParamBranche nouvelleBranche, System.Collections.Generic.IList<ParamBranche> listeBrancheFille)
        {
            // On recherche si un parent à deja des sous branches
            int? index = null;
            // Sisters at the same order are shifted by one before the search, so the order value
            // becomes the new branch's own.
            ActualiserOrdreBrancheDansParent(nouvelleBranche);

            // On cherche l'ordre dans les descendants du parent de la branche dupliquée
            ParamBranche branchePrecedente = CurrentEntities.FirstOrDefault(b => b.BrancheParentId.IsEqual(nouvelleBranche.BrancheParentId) && System.Math.Abs(b.OrdreBrancheDansParent - nouvelleBranche.OrdreBrancheDansParent) == 1);
            if (branchePrecedente == null)
            {
                // On cherche la branche correspondant au parent
                branchePrecedente = CurrentEntities.LastOrDefault(b => b.Id.IsEqual(nouvelleBranche.BrancheParentId));
            }

            // Si un ordre est trouvé
            // La nouvelle branche sera ajoutée en dessous de la branche duppliquée
            if (branchePrecedente != null)
            {
                // Si la branche duppliquée a des soeurs qui sont en dessous (même ordre dans mêmes parent)
                if (nouvelleBranche.BrancheParentId.IsEqual(branchePrecedente.BrancheParentId) && nouvelleBranche.OrdreBrancheDansParent < branchePrecedente.OrdreBrancheDansParent)
                {
                    // On cherche l'index de la duppliquée
                    index = CurrentEntities.IndexOf(branchePrecedente);
                }
                else
                {
                    // On cherche s'il y a des sous branches sous la branche duppliquée
                    ParamBranche derniereSousBranche = CurrentEntities.FirstOrDefault(b => b.BrancheParentId.IsEqual(branchePrecedente.Id) && b.OrdreBrancheDansParent == CurrentEntities.Where(bm => bm.BrancheParentId.IsEqual(branchePrecedente.Id)).WhereMax(bs => bs.OrdreBrancheDansParent).OrdreBrancheDansParent);

                    // Si la branche n'a aucune descendant => la nouvelle branche ira sous celle dupliquée en prenant son index
                    if (derniereSousBranche == null)
                    {
                        // An anchor with no daughters gets the new branch right below it.
                        index = CurrentEntities.IndexOf(branchePrecedente) + 1;
                    }
                    else
                    {
                        // La dernière branche sous la duppliquée+1 => on a l'index de la dernière branche mais pas encore l'index d'une branche à ajouter après celle-ci     
                        while (derniereSousBranche != null)
                        {
                            //On a bien récupérer l'index de la dernière branche, on calcul donc l'index suivant pour l'ajout de notre nouvelle branche
                            index = CurrentEntities.IndexOf(derniereSousBranche) + 1;

                            // On recherche les descendants de la dernière branche
                            derniereSousBranche = CurrentEntities.FirstOrDefault(b => b.BrancheParentId.IsEqual(derniereSousBranche.Id) && b.OrdreBrancheDansParent == CurrentEntities.Where(bm => bm.BrancheParentId.IsEqual(derniereSousBranche.Id)).WhereMax(bs => bs.OrdreBrancheDansParent).OrdreBrancheDansParent);
                        }
                    }
                }

                // Si l'index est renseigné on ajoute la branche et tout ses descendant à l'index calculé

                if (index != null)
                {
                    CurrentEntities.Insert((int)index, nouvelleBranche);
                }
                else// Sinon à la fin de la liste
                {
                    CurrentEntities.Add(nouvelleBranche);
                }
            }
            else
            {
                CurrentEntities.Add(nouvelleBranche);
            }

            //Ajout de la liste des branches avec l'index définit precedemment
            AjouterListeBrancheFille(listeBrancheFille, index);
        }

        /// <summary>
        /// Ajout de la liste de branche a index
        /// </summary>
        /// <param name="listeBrancheFille">Liste de branche a ajouter</param>
        /// <param name="index">L'index ou placer le nouveau paquet de branche dans le listing global</param>
        private void AjouterListeBrancheFille(IList<ParamBranche> listeBrancheFille, int? index)
        {
            if (listeBrancheFille != null && listeBrancheFille.Count > 0)
            {
                if (index != null)
                {
                    // The daughters go right after the new branch, which was inserted at index.
                    CurrentEntities.InsertRange((int) index + 1, listeBrancheFille);
                }
                else
                {
                    CurrentEntities.AddRange(listeBrancheFille);
                }
            }
        }

        /// <summary>
        /// Mettre à jour les branches qui sont avant la nouvelle branche
        /// </summary>
        /// <param name="brancheReference">La branche de référence</param>
        private void ActualiserOrdreBrancheDansParent(ParamBranche brancheReference)
        {
            CurrentEntities.ForEach(b =>
            {
                // Only the sisters with the same order are shifted. Example: a new branch with
                // order 3 makes an existing sister with order 3 become 4, while sisters with order
                // 4 and above stay as they are.
                if (b.BrancheParentId.IsEqual(brancheReference.BrancheParentId) &&
                    b.OrdreBrancheDansParent == brancheReference.OrdreBrancheDansParent)
                {
                    b.OrdreBrancheDansParent++;
                }
            });
        }

        /// <summary>
        /// Met à jour et recharge l'arbre après une modification dans la branche sélectionnée
        /// </summary>
        private void RechargerArbre(DateTime? dateDebutSelectionnee)
        {
            if (!dateDebutSelectionnee.HasValue)
            {
                // Without a date from the caller, the period selected before the reload is kept.
                dateDebutSelectionnee = DateDebutPeriodeApplicationSource;
            }
            Guid? brancheId = CurrentItems.CurrentItem == null ? (Guid?)null : CurrentItems.CurrentItem.Id;
            ChargerListeBranche(ArbreIdEnCours.Value);

            // The period is restored only if the previous branch still exists after the reload.
            if(CurrentItems.MoveCurrentToFirst(b => b.Id.IsEqual(brancheId)))
            {
                DateDebutPeriodeApplicationSource = dateDebutSelectionnee;
            }
        }



        /// <summary>
        /// Méthode appelée lorsque la priopriété NomModifiablePourPerimetreEnCours a changé
        /// </summary>
        /// <param name="sender">L'objet qui a déclenché l'évènement.</param>
        /// <param name="e">Les paramètres de l'événement.</param>
        private void NomModifiablePourPerimetreEnCoursProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamCaracteristiqueBranche, ParamCaracteristiqueBrancheView, string> e)
        {
            ParamBrancheView paramBrancheView = e.EntityView.ParentView as ParamBrancheView;
            // mise à jour du libelle de la branche s'il a été modifié sur la dernière periode
            if (paramBrancheView != null && paramBrancheView.ListeParamCaracteristiqueBranche != null
                && paramBrancheView.ListeParamCaracteristiqueBranche.LastOrDefault() == e.EntityView)
            {
                paramBrancheView.SetValueWithoutEdit(ParamBrancheView.NomProperty, e.CurrentValue);
            }
        }

        /// <summary>
        /// Sélectionne l'écran du module ParamEcranLookup
        /// </summary>
        /// <param name="ecranId">Id de l'écran</param>
        private void SelectionnerEcranPourBranche(Guid? ecranId)
        {
            // Assigning the same screen again would not raise Changed, so its properties are
            // raised by hand to refresh them.
            if (ecranId.HasValue && !CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId.IsEqual(ecranId))
            {
                // The period must be in edit state before EcranId is set, so the change is tracked
                // and saved.
                CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.CheckEditState();
                CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranId = ecranId;
            }
            else
            {
                RafraichirProprieteEcranId(ecranId);
            }
        }

        /// <summary>
        /// Sélectionne l'écran secondaire du module ParamEcranLookup
        /// </summary>
        /// <param name="ecranId">Id de l'écran</param>
        private void SelectionnerEcranComplementaire(Guid? ecranId)
        {
            // Same rule as for the main screen: a new value is assigned, and the same value only
            // raises its properties again.
            if (ecranId.HasValue && !CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranComplementaireId.IsEqual(ecranId))
            {
                CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.CheckEditState();
                CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem.EcranComplementaireId = ecranId;
            }
            else
            {
                // raffraichir les infos de la zone de detail de l'arbre à l'écran
                ParamCaracteristiqueBrancheView.EcranComplementaireIdProperty.RaiseProperty(CurrentItems.CurrentItem.ListeParamCaracteristiqueBranche.CurrentItem);
            }
        }

        /// <summary>
        /// Envoie la notification de modification du paramétrage
        /// </summary>
        private void EnvoiMessageNotification()
        {
            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
            // The message is queued, then sent at once, so other modules reload the application
            // settings.
            NotificationManager.EnvoyerMessages();
        }


        #endregion
    }
}
