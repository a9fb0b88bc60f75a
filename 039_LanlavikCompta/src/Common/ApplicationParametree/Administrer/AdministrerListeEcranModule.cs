/*
 * Runs the list screen that administers parameterised screens. Initialiser loads every screen from
 * the data provider, sorts the list and selects the screen the caller asked for. The constructor
 * hooks handlers to the module manager's command, save and after-save events, and to the
 * validation and default-value events of the shared ParamEcranView and DonneeFormuleView
 * instances, so those checks run while the user edits. Each dialog command saves pending changes
 * first, then opens a proxy dialog whose return callback merges the result back into CurrentItems.
 * On save, modified screens whose rules are outside the current parametrage version get fresh
 * formula ids, then the changes go to the administration service and a notification is sent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;


namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Module de l'écran de la liste paramétrée des écrans
    /// </summary>
    public class AdministrerListeEcranModule : UIListModule<ParamEcran, ParamEcranView>
    {
        /// <summary>
        /// Parameters given to Initialiser. They are kept so that Refresh can call Initialiser
        /// again with the same values, and so that Valider and Annuler can hand a result to
        /// MethodeRetour.
        /// </summary>
        ParamAdministrerListeEcranForm _parametres;
        /// <summary>
        /// Backing field of TestUiFormProxy. When it is true, Initialiser accepts null parameters
        /// and builds default ones instead of throwing.
        /// </summary>
        private bool _testUiFormProxy;
        /// <summary>
        /// Ids of the screens the administration service reports as used in the active perimeter.
        /// EcranEnCoursEstUtilise fills it on the first delete attempt and reuses it afterwards.
        /// Nothing in this class sets it back to null.
        /// </summary>
        private List<Guid> _listeEcranUtilise;
        /// <summary>
        /// Created on first access by the NotificationManager property.
        /// </summary>
        private NotificationManager _notificationManager;

        /// <summary>
        /// Description de la commande ParametrerEcranDev
        /// </summary>
        public static readonly ViewBase<ListOfEntities<ParamEcran>>.ViewCommandProperty<AdministrerListeEcranModule>
            ParametrerEcranDevCommandProperty = new ViewCommandProperty<AdministrerListeEcranModule>(
            "ParametrerEcranDevCommand", ParametrerEcranDevCommandProperty_Execute, new IExtendedInputGesture[] { });

        /// <summary>
        /// The module starts in ItemSaveMode. RetourAdminsitrationEcranDev removes that option for
        /// its merge, and Manager_AfterSaveExecuted puts it back after a save.
        /// </summary>
        public AdministrerListeEcranModule()
            : base(new UIModuleOption[] { UIListModuleOptions.ItemSaveMode })
        {
            // Manager events route Refresh and Delete through the preview handlers below, and
            // route Save through Manager_SaveExecuted followed by Manager_AfterSaveExecuted.
            Manager.PreviewCommandCanExecute += Manager_PreviewCommandCanExecute;
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
            // The handlers are attached to the shared view instances, not to individual items.
            // Every ParamEcranView and DonneeFormuleView validation therefore runs the checks of
            // this module.
            ParamEcranView.ParamEcranViewInstance.Validating += ParamEcranViewInstance_Validating;
            DonneeFormuleView.DonneeFormuleViewInstance.Validating += DonneeFormuleViewInstance_Validating;
            ParamEcranView.ParamEcranViewInstance.SetDefaultValues += ParamEcranViewInstance_SetDefaultValues;
            // Adds the logo-administration action to each logo lookup opened from an information
            // screen.
            ParamLogoLookupModule.LookupEvents[ParamEcranInfoView.LogoIdProperty].Initialize += ParamLogoLookupModule_Initialize;
        }

        /// <summary>
        /// Indique que l'on a les droits d'accès à l'administration des écrans de développements
        /// </summary>
        public bool DroitAccessAdministrerEcranDev
        {
            get
            {
                // True only when the type of the active perimeter is CodeStandardEditeur. Any
                // other perimeter type hides the development-screen administration.
                return ApplicationParametreeUIContext.DefaultContext.PerimetreActif.TypePerimetre == EnumPerimetre.CodeStandardEditeur;
            }
        }

        /// <summary>
        /// Indique que l'onglet de condition de pertinence est accessible
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool DroitAccesOngletConditionPertinence
        {
            get
            {
                // The condition tab needs a selected screen. DependOn re-evaluates this whenever
                // the current position moves.
                return CurrentItems.CurrentItem != null;
            }
        }

        /// <summary>
        /// Indique que l'onglet de visa est accessible
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool DroitAccesOngletVisa
        {
            get
            {
                // The visa tab is shown for any selected screen except information screens. It is
                // therefore the complement of DroitAccesOngletComplementEcranInfo whenever an item
                // is selected.
                return CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.TypeEcran != EnumTypeEcran.EcranInformation;
            }
        }

        /// <summary>
        /// Indique que l'onglet de complément des écrans d'information est accessible
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool DroitAccesOngletComplementEcranInfo
        {
            get
            {
                // Shown only for information screens, the type that
                // ParamEcranViewInstance_SetDefaultValues gives to new screens.
                return CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.TypeEcran == EnumTypeEcran.EcranInformation;
            }
        }

        /// <summary>
        /// Droit de modification des valeurs de l'écran d'information courant
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public RightType DroitModificationValeurEcranInfo
        {
            get
            {
                // Values can be edited only on a screen owned by the active perimeter. For
                // example, a screen whose PerimetreId differs from PerimetreIdActif gives
                // ReadOnly, and having no selection also gives ReadOnly.
                if (CurrentItems == null || CurrentItems.CurrentItem == null || !GuidHelper.IsEqual(CurrentItems.CurrentItem.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif))
                {
                    return RightType.ReadOnly;
                }
                return RightType.Update;
            }
        }

        /// <summary>
        /// Lets Initialiser run without caller parameters, as described for the backing field.
        /// </summary>
        public bool TestUiFormProxy
        {
            get
            {
                return _testUiFormProxy;
            }
            set
            {
                _testUiFormProxy = value;
            }
        }

        public ViewCommand ParametrerEcranDevCommand
        {
            get
            {
                return GetValue<ViewCommand>(ParametrerEcranDevCommandProperty);
            }
        }

        // Exécution de la commande ParametrerEcranDev
        private static void ParametrerEcranDevCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerListeEcranModule> e)
        {
            // Pending changes are saved first. If that save fails, the dialog is not opened. The
            // list passed to the dialog is a deferred LINQ query over the UpdatingEntity of
            // development screens, so it is evaluated only when the dialog enumerates it.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                ParamAdministrerEcranDevForm parametres =
                    new ParamAdministrerEcranDevForm
                        {
                            listeParamEcranDev = e.EntityView.CurrentItems.Where(p => p.TypeEcran == EnumTypeEcran.EcranDeveloppe).Select(ec=> ec.UpdatingEntity),
                            ActionRetour = e.EntityView.RetourAdminsitrationEcranDev
                        };
                // The dialog reports what was added, modified and deleted through ActionRetour.
                // That callback is RetourAdminsitrationEcranDev on this module instance.
                UIFormProxy<AdministrerEcranDevFormProxy>.Instance.ShowDialog(parametres);
            }
        }

        /// <summary>
        /// Merges the development-dialog results into the list and then saves. ItemSaveMode is
        /// removed first, and Manager_AfterSaveExecuted restores it after the final save. Each of
        /// the three lists may be null, in which case it is skipped.
        /// </summary>
        void RetourAdminsitrationEcranDev(IEnumerable<ParamEcran> listeEcranAjoute, IEnumerable<ParamEcran> listeEcranModifie, IEnumerable<Guid> listeEcranSupprime)
        {
            RemoveOption(UIListModuleOptions.ItemSaveMode);
            if (listeEcranAjoute != null)
            {
                foreach (ParamEcran ecran in listeEcranAjoute)
                {
                    // Added screens are appended without moving the current position, so the
                    // user's selection stays where it was.
                    CurrentItems.AddEntityWithoutMove(ecran);
                }
            }
            if (listeEcranModifie != null)
            {
                foreach (ParamEcran ecran in listeEcranModifie)
                {
                    // Modified screens are matched by Id. A screen id that is not in CurrentItems
                    // is ignored. CheckEditState is called on the screen and on its EcranDev
                    // before Titre, Code, NomForm and Assembly are copied.
                    ParamEcranView ecranView = CurrentItems.FirstOrDefault(e => e.Id == ecran.Id);
                    if (ecranView != null)
                    {
                        ecranView.CheckEditState();
                        ecranView.Titre = ecran.Titre;
                        ecranView.Code = ecran.Code;
                        ecranView.EcranDev.CheckEditState();
                        ecranView.EcranDev.NomForm =  ecran.EcranDev.NomForm;
                        ecranView.EcranDev.Assembly = ecran.EcranDev.Assembly;
                    }
                }
            }
            if (listeEcranSupprime != null)
            {
                foreach (Guid ecranId in listeEcranSupprime)
                {
                    // Every item whose Id matches a deleted id is removed. An id that is not in
                    // the list removes nothing.
                    CurrentItems.RemoveWhere(ecran => ecran.Id == ecranId);
                }
            }
            // Replaces the Code-then-Titre sort set by Initialiser with a single ascending sort on
            // Titre.
            CurrentItems.SortDescriptions.Clear();
            CurrentItems.SortDescriptions.Add(new SortDescription(ParamEcranView.TitreProperty.Name, ListSortDirection.Ascending));
            // Saves the merged changes at once. This goes through Manager_SaveExecuted and then
            // Manager_AfterSaveExecuted, which restores ItemSaveMode.
            Manager.SaveExecutedDefault(this);

        }

        /// <summary>
        /// Description de la commande ParametrerEcranTravail
        /// </summary>
        /// <remarks>Crée un écran de travail en lançant le dialogue de création des ecrans de travail</remarks>
        public static readonly ViewBase<ListOfEntities<ParamEcran>>.ViewCommandProperty<AdministrerListeEcranModule>
            ParametrerEcranTravailCommandProperty = new ViewCommandProperty<AdministrerListeEcranModule>(
            "ParametrerEcranTravailCommand", ParametrerEcranTravailCommandProperty_Execute, new IExtendedInputGesture[] { });

        public ViewCommand ParametrerEcranTravailCommand
        {
            get
            {
                return GetValue<ViewCommand>(ParametrerEcranTravailCommandProperty);
            }
        }

        // Exécution de la commande ParametrerEcranTravail
        private static void ParametrerEcranTravailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerListeEcranModule> e)
        {
            // Same save-first rule as the other dialog commands. A null paramEcranTravail tells
            // the dialog that a new work screen is being created.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                ParamAdministrerEcranTravailForm parametres =
                    new ParamAdministrerEcranTravailForm
                        {
                            paramEcranTravail = null,
                            ActionRetour = e.EntityView.RetourAdminsitrationEcranTravail
                        };
                UIFormProxy<AdministrerEcranTravailFormProxy>.Instance.ShowDialog(parametres, default(DialogHostButton));
            }
        }

        /// <summary>
        /// The dialog can return a screen that is already listed. If the Id matches an item, the
        /// values are copied in place. Otherwise the entity is added to CurrentEntities and the
        /// view is refreshed so that the new item appears.
        /// </summary>
        void RetourAdminsitrationEcranTravail(ParamEcran ecran)
        {
            if (CurrentItems.Any(e => e.Id.Equals(ecran.Id)))
            {
                RetourModifierEcranTravail(ecran);
            }
            else
            {
                CurrentEntities.Add(ecran);
                // Refreshing the view applies the current sort and makes the newly added entity
                // visible.
                CurrentItems.Refresh();
            }
        }

        /// <summary>
        /// Description de la commande ModifierEcranTravail
        /// </summary>
        /// <remarks>Modifier l'écran de travail passé en lançant le dialogue de création des ecrans de travail</remarks>
        public static readonly ViewBase<ListOfEntities<ParamEcran>>.ViewCommandProperty<AdministrerListeEcranModule>
            ModifierEcranTravailCommandProperty = new ViewCommandProperty<AdministrerListeEcranModule>(
            "ModifierEcranTravailCommand", ModifierEcranTravailCommandProperty_Execute, new IExtendedInputGesture[] { });

        /// <summary>
        /// Indique que l'on a les droits pour modifier l'écran de travail courant
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool DroitAccessModifierEcranTravail
        {
            get
            {
                // Editing is allowed only for a selected work screen whose PerimetreId equals the
                // active perimeter id. Information and development screens always give false.
                if (CurrentItems != null && CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.TypeEcran == EnumTypeEcran.EcranTravail)
                {
                    return CurrentItems.CurrentItem.PerimetreId.Equals(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                }
                return false;
            }
        }

        public ViewCommand ModifierEcranTravailCommand
        {
            get
            {
                return GetValue<ViewCommand>(ModifierEcranTravailCommandProperty);
            }
        }

        // Exécution de la commande ModifierEcranTravail
        private static void ModifierEcranTravailCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerListeEcranModule> e)
        {
            // Saves first, then opens the work-screen dialog on the UpdatingEntity of the selected
            // item. The result comes back through RetourModifierEcranTravail.
            if(e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                ParamAdministrerEcranTravailForm parametres =
                    new ParamAdministrerEcranTravailForm
                        {
                            paramEcranTravail = e.EntityView.CurrentItems.CurrentItem.UpdatingEntity,
                            ActionRetour = e.EntityView.RetourModifierEcranTravail
                        };
                UIFormProxy<AdministrerEcranTravailFormProxy>.Instance.ShowDialog(parametres, default(DialogHostButton));
            }
        }
        
        /// <summary>
        /// Copies the edited work-screen values onto the matching list item. Here the values are
        /// written with SetValueWithoutEdit, whereas the development callback calls CheckEditState
        /// before setting properties. A screen id that is not in the list is ignored.
        /// </summary>
        void RetourModifierEcranTravail(ParamEcran ecran)
        {
            ParamEcranView ecranView = CurrentItems.FirstOrDefault(e => e.Id == ecran.Id);
            if (ecranView != null)
            {
                ecranView.SetValueWithoutEdit(ParamEcranView.ProcessusIdProperty, ecran.ProcessusId);
                ecranView.SetValueWithoutEdit(ParamEcranView.TitreProperty, ecran.Titre);
                ecranView.SetValueWithoutEdit(ParamEcranView.CodeProperty, ecran.Code);
                
                ecranView.ParamEcranTravail.SetValueWithoutEdit(ParamEcranTravailView.ClasseMetierMaitreIdProperty, ecran.ParamEcranTravail.ClasseMetierMaitreId);
                ecranView.ParamEcranTravail.SetValueWithoutEdit(ParamEcranTravailView.DescriptionXmlEcranProperty, ecran.ParamEcranTravail.DescriptionXmlEcran);
                ecranView.ParamEcranTravail.SetValueWithoutEdit(ParamEcranTravailView.TypeModuleProperty, ecran.ParamEcranTravail.TypeModule);
                ecranView.ParamEcranTravail.SetValueWithoutEdit(ParamEcranTravailView.ListeEcranAffichableIdProperty, ecran.ParamEcranTravail.ListeEcranAffichableId);
                ecranView.ParamEcranTravail.SetValueWithoutEdit(ParamEcranTravailView.ListeIdSingletonsDesignesProperty, ecran.ParamEcranTravail.ListeIdSingletonsDesignes);
                // The criteria formula expression is copied only when the list item already has a
                // criteria instance with a formula. Otherwise that value is not transferred.
                if (ecranView.ParamEcranTravail.CriteresSelectionInstance != null && ecranView.ParamEcranTravail.CriteresSelectionInstance.DonneeFormule != null)
                {
                  ecranView.ParamEcranTravail.CriteresSelectionInstance.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.ExpressionMetierProperty, ecran.ParamEcranTravail.CriteresSelectionInstance.DonneeFormule.ExpressionMetier);
                }
            }
        }

        public static readonly ViewBase<ListOfEntities<ParamEcran>>.ViewCommandProperty<AdministrerListeEcranModule>
            ValiderCommandProperty = new ViewCommandProperty<AdministrerListeEcranModule>(
            "ValiderCommand", ValiderCommandProperty_Execute, new IExtendedInputGesture[] { });

        public ViewCommand ValiderCommand
        {
            get
            {
                return GetValue<ViewCommand>(ValiderCommandProperty);
            }
        }

        // Exécution de la commande Valider
        private static void ValiderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerListeEcranModule> e)
        {
            // Valider returns the selected screen only after a successful save. If the save fails,
            // the form stays open. On success, the selected Id goes to MethodeRetour when both a
            // selection and a callback exist, and the form then closes with OK even when no screen
            // is selected.
            if (e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
            {
                if (e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && e.EntityView._parametres != null && e.EntityView._parametres.MethodeRetour != null)
                {
                    e.EntityView._parametres.MethodeRetour(e.EntityView.CurrentItems.CurrentItem.Id);
                }
                UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.OK;
            }
        }

        public static readonly ViewBase<ListOfEntities<ParamEcran>>.ViewCommandProperty<AdministrerListeEcranModule>
            AnnulerCommandProperty = new ViewCommandProperty<AdministrerListeEcranModule>(
            "AnnulerCommand", AnnulerCommandProperty_Execute, new IExtendedInputGesture[] { });

        public ViewCommand AnnulerCommand
        {
            get
            {
                return GetValue<ViewCommand>(AnnulerCommandProperty);
            }
        }

        // Exécution de la commande Annuler
        private static void AnnulerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerListeEcranModule> e)
        {
            // Annuler passes null to MethodeRetour to signal that no screen was chosen. The form
            // then closes with Cancel, without saving.
            if (e.EntityView._parametres.MethodeRetour != null)
            {
                e.EntityView._parametres.MethodeRetour(null);
            }
            UIManager.DefaultPresenter.CurrentForm.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Description de la commande SaisieFormuleCommand
        /// </summary>
        /// <remarks>Lance le dialogue de saisie de la formule</remarks>
        public static readonly ViewBase<ListOfEntities<ParamEcran>>.ViewCommandProperty<AdministrerListeEcranModule>
            SaisieFormuleCommandProperty = new ViewCommandProperty<AdministrerListeEcranModule>(
            "SaisieFormuleCommand", SaisieFormuleCommandProperty_Execute, SaisieFormuleCommandProperty_CanExecute, new IExtendedInputGesture[] { });

        /// <summary>
        /// The second DependOn re-evaluates CanExecute when any item's EstVisaManuel changes, not
        /// only when the selection moves.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems[AnyItems].RegleVisaAuto.EstVisaManuel")]
        public ViewCommand SaisieFormuleCommand
        {
            get
            {
                return GetValue<ViewCommand>(SaisieFormuleCommandProperty);
            }
        }

        /// <summary>
        /// Methode associé à la description de la commande SaisieFormuleCommand de la vue AdministrerListeEcranModule
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évenement</param>
        /// <param name="e">Valeurs passée en paramètre de l'événement</param>
        private static void SaisieFormuleCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AdministrerListeEcranModule> e)
        {
            // Formula entry is enabled only when a screen is selected and its automatic visa rule
            // is not manual. For example, with EstVisaManuel set to true the button is disabled.
            e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.RegleVisaAuto.EstVisaManuel == false;
        }

        private static void SaisieFormuleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerListeEcranModule> e)
        {
            // Opens the formula assistant on the DonneeFormule of the automatic visa rule and asks
            // for a Bool result type. DonneeFormuleViewInstance_Validating compiles formulas with
            // the same type.
            AssistantSaisieFormuleProxyManager.OuvrirSaisieFormule(e.EntityView.CurrentItems.CurrentItem.RegleVisaAuto.DonneeFormule, EnumTypeDonnee.Bool);
        }

        /// <summary>
        /// Description de la commande PrevisualiserEcranCommand
        /// </summary>
        /// <remarks>Visualise l'écran sélectionnée</remarks>
        public static readonly ViewBase<ListOfEntities<ParamEcran>>.ViewCommandProperty<AdministrerListeEcranModule>
            PrevisualiserEcranCommandProperty = new ViewCommandProperty<AdministrerListeEcranModule>(
            "PrevisualiserEcranCommand", PrevisualiserEcranCommandProperty_Execute, PrevisualiserEcranCommandProperty_CanExecute, new IExtendedInputGesture[] { });

        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand PrevisualiserEcranCommand
        {
            get
            {
                return GetValue<ViewCommand>(PrevisualiserEcranCommandProperty);
            }
        }

        /// <summary>
        /// Méthode associé à la description de la commande PrevisualiserEcranCommand de la vue AdministrerListeEcranModule.
        /// </summary>
        /// <param name="sender">Objet à l'origine de l'évenement.</param>
        /// <param name="e">Valeurs passée en paramètre de l'événement.</param>
        private static void PrevisualiserEcranCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<AdministrerListeEcranModule> e)
        {
            // Development screens cannot be previewed. Information and work screens can, once one
            // is selected.
            e.CanExecute = e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.TypeEcran != EnumTypeEcran.EcranDeveloppe;
        }

        private static void PrevisualiserEcranCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerListeEcranModule> e)
        {
            // Any error from VisualiserEcran is reported through CheckBusinessResult.
            e.EntityView.CheckBusinessResult(ParamEcranHelper.VisualiserEcran(e.EntityView.CurrentItems.CurrentItem.Id, null, e.EntityView));
        }

        /// <summary>
        /// Initialise l'écran suivant les paramètres transmis.
        /// </summary>
        /// <param name="parametres">Paramètre d'administration communs.</param>
        public void Initialiser(ParamAdministrerListeEcranForm parametres)
        {
            // Null parameters are accepted only when TestUiFormProxy is set, and then an empty
            // ParamAdministrerListeEcranForm is used. Otherwise an ArgumentNullException is thrown
            // before anything is loaded.
            if (parametres == null)
            {
                if (TestUiFormProxy)
                {
                    parametres = new ParamAdministrerListeEcranForm();
                }
                else
                {
                    throw new ArgumentNullException("parametres", "Le paramétre de la fenêtre de la liste des écrans ne doit pas être null");
                }
            }
            
            _parametres = parametres;
            
            // Loads every screen. This same call also serves the refresh path after the provider
            // cache has been cleared in Manager_PreviewCommandExecuted.
            BusinessResult<List<ParamEcran>> listeParamEcran = InstanceFor<ParamEcranDataProvider>(
                ParamEcranDataProvider.DataProviderDescription).ObtenirListeParamEcran(null);
            // If loading fails, the error is reported and the list is not reloaded.
            // ArborescenceClasseMetierDataProvider.Clear still runs below in every case.
            if (CheckBusinessResult(listeParamEcran))
            {
                CurrentEntities.LoadFrom(listeParamEcran.Value);
                // Primary sort on Code, secondary sort on Titre. Each call adds these two
                // descriptions to the existing collection.
                CurrentItems.SortDescriptions.Add(new SortDescription(ParamEcranView.CodeProperty.Name, ListSortDirection.Ascending));
                CurrentItems.SortDescriptions.Add(new SortDescription(ParamEcranView.TitreProperty.Name, ListSortDirection.Ascending));
                // Tries to select the screen with EcranIdSelectionne. If no item has that id, for
                // instance when it was not set, the first item in sort order is selected. An empty
                // list selects nothing.
                if (CurrentItems.Count > 0 && _parametres != null && !CurrentItems.MoveCurrentToFirst(p => p.Id == _parametres.EcranIdSelectionne))
                {
                    CurrentItems.MoveCurrentToFirst();
                }
            }
            ArborescenceClasseMetierDataProvider.Clear();
        }
		
        /// <summary>
        /// Tells whether the selected screen is in use. On the first call it loads all screen ids
        /// and asks the administration service which of them are used in the active perimeter, then
        /// caches that list. If either call fails, the errors are merged and Value keeps its
        /// default. This relies on a selected item, which the delete CanExecute check requires.
        /// </summary>
        private BusinessResult<bool> EcranEnCoursEstUtilise()
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            if (_listeEcranUtilise == null)
            {
                BusinessResult<List<ParamEcran>> listeEcran = InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirListeParamEcran(null);
                result.Merge(listeEcran);
                if (result.IsSuccess)
                {
                    BusinessResult<List<Guid>> listeEcranUtilise = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeEcranUtilise(listeEcran.Value.Select(e => e.Id), ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                    result.Merge(listeEcranUtilise);
                    if (result.IsSuccess)
                    {
                        _listeEcranUtilise = listeEcranUtilise.Value;
                    }
                }
            }
            if (result.IsSuccess)
            {
                result.Value = _listeEcranUtilise.Contains(CurrentItems.CurrentItem.Id);
            }
            return result;
        }

        
        /// <summary>
        /// The logo lookup gets an action that opens logo administration for the ParamEcranInfoView
        /// that raised the event. The sender is cast with as, so any other sender type gives null.
        /// </summary>
        void ParamLogoLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupParamLogo> e)
        {
            e.Params.ActionOuvrirAdministrationLogo = () => OuvrirAdministrerLogo(sender as ParamEcranInfoView);
        }

        /// <summary>
        /// Rejects duplicate codes and titles among screens of the same perimeter. The item being
        /// validated is excluded by its Id.
        /// </summary>
        private void ParamEcranViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamEcran, ParamEcranView> e)
        {
            ParamEcranView ecran = e.EntityView;

            // Codes are compared without accents, trimmed and lowercased. For example, " Écran1"
            // and "ecran1" collide when they share a PerimetreId.
            string codeEcran = StringHelperBrameRio.WithoutAccent(ecran.Code).Trim().ToLower(CultureInfo.CurrentUICulture);

            if (CurrentItems.Any(ec => !GuidHelper.IsEqual(ec.Id, ecran.Id) && GuidHelper.IsEqual(ec.PerimetreId,ecran.PerimetreId) 
                && string.Equals(StringHelperBrameRio.WithoutAccent(ec.Code).Trim().ToLower(CultureInfo.CurrentUICulture), codeEcran)
                ))
            {
                e.BusinessResult.AddError(() => ecran.Code, BusinessErrorKindsApplicationParametree.CodeEcranExisteDeja,
                    BusinessErrorResApplicationParametree.ParamEcran.CodeEcranExisteDeja);
            }
            // Titles are compared after trimming only, so the comparison is case- and
            // accent-sensitive: "Liste" and "liste" do not collide. A null Titre skips this check.
            if (ecran.Titre != null && CurrentItems.Any(ec => !GuidHelper.IsEqual(ec.Id, ecran.Id) && GuidHelper.IsEqual(ec.PerimetreId,ecran.PerimetreId) 
                && string.Equals(ec.Titre.Trim(), ecran.Titre.Trim())))
            {
                e.BusinessResult.AddError(() => ecran.Titre, BusinessErrorKindsApplicationParametree.DonneeExisteDeja,
                    BusinessErrorResApplicationParametree.ParamEcran.NomExisteDeja);
            }
        }

        /// <summary>
        /// New screens start as information screens with an empty ParamEcranInfo. This fits the
        /// information-tab rights above.
        /// </summary>
        private void ParamEcranViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamEcran, ParamEcranView> e)
        {
            e.NewEntity.EcranInfo = new ParamEcranInfo();
            e.NewEntity.TypeEcran = EnumTypeEcran.EcranInformation;
        }

        /// <summary>
        /// Saves added, modified and deleted screens through the administration service. Before
        /// sending, it gives fresh formula ids to rules of modified screens that are outside the
        /// parametrage version in progress.
        /// </summary>
        void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Only screens that existed before and were modified are kept. This is a deferred
            // query, so each loop below enumerates CurrentItems again.
            IEnumerable<ParamEcranView> listeElementModifieView = CurrentItems.Where(elem => !elem.IsAdded && elem.IsModified);
            BusinessResult resultatServeur = new BusinessResult();

           // ParamEcranRules picks the immutable element ids of the modified screens. The version
           // service then returns those that are part of the version in progress for the active
           // perimeter.
           IEnumerable<Guid> elementImmuableDansCurrentItem = ParamEcranRules.ConstituerListeElementImmuable(listeElementModifieView.Select(ec => ec.Entity));
           BusinessResult<List<Guid>> listeParametrageEnCoursBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(elementImmuableDansCurrentItem, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
           resultatServeur.Merge(listeParametrageEnCoursBr);
            // If the version lookup fails, nothing is sent to the server.
            if (resultatServeur.IsSuccess)
            {
                // Rules in the version in progress keep their formula ids. Every other rule gets a
                // new Guid. For example, a screen whose automatic visa rule Id is not in the
                // returned list gets a new formula id. The condition-of-relevance loop below
                // follows the same rule.
                foreach (ParamEcranView checkAdd in listeElementModifieView.Where(u => !listeParametrageEnCoursBr.Value.Any(id => u.RegleVisaAuto.Id.Equals(id))))
                {
                    checkAdd.RegleVisaAuto.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }
                foreach (ParamEcranView checkAdd in listeElementModifieView.Where(u => !listeParametrageEnCoursBr.Value.Any(id => u.RegleConditionPertinence.Id.Equals(id))))
                {
                    checkAdd.RegleConditionPertinence.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }
                // A screen qualifies only when none of its validation-rule ids is in the returned
                // list. In that case every one of its rules gets new ids for both the Validation
                // and the IdentificationInstance formulas.
                foreach (ParamEcranView checkAdd in listeElementModifieView.Where(u => u.ParamEcranTravail != null && u.ParamEcranTravail.ListeRegleValidation != null && !listeParametrageEnCoursBr.Value.Any(id => u.ParamEcranTravail.ListeRegleValidation.Select(rv => rv.Id).Contains(id))))
                {
                    checkAdd.ParamEcranTravail.ListeRegleValidation.ForEach(rv =>
                    {
                        rv.Validation.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                        rv.IdentificationInstance.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    });
                }
                // Work screens whose selection criteria are not in the version in progress get a
                // new id for the criteria formula.
                foreach (ParamEcranView checkAdd in listeElementModifieView.Where(u => u.ParamEcranTravail != null && !listeParametrageEnCoursBr.Value.Any(id => u.ParamEcranTravail.CriteresSelectionInstance.Id.Equals(id))))
                {
                    checkAdd.ParamEcranTravail.CriteresSelectionInstance.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }
                // The filter and sort relation loops use the same all-or-nothing test as the
                // validation rules. One relation id in the version keeps the ids of every relation
                // of that screen.
                foreach (ParamEcranView checkAdd in listeElementModifieView.Where(u => u.ParamEcranTravail != null && u.ParamEcranTravail.ListeRelationClasseMetierFiltree != null && !listeParametrageEnCoursBr.Value.Any(id => u.ParamEcranTravail.ListeRelationClasseMetierFiltree.Select(rcm => rcm.Id).Contains(id))))
                {
                    checkAdd.ParamEcranTravail.ListeRelationClasseMetierFiltree.ForEach(rcm =>
                    {
                        rcm.FormuleFiltrage.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    });
                }
                foreach (ParamEcranView checkAdd in listeElementModifieView.Where(u => u.ParamEcranTravail != null && u.ParamEcranTravail.ListeRelationClasseMetierTriee != null && !listeParametrageEnCoursBr.Value.Any(id => u.ParamEcranTravail.ListeRelationClasseMetierTriee.Select(rcm => rcm.Id).Contains(id))))
                {
                    checkAdd.ParamEcranTravail.ListeRelationClasseMetierTriee.ForEach(rcm =>
                    {
                        rcm.FormuleTriage.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    });
                }
                // Sort relations of both the added and the modified entities are converted before
                // they are sent. The conversion replaces the fictitious reference and recomputes
                // EstRelationFiltree.
                IList<ParamEcran> addList = AddedEntities;
               addList.ForEach(ec => TransformerRelationTriPourEnregistrement(ec));
                IList<ParamEcran> modifyList = ModifiedEntities;
               modifyList.ForEach(ec => TransformerRelationTriPourEnregistrement(ec));

                // Collects the added, modified and removed filter and sort relations of the
                // modified work screens, for the server.
                InformationFormulePourModificationEcran InfoFormuleRelationTriFiltre = ObtenirFiltrageEtTri(listeElementModifieView);
              
                // Also sends the authorised perimeter ids and the active perimeter id, together
                // with the three entity lists.
                resultatServeur.Merge(ServiceProviderHelper<IEcranAdministrationService>.Instance.EnregistrerListeParamEcran(addList, modifyList, DeletedEntities, InfoFormuleRelationTriFiltre, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif));
                // Only after a successful server save are the provider cache cleared and a
                // parametrage-change notification queued and sent.
                if (CheckBusinessResult(resultatServeur))
                {
                  InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ClearCache();
                  NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                  NotificationManager.EnvoyerMessages();
                }
            }
        }

        /// <summary>
        /// Restores ItemSaveMode after any save, including the one that ends
        /// RetourAdminsitrationEcranDev. The Any check avoids adding the option twice.
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (!Options.Any(o => o == UIListModuleOptions.ItemSaveMode))
            {
                AddOption(UIListModuleOptions.ItemSaveMode);
            }
        }

        /// <summary>
        ///  Transforme les reférences des relations de classes métier stockées dans le viewModel en leur identifier.
        /// </summary>
        /// <param name="ec">L'écran à enregistrer.</param>
        private static void TransformerRelationTriPourEnregistrement(ParamEcran ec)
        {
            // Applies only to work screens that have sort relations. A sort relation that
            // references the fictitious sort-on-current-items id gets a null reference.
            // EstRelationFiltree is then true when the reference equals the Id of a filtered
            // relation of the same screen. For example, a relation that had the fictitious id ends
            // up with a null reference and matches no filtered relation that has a non-null Id.
            if (ec.TypeEcran == EnumTypeEcran.EcranTravail && ec.ParamEcranTravail.ListeRelationClasseMetierTriee != null)
            {
                ec.ParamEcranTravail.ListeRelationClasseMetierTriee.ForEach(rt =>
                    {
                        if (Equals(rt.ReferenceRelationOuFiltreId, new Guid(AdministrerEcranTravailModule.IdFictifTriSurCurrentItems)))
                        {
                            rt.ReferenceRelationOuFiltreId = null;
                        }
                        rt.EstRelationFiltree = ec.ParamEcranTravail.ListeRelationClasseMetierFiltree.Any(rf => Equals(rf.Id, rt.ReferenceRelationOuFiltreId));
                    });
            }
        }

        /// <summary>
        /// Intercepts Refresh and Delete before the manager executes them.
        /// </summary>
        void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.RefreshCommand))
            {
                bool continuer = false;
                MessageBoxResult boxResult = MessageBoxResult.No;
                // The user is asked only when there are changes to save. If there are none,
                // boxResult stays No, so the cancel branch runs and the reload still happens.
                if (IsRecordable)
                {
                    boxResult = DialogBox.ShowApplyUpdates();
                }
                // No discards the changes and reloads. Yes reloads only if the save succeeds. Any
                // other answer leaves the list untouched.
                if (boxResult == MessageBoxResult.No)
                {
                    Manager.CancelExecutedDefault(this);
                    continuer = true;
                }
                else if (boxResult == MessageBoxResult.Yes)
                {
                    continuer = Manager.SaveExecutedDefault(this);
                }
                if (continuer)
                {
                    // The finally block turns the wait status off even if reloading throws. The
                    // cache is cleared first so that Initialiser reads fresh data.
                    Wait.EnableWaitStatus();
                    try
                    {
                        InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ClearCache();
                       Initialiser(_parametres);
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                }
            }
            // Deletion is blocked when the selected screen is in use: a message is shown and
            // CanExecute is set to false. If the usage check itself fails, its error is reported
            // and CanExecute is left as it was.
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                BusinessResult<bool> result = EcranEnCoursEstUtilise();
                if (CheckBusinessResult(result))
                {
                    if (result.Value)
                    {
                        DialogBox.ShowMessage(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.AdministrerListeEcranForm.SuppressionEcranImpossible"), MessageBoxButton.OK);
                        e.CanExecute = false;
                    }
                }
            }
        }

        void Manager_PreviewCommandCanExecute(object sender, PreviewCommandEventArgs e)
        {
            if (e.Command.Equals(UIModuleManager.DeleteCommand))
            {
                // Delete is enabled only for information or work screens owned by the active
                // perimeter. Development screens are removed through their own dialog instead.
                e.CanExecute = CurrentItems.CurrentItem != null && (CurrentItems.CurrentItem.TypeEcran == EnumTypeEcran.EcranInformation || CurrentItems.CurrentItem.TypeEcran == EnumTypeEcran.EcranTravail) &&  CurrentItems.CurrentItem.PerimetreId.Equals(ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            }
        }

        void DonneeFormuleViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DonneeFormule, DonneeFormuleView> e)
        {
            // Every formula is compiled as a Bool expression in the context of the authorised and
            // active perimeters. Compilation errors become validation errors on the formula.
            e.BusinessResult.Merge(DonneeFormuleView.CompilerFormule(e.EntityView, EnumTypeDonnee.Bool, false, null, null, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, true, false));
        }

        /// <summary>
        /// Permet d'ouvrir l'écran d'administration des logos
        /// </summary>
        /// <param name="ecran">Ecran sélectionné</param>
        private static void OuvrirAdministrerLogo(ParamEcranInfoView ecran)
        {
            // The dialog starts from the current LogoId. On return, CheckEditState is called on
            // the screen before the new logo id and image are stored.
            ParamAdministrerLogoForm parametres =
                new ParamAdministrerLogoForm
                    {
                        LogoId = ecran.LogoId,
                        ActionRetour = (id, image) =>
                        {
                            ecran.CheckEditState();
                            ecran.LogoId = id;
                            ecran.FichierLogo = image;
                        }
                    };

            UIFormProxy<AdministrerLogoFormProxy>.Instance.ShowDialog(parametres, default(DialogHostButton));
            // After the dialog closes, change notifications are raised for both logo properties so
            // that the bound controls refresh.
            ParamEcranInfoView.LogoIdProperty.RaiseProperty(ecran);
            ParamEcranInfoView.FichierLogoProperty.RaiseProperty(ecran);
        }

        /// <summary>
        /// Détermine les informations de filtres et tri à mettre à jour pour les écrans modifiés selon leur relations de classes métier
        /// </summary>
        /// <param name="listeElementModifieView">les écrans modifiés</param>
        /// <returns>les informations nécessaire au serveur pour la mise à jour des filtres et tri</returns>
        private static InformationFormulePourModificationEcran ObtenirFiltrageEtTri(IEnumerable<ParamEcranView> listeElementModifieView)
        {
            // For each modified work screen, this gathers the ids of added and modified filter and
            // sort relations, plus the removed relations as returned by GetRemovedItems. A list
            // that is null or now empty is skipped entirely, including its removed items. Other
            // screen types add nothing.
            InformationFormulePourModificationEcran filtrageEtTriPourEcranModifie = new InformationFormulePourModificationEcran();
            listeElementModifieView.ForEach(elt =>
            {
                if (elt.TypeEcran == EnumTypeEcran.EcranTravail)
                {
                    if (elt.ParamEcranTravail.ListeRelationClasseMetierFiltree != null && elt.ParamEcranTravail.ListeRelationClasseMetierFiltree.Count > 0)
                    {
                        filtrageEtTriPourEcranModifie.ListeRelationClasseMetierFiltreeIdAjouteePourEcranModifie.AddRange(ParamEcranTravailView.ListeRelationClasseMetierFiltreeProperty.GetAddedItems(elt.ParamEcranTravail.ListeRelationClasseMetierFiltree).Select(r => r.Id));
                        filtrageEtTriPourEcranModifie.ListeRelationClasseMetierFiltreeIdModifieePourEcranModifie.AddRange(ParamEcranTravailView.ListeRelationClasseMetierFiltreeProperty.GetModifiedItems(elt.ParamEcranTravail.ListeRelationClasseMetierFiltree).Select(r => r.Id));
                        filtrageEtTriPourEcranModifie.ListeRelationClasseMetierSupprimeeFiltreePourEcranModifie.AddRange(ParamEcranTravailView.ListeRelationClasseMetierFiltreeProperty.GetRemovedItems(elt.ParamEcranTravail.ListeRelationClasseMetierFiltree));
                    }
                    if (elt.ParamEcranTravail.ListeRelationClasseMetierTriee != null && elt.ParamEcranTravail.ListeRelationClasseMetierTriee.Count > 0)
                    {
                        filtrageEtTriPourEcranModifie.ListeRelationClasseMetierTrieeIdAjouteePourEcranModifie.AddRange(ParamEcranTravailView.ListeRelationClasseMetierTrieeProperty.GetAddedItems(elt.ParamEcranTravail.ListeRelationClasseMetierTriee).Select(r => r.Id));
                        filtrageEtTriPourEcranModifie.ListeRelationClasseMetierTrieeIdModifieePourEcranModifie.AddRange(ParamEcranTravailView.ListeRelationClasseMetierTrieeProperty.GetModifiedItems(elt.ParamEcranTravail.ListeRelationClasseMetierTriee).Select(r => r.Id));
                        filtrageEtTriPourEcranModifie.ListeRelationClasseMetierSupprimeeTrieePourEcranModifie.AddRange(ParamEcranTravailView.ListeRelationClasseMetierTrieeProperty.GetRemovedItems(elt.ParamEcranTravail.ListeRelationClasseMetierTriee));
                    }
                }
            });
            return filtrageEtTriPourEcranModifie;
        }

        /// <summary>
        /// Retourne le notification manager.
        /// </summary>
        /// <value>Le notification manager.</value>
        public NotificationManager NotificationManager
        {
            // The notification manager is created on first access and reused for every later save.
            get
            {
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }
                return _notificationManager;
            }
        }
    }
}
