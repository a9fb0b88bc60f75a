/*
 * Provides the list screen for administering saved display views: loading them with a filter,
 * renaming, changing their shared or collaborative flags, deleting, exporting and importing them.
 * Loading goes through Manager_LoadExecuted and AppliquerFiltreCommand, which build a FiltreVue
 * from the three filter flags and fill CurrentEntities from the data provider. Saving sends the
 * modified entities to IVueService, and deleting a row triggers a save at once. Before a delete,
 * one handler builds the confirmation message and another can block the delete. Export serializes
 * a TransfertVue into a .cvu file, and import reads one back, keeps only views whose creator
 * exists, and reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Forms;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.DataProvider;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.UIRules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// Read-only list module over VueUI entities, whose handlers are wired in the constructor and
    /// whose commands are static handlers that reach the instance through e.EntityView.
    /// </summary>
    public class AdministrerVuesModule : UIListModule<VueUI, VueUIView>
    {
        #region Global attributes (GlobalAttributes)
        /// <summary>
        /// Flag copied into TransfertVue.DoitSupprimerVuesCommunes on export; an import of that
        /// file then asks to delete every common view before inserting its own.
        /// </summary>
        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, bool> SupprimerVuesCommunesVVPProperty = new ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, bool>("SupprimerVuesCommunesVVP");

        public bool SupprimerVuesCommunesVVP
        {
            get { return GetValue<bool>(SupprimerVuesCommunesVVPProperty); }
            set { SetValue<bool>(SupprimerVuesCommunesVVPProperty, value); }
        }

        /// <summary>
        /// Created on first use by the DataProviderVueUi getter; read that property rather than
        /// this field.
        /// </summary>
        private VueUIDataProvider _dataProviderVueUi;

        /// <summary>
        /// Created on first use by the ContexteDossier getter, which InitialiserVisibilitéExport
        /// reads.
        /// </summary>
        private ContextDossierCourant _contexteDossier;

        #endregion

        #region Initializations (Initializations)
        public override void OnInitialized()
        {
            // The base initialization runs first so the manager and the view properties exist
            // before they are set and used below.
            base.OnInitialized();

            // Charger la liste des vues à afficher
            VuesCommunesVVP = true;
            // Both flags are set before the default load, so the first filter asks for both common
            // and collaborative views; VuesTousUtilisateursVVP is not set here and keeps whatever
            // value it already has.
            VuesCollaboratifVVP = true;
            // Raises the load through the manager, which reaches Manager_LoadExecuted because the
            // constructor subscribed it.
            Manager.LoadExecutedDefault(this);

            // Gérer les droits
            EditionRightType = RightType.None;
            // Export visibility depends on the current file context, so it is decided once here
            // rather than per command.
            InitialiserVisibilitéExport();
        }
        #endregion

        #region Data providers (DataProviders)
        private VueUIDataProvider DataProviderVueUi
        {
            get
            {
                if (_dataProviderVueUi == null)
                {
                    // Lazily resolves the shared provider, so every later call in this module uses
                    // the same instance and its cache.
                    _dataProviderVueUi = InstanceFor<VueUIDataProvider>(VueUIDataProvider.Description);
                }

                return _dataProviderVueUi;
            }
        }

        private ContextDossierCourant ContexteDossier
        {
            get
            {
                if (_contexteDossier == null)
                {
                    // Lazily resolved the same way as the data provider and cached in the field.
                    _contexteDossier = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                }

                return _contexteDossier;
            }
        }
        #endregion

        #region Constructor (Constructor)
        /// <summary>
        /// Passes the ReadOnly option to the base list module, then wires every event handler
        /// before any load can run.
        /// </summary>
        public AdministrerVuesModule()
          : base(UIModuleBaseOptions.ReadOnly)
        {
            Manager.LoadExecuted += new EventHandler<ExecutedEventArgs>(Manager_LoadExecuted);
            Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
            // PreviewDeleteItems can veto a delete by setting Handled, and DeleteRequestMessage
            // supplies the confirmation text shown before it.
            CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
            
            // Initialisation du tri
            CurrentItems.SortDescriptions.Add(new SortDescription("EcranVVP", ListSortDirection.Ascending));
            CurrentItems.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));

            // Abonnement aux évènements
            VueUIView.CodeProperty.Changing += CodeProperty_Changing;
            VueUIView.EstCommuneProperty.Changing += EstCommuneProperty_Changing;
            VueUIView.EstCollaboratifProperty.Changing += EstCollaboratifProperty_Changing;
            // A deleted row is saved at once, without waiting for an explicit save.
            VueUIView.VueUIViewInstance.Delete += new EventHandler<EntityInstancePropertyBaseEventArgs<VueUI, VueUIView>>(VueUIViewInstance_Delete);
        }
        #endregion

        #region Methods (Methods)
        /// <summary>
        /// Blocks a delete by setting e.Handled when CheckBusinessResult reports the collected
        /// errors; the checks only run when ClientContext.Current.DomainId equals 101, and
        /// otherwise the empty result lets the delete proceed.
        /// </summary>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<VueUIView> e)
        {
            var result = new BusinessResult();

            //Lors de la suppression d'une vue standard
            //on vérifie qu'un autre vue standard est présente
            if (ClientContext.Current.DomainId == 101)
            {
                //Récupération des codes des fenêtres présents dans la liste des vues supprimées
                var listeCodesFenetresSupprimees = CurrentItems.Select(item => item.CodeFenetre).Distinct().ToList();
                // These are the rows the user asked to delete, as passed in by the event.
                var listeVueSupprimees = e.DeleteItems;

                // Example: if window A has a single listed view and that view is among the deleted
                // rows, the check below adds the last-standard-view error for A; with two listed
                // views for A, no error is added.
                foreach (var codeFenetre in listeCodesFenetresSupprimees)
                {
                    //Si pour une fenêtre toutes les vues sont supprimées, on lève une erreur
                    if (listeVueSupprimees.Where(item => string.Equals(item.CodeFenetre, codeFenetre)).HasElement() && CurrentItems.Where(item => string.Equals(item.CodeFenetre, codeFenetre)).HasOnlyOneElement())
                    {
                        result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Transverses.Vues.AdministrerVuesForm.SupressionImpossibleDerniereVueStandard");
                    }
                }

                //Si la vue en cours est une vue standard et par défaut
                //on lève une erreur
                foreach (var vueASupprimer in listeVueSupprimees)
                {
                    // A view flagged as default, or as collaborative default, can never be deleted
                    // here; the error is added once for each such row.
                    if (vueASupprimer.EstDefaut == true || vueASupprimer.EstDefautCollaboratif == true)
                    {
                        result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Transverses.Vues.AdministrerVuesForm.SupressionImpossibleVueStandardDefaut");
                    }
                }
            }

            // Handled is true only when the result carries errors, which cancels the delete; a
            // result with no errors lets it go ahead.
            e.Handled = !CheckBusinessResult(result);
        }

        /// <summary>
        /// Enregistre les modifications lors de la suppression d'une vue
        /// </summary>
        private void VueUIViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<VueUI, VueUIView> e)
        {
            // Runs the manager's default save, so Manager_SaveExecuted sends the pending changes,
            // including this removal, to the service.
            Manager.SaveExecutedDefault(this);
        }

        /// <summary>
        /// Asks for confirmation only when the collaborative flag is being cleared; setting it to
        /// true or null passes without a prompt.
        /// </summary>
        void EstCollaboratifProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<VueUI, VueUIView, bool?> e)
        {
            // Any answer other than OK cancels the proposed value, so the flag keeps its previous
            // state.
            if (e.ProposedValue == false && DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.ConfirmationNonCollaboratif")) != System.Windows.MessageBoxResult.OK)
            {
                // Cancelling here leaves the row's value unchanged without raising an error.
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// Same rule as the collaborative flag: clearing the common flag needs an OK from the user,
        /// and any other answer keeps the old value.
        /// </summary>
        void EstCommuneProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<VueUI, VueUIView, bool?> e)
        {
            if (e.ProposedValue == false && DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.ConfirmationNonCommune")) != System.Windows.MessageBoxResult.OK)
            {
                e.CancelValue = true;
            }
        }

        /// <summary>
        /// Checks on each rename whether the creator already has a view with the proposed code on
        /// the same window, and reports it as an error on the Code property.
        /// </summary>
        void CodeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<VueUI, VueUIView, string> e)
        {
            var loginCreateur = e.EntityView.LoginCreateur;
            // The uniqueness check is scoped to the triple of creator login, window code and
            // proposed code, so the same code may exist for another user or another window.
            var result = DataProviderVueUi.VueExiste(loginCreateur, e.EntityView.CodeFenetre, e.ProposedValue);

            // The error is flagged only when the lookup succeeded and returned true; a failed
            // lookup is reported by CheckBusinessResult alone.
            if (CheckBusinessResult(result) && result.Value)
            {
                string nomFenetre = ApplicationResources.Instance.GetString(VueUIRules.CreerRessourceString(e.EntityView.CodeFenetre));
                // The proposed value is not cancelled; the row keeps the new code and carries a
                // business error naming the creator and the localized window name.
                e.EntityView.CheckBusinessError(() => e.EntityView.Code, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Transverses.Vues.AdministrerVuesForm.ErreurCodeExistant", loginCreateur, nomFenetre);
            }
        }

        /// <summary>
        /// Builds the delete confirmation text from the selected rows; when no case applies,
        /// e.Message keeps the text the event already carried.
        /// </summary>
        void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<VueUIView> e)
        {
            ReadOnlyCollection<VueUIView> selectedItems = e.DeleteItems;
            var estCommun = false;
            var estAutreUtilisateur = false;
            // A row belongs to another user when its creator login is set and differs from this
            // collaborator code; a blank login counts as nobody else's.
            var codeUtilisateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;

            if (selectedItems.HasElement())
            {
                // One selected row gives messages that name the view code (and the creator), while
                // several rows give generic messages.
                if (selectedItems.HasOnlyOneElement())
                {
                    if (selectedItems[0].EstCommune == true)
                    {
                        e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.SuppressionVueCommune1", selectedItems[0].Code);
                        estCommun = true;
                    }

                    if (!String.IsNullOrWhiteSpace(selectedItems[0].LoginCreateur) && !String.Equals(codeUtilisateur, selectedItems[0].LoginCreateur))
                    {
                        // Overwrites the common-view message if both apply, but the combined check
                        // below replaces it again.
                        e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.SuppressionVueAutreUti1", selectedItems[0].Code,
                          selectedItems[0].LoginCreateur);
                        estAutreUtilisateur = true;
                    }

                    // Example: a common view created by another login matches both tests, so the
                    // combined message naming the code and the creator is the one shown.
                    if (estCommun && estAutreUtilisateur)
                    {
                        e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.SuppressionVuesCommuneAutreUti1", selectedItems[0].Code, selectedItems[0].LoginCreateur);
                        // Nothing follows in this branch, so this return only ends the handler
                        // early.
                        return;
                    }
                }
                else
                {
                    // For several rows, the flags are combined over the whole selection: one
                    // common row or one row of another user is enough to set each flag.
                    foreach (VueUIView vue in selectedItems)
                    {
                        if (vue.EstCommune == true)
                        {
                            estCommun = true;
                        }

                        if (!String.IsNullOrWhiteSpace(vue.LoginCreateur) && !String.Equals(codeUtilisateur, vue.LoginCreateur))
                        {
                            estAutreUtilisateur = true;
                        }
                    }

                    // The assignments run in order and each overwrites the last, so the combined
                    // message wins when both flags are set, then the other-user message, then the
                    // common one.
                    if (estCommun)
                    {
                        e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.SuppressionVuesCommunesMulti");
                    }

                    if (estAutreUtilisateur)
                    {
                        e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.SuppressionVueAutreUtiMulti");
                    }

                    if (estCommun && estAutreUtilisateur)
                    {
                        e.Message = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.SuppressionVueCommuneAutreUtiMulti");
                    }
                }
            }
        }

        /// <summary>
        /// Sauvegarder la liste des vues sur la base de données
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Only modified entities are converted and sent; they go out as one list in a single
            // service call.
            var listeVue = VueUITransformation.ListeVueUIVersListeVue(ModifiedEntities);
            var result = ServiceProviderHelper<IVueService>.Instance.MettreAJourListeVueAdministrer(listeVue);

            // AddedEntities are handed to AjouterListeVues on the data provider only when the
            // service update succeeded, so a failed save leaves the provider as it was.
            if (CheckBusinessResult(result))
            {
                DataProviderVueUi.AjouterListeVues(AddedEntities);
            }
        }

        /// <summary>
        /// Charger la liste des vues à afficher
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The wait status is shown before the data provider call, which may reach the server.
            Wait.ShowWaitStatus();

            // The filter is built from the module's current flag values, so a default load uses
            // the same criteria as the last filter.
            var filtre = CreerFiltre(VuesCollaboratifVVP, VuesCommunesVVP, VuesTousUtilisateursVVP);

            var result = DataProviderVueUi.ChargerVuesUI(filtre);

            // On failure or a null value, CurrentEntities is not reloaded and the grid keeps its
            // previous rows.
            if (CheckBusinessResult(result) && result.Value != null)
            {
                CurrentEntities.LoadFrom(result.Value);
            }
        }
        #endregion

        #region Commands (Commands)
        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, bool> VuesCommunesVVPProperty = new ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, bool>("VuesCommunesVVP");

        /// <summary>
        /// Filter flag read by CreerFiltre as EstCommune when building the load filter.
        /// </summary>
        public bool VuesCommunesVVP
        {
            get { return GetValue<bool>(VuesCommunesVVPProperty); }
            set { SetValue<bool>(VuesCommunesVVPProperty, value); }
        }

        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, bool> VuesCollaboratifVVPProperty = new ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, bool>("VuesCollaboratifVVP");

        /// <summary>
        /// Filter flag read by CreerFiltre as EstCollaboratif when building the load filter.
        /// </summary>
        public bool VuesCollaboratifVVP
        {
            get { return GetValue<bool>(VuesCollaboratifVVPProperty); }
            set { SetValue<bool>(VuesCollaboratifVVPProperty, value); }
        }

        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, bool> VuesTousUtilisateursVVPProperty = new ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, bool>("VuesTousUtilisateursVVP");

        /// <summary>
        /// When false, CreerFiltre restricts the load to the current collaborator's login; when
        /// true, no login is set on the filter.
        /// </summary>
        public bool VuesTousUtilisateursVVP
        {
            get { return GetValue<bool>(VuesTousUtilisateursVVPProperty); }
            set { SetValue<bool>(VuesTousUtilisateursVVPProperty, value); }
        }

        /// <summary>
        /// The collaborative column uses the edit right only in collaborative mode, and in any
        /// other mode the column gets RightType.None.
        /// </summary>
        [DependOn("EditionRightType")]
        public RightType ColonneCollaboratifRightType
        {
            get
            {
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif)
                {
                    return EditionRightType;
                }
                else
                {
                    return RightType.None;
                }
            }
        }

        /// <summary>
        /// Static right for the collaborative checkbox: ReadOnly in collaborative mode, None
        /// otherwise, and not tied to EditionRightType.
        /// </summary>
        public static RightType CBCollaboratifRightType
        {
            get
            {
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Collaboratif)
                {
                    return RightType.ReadOnly;
                }
                else
                {
                    return RightType.None;
                }
            }
        }

        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, RightType> EditionRightTypeProperty = new ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, RightType>("EditionRightType");

        /// <summary>
        /// Switched between None and ReadOnly by ModifierTableauCommand, and read by
        /// ColonneCollaboratifRightType.
        /// </summary>
        public RightType EditionRightType
        {
            get { return GetValue<RightType>(EditionRightTypeProperty); }
            set { SetValue<RightType>(EditionRightTypeProperty, value); }
        }

        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, System.Windows.Visibility> ExportVisibilityProperty = new ViewBase<ListOfEntities<VueUI>>.ViewValueProperty<AdministrerVuesModule, Visibility>("ExportVisibility");

        /// <summary>
        /// Set once by InitialiserVisibilitéExport during initialization.
        /// </summary>
        public Visibility ExportVisibility
        {
            get { return GetValue<Visibility>(ExportVisibilityProperty); }
            set { SetValue<Visibility>(ExportVisibilityProperty, value); }
        }

        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewCommandProperty<AdministrerVuesModule> AppliquerFiltreCommandProperty = new ViewBase<ListOfEntities<VueUI>>.ViewCommandProperty<AdministrerVuesModule>("AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute);

        public ViewCommand AppliquerFiltreCommand
        {
            get { return GetValue<ViewCommand>(AppliquerFiltreCommandProperty); }
        }

        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewCommandProperty<AdministrerVuesModule> ExportCommandProperty = new ViewBase<ListOfEntities<VueUI>>.ViewCommandProperty<AdministrerVuesModule>("ExportCommand", ExportCommandProperty_Execute);

        public ViewCommand ExportCommand
        {
            get { return GetValue<ViewCommand>(ExportCommandProperty); }
        }

        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewCommandProperty<AdministrerVuesModule> ImportCommandProperty = new ViewBase<ListOfEntities<VueUI>>.ViewCommandProperty<AdministrerVuesModule>("ImportCommand", ImportCommandProperty_Execute);

        public ViewCommand ImportCommand
        {
            get { return GetValue<ViewCommand>(ImportCommandProperty); }
        }

        public static readonly ViewBase<ListOfEntities<VueUI>>.ViewCommandProperty<AdministrerVuesModule> ModifierTableauCommandProperty = new ViewBase<ListOfEntities<VueUI>>.ViewCommandProperty<AdministrerVuesModule>("ModifierTableauCommand", ModifierTableauCommandProperty_Execute);

        public ViewCommand ModifierTableauCommand
        {
            get { return GetValue<ViewCommand>(ModifierTableauCommandProperty); }
        }

        /// <summary>
        /// Recharger la liste des vues en fonction du filtre
        /// </summary>
        private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerVuesModule> e)
        {
            // The wait status is shown even if the user later cancels at the pending-changes
            // prompt.
            Wait.ShowWaitStatus();

            // The filter is built before any prompt, from the flag values present when the command
            // runs.
            var filtre = CreerFiltre(e.EntityView.VuesCollaboratifVVP, e.EntityView.VuesCommunesVVP, e.EntityView.VuesTousUtilisateursVVP);

            // With pending edits the user must choose to save, discard or cancel, because
            // reloading would replace the rows being edited.
            if (e.EntityView.IsModifying)
            {
                var choixUtilisateur = DialogBox.ShowApplyUpdates("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.FenetreEnEdition");

                // ChoixUtilisateurSauvegarde returns false on Cancel or when the save fails, and
                // in that case no reload happens.
                if (e.EntityView.ChoixUtilisateurSauvegarde(choixUtilisateur))
                {
                    var result = e.EntityView.DataProviderVueUi.ChargerVuesUI(filtre);

                    if (e.EntityView.CheckBusinessResult(result) && result.Value != null)
                    {
                        e.EntityView.CurrentEntities.LoadFrom(result.Value);
                    }
                }
            }
            else
            {
                var result = e.EntityView.DataProviderVueUi.ChargerVuesUI(filtre);

                if (e.EntityView.CheckBusinessResult(result) && result.Value != null)
                {
                    e.EntityView.CurrentEntities.LoadFrom(result.Value);
                }
            }
        }

        /// <summary>
        /// Exporter les vues sélectionnées dans un fichier au dehors
        /// </summary>
        private static void ExportCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerVuesModule> e)
        {
            // Without a selection the export stops and shows the ErreurExport message.
            if (e.EntityView.CurrentItems.SelectedItems.HasElement())
            {
                var transfertVue = new TransfertVue();
                transfertVue.DoitSupprimerVuesCommunes = e.EntityView.SupprimerVuesCommunesVVP;
                // Only ids are taken from the grid rows; the complete Vue objects are then fetched
                // again from the service by those ids.
                var listeIdVue = CreerListeIdVueSelectionnees(e.EntityView.CurrentItems.SelectedItems);

                var result = ServiceProviderHelper<IVueService>.Instance.ChargerVuesParId(listeIdVue);

                // A failed lookup or an empty list shows the same ErreurExport message; when the
                // check fails, Count is not evaluated.
                if (e.EntityView.CheckBusinessResult(result) && result.Value.Count > 0)
                {
                    transfertVue.ListeVue = result.Value;

                    SaveFileDialog saveDialog = new SaveFileDialog();
                    // The file dialog only offers .cvu files, labelled with the localized
                    // FichierVues text.
                    saveDialog.Filter = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.FichierVues") + "|*.cvu";
                    saveDialog.FilterIndex = 1;
                    saveDialog.InitialDirectory = VueUIRules.ObtenirRepertoireDefaut();
                    saveDialog.Title = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.TitreExportVue");
                    saveDialog.FileName = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.NomFichier");

                    if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // The chosen file's location becomes the default directory for the next
                        // export or import dialog, and a failure there is only reported.
                        e.EntityView.CheckBusinessResult(VueUIRules.DefinirRepertoireDefaut(saveDialog.FileName));

                        using (Stream stream = saveDialog.OpenFile())
                        {
                            // The serializer is built from the runtime type of the TransfertVue,
                            // which import reads back with typeof(TransfertVue).
                            DataContractSerializer serializer = new DataContractSerializer(transfertVue.GetType());
                            serializer.WriteObject(stream, transfertVue);
                        }
                    }
                }
                else
                {
                    DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.ErreurExport"), MessageBoxButton.OK);
                    return;
                }
            }
            else
            {
                DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.ErreurExport"), MessageBoxButton.OK);
                return;
            }
        }

        /// <summary>
        /// Méthode permettant de créer la liste des Id des vues sélectionnées
        /// </summary>
        private static List<Guid> CreerListeIdVueSelectionnees(ReadOnlyObservableCollection<VueUIView> listeVuesSelect)
        {
            var listeIdVue = new List<Guid>();

            foreach (var vue in listeVuesSelect)
            {
                listeIdVue.Add(vue.Id);
            }

            return listeIdVue;
        }

        /// <summary>
        /// Méthode permettant de créer le filtre
        /// </summary>
        private static FiltreVue CreerFiltre(bool estCollaboratif, bool estCommune, bool estTousUtilisateurs)
        {
            var filtreVue = new FiltreVue();
            filtreVue.EstCollaboratif = estCollaboratif;
            filtreVue.EstCommune = estCommune;

            if (!estTousUtilisateurs)
            {
                filtreVue.LoginUtilisateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
            }

            return filtreVue;
        }

        /// <summary>
        /// Importer des vues se trouvant dans un fichier
        /// </summary>
        private static void ImportCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerVuesModule> e)
        {
            // The wait status is shown before the file dialog opens.
            Wait.ShowWaitStatus();

            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Filter = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.FichierVues") + "|*.cvu";
            openDialog.FilterIndex = 1;
            openDialog.InitialDirectory = VueUIRules.ObtenirRepertoireDefaut();
            openDialog.Title = ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.TitreImportVues");

            TransfertVue transfert = null;

            if (openDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Remembers the chosen file's location for later dialogs, as on export.
                e.EntityView.CheckBusinessResult(VueUIRules.DefinirRepertoireDefaut(openDialog.FileName));

                try
                {
                    using (Stream stream = openDialog.OpenFile())
                    {
                        DataContractSerializer serializer = new DataContractSerializer(typeof(TransfertVue));
                        // Deserializes the whole .cvu file into a TransfertVue; only IOException
                        // is caught below.
                        transfert = (TransfertVue)serializer.ReadObject(stream);
                    }

                    // A file exported with the delete flag removes every common view on the server
                    // before its own views are inserted.
                    if (transfert.DoitSupprimerVuesCommunes)
                    {
                        // If the user does not confirm, nothing is deleted and nothing is
                        // imported.
                        if (DialogBox.Confirm(ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.ConfirmationImport")) == MessageBoxResult.OK)
                        {
                            var result = ServiceProviderHelper<IVueService>.Instance.SupprimerToutesVuesCommunes();

                            // The import runs only when the deletion succeeded, so a failed delete
                            // leaves the server views as they were.
                            if (e.EntityView.CheckBusinessResult(result))
                            {
                                var listVue = transfert.ListeVue;
                                e.EntityView.CheckBusinessResult(e.EntityView.ImporterVues(listVue));
                            }
                        }
                    }
                    else
                    {
                        var listVue = transfert.ListeVue;
                        e.EntityView.CheckBusinessResult(e.EntityView.ImporterVues(listVue));
                    }
                }
                catch (IOException ex)
                {
                    // I/O failures are traced without a user-facing trace message and then shown
                    // as a business error carrying the exception text.
                    Trace.Write(ex, TraceLevel.Error, ExceptionUserImpact.Silent);
                    var resultEx = new BusinessResult();
                    resultEx.AddError(BusinessErrorKinds.IORef.ThrownError, ex.Message);

                    e.EntityView.CheckBusinessResult(resultEx);
                }
            }
        }

        /// <summary>
        /// Méthode permettant d'importer les vues et détecter si l'utilisateur éxistx ou non
        /// </summary>
        private BusinessResult ImporterVues(List<Vue> listeVue)
        {
            var result = new BusinessResult();

            var vuesAEnregistrer = new List<Vue>();

            foreach (var item in listeVue)
            {
                // One service call per view checks its creator login; each result is merged into
                // the overall result.
                var resultUtilisateurExiste = ServiceProviderHelper<IUtilisateursService>.Instance.CodeUtilisateurExiste(item.LoginCreateur);

                result.Merge(resultUtilisateurExiste);

                // A view is kept only when the check succeeded and the login exists; other views
                // are left out of the save without any separate message.
                if (resultUtilisateurExiste.IsSuccess && resultUtilisateurExiste.Value)
                {
                    vuesAEnregistrer.Add(item);
                }
            }

            // The kept views are saved in one EnregistrerImport call, even when the list is empty.
            result.Merge(ServiceProviderHelper<IVueService>.Instance.EnregistrerImport(vuesAEnregistrer));

            // When the merged result is successful, the user is told, the provider cache is
            // cleared, and a default load runs so the new views appear.
            if (result.IsSuccess)
            {
                DialogBox.ShowInformation(ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.Vues.AdministrerVuesForm.ImportOk"));
                // The cache is cleared before the reload so the load fetches the views again
                // instead of returning the previous list.
                DataProviderVueUi.ViderCache();
                Manager.LoadExecutedDefault(this);
            }

            return result;
        }

        /// <summary>
        /// Turns the answer to the pending-changes prompt into whether the caller should reload:
        /// Cancel gives false, Yes saves and gives false if the save fails, No drops the edits and
        /// gives true.
        /// </summary>
        private bool ChoixUtilisateurSauvegarde(MessageBoxResult choixUtilisateur)
        {
            var doitRecharger = true;

            switch (choixUtilisateur)
            {
                case MessageBoxResult.Cancel:
                    doitRecharger = false;
                    break;
                case MessageBoxResult.Yes:
                    // The manager's save result decides whether the reload may continue.
                    if (!Manager.SaveExecutedDefault(this))
                    {
                        doitRecharger = false;
                    }
                    break;
                case MessageBoxResult.No:
                    ((Lanlavik.Data.IEditableObject)Manager.UIModule).CancelEdit();
                    break;
            }

            return doitRecharger;
        }

        /// <summary>
        /// Toggles editing: None becomes ReadOnly and any other value becomes None, so a right set
        /// elsewhere is reset to None on the next call.
        /// </summary>
        private static void ModifierTableauCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<AdministrerVuesModule> e)
        {
            if (e.EntityView.EditionRightType == RightType.None)
            {
                e.EntityView.EditionRightType = RightType.ReadOnly;
            }
            else
            {
                e.EntityView.EditionRightType = RightType.None;
            }
        }

        private void InitialiserVisibilitéExport()
        {
            // Export is hidden when the current file is a reference file (EstDossierEtalon) and
            // shown otherwise.
            if (ContexteDossier.EstDossierEtalon)
            {
                ExportVisibility = Visibility.Collapsed;
            }
            else
            {
                ExportVisibility = Visibility.Visible;
            }
        }
        #endregion
    }
}
