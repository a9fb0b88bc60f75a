/*
 * Administers one configurable work screen (ParamEcran) inside a modal form. Initialiser either
 * adds a new screen with a blank PAML taken from the designer or loads an existing one, and the
 * constructor wires handlers on the shared view instances, property events and lookup tables.
 * Relation lists, validation rules and reaffectation rules load from IEcranAdministrationService
 * only when first shown, and DescriptionXmlEcran is kept in step with the PAML designer both ways.
 * On save, ManagerEcranTravail_SaveExecuted runs a chain of checks on the designer content, then
 * saves directly through the service, reassigning formula ids and sending a notification.
 * Initialiser must run before any save, because the save path reads the parameter it stores.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Schema;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Net;
using Lanlavik.Security;
using Lanlavik.ServiceModel;
using Lanlavik.Transformer.Base;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Transformer.Paml;
using Lanlavik.Windows.Transformer.Paml.Designer;

using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Calculs;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Administration des paramètres des écrans paramétrables.
	/// </summary>
	/// <UIModel MainEntity="ParamEcran" />
	public class AdministrerEcranTravailModule : UIItemModule<ParamEcran, ParamEcranView>
	{
		#region Inner Classes

        /// <summary>
        /// Bundles what RecupererElementPourControle gathers for path checks on a PAML text.
        /// ControlerOverrideValue reads the class tree and the filtered relations from it.
        /// RechercherFichierCommand only looks at whether building it succeeded.
        /// </summary>
        private class ElementPourControlePath
		{
			/// <summary>
			/// Tree of the work part's master business class, loaded through
			/// ChargerArborescenceClasseMetier.
			/// </summary>
			public ArborescenceClasseMetier ArborescenceClasseMaitre { get; set; }

			/// <summary>
			/// Filled by ParseurPamlRules.DecrypterFichier from the PAML text handed to
			/// RecupererElementPourControle.
			/// </summary>
			public List<DetailPaml> ListePathPaml { get; set; }

			/// <summary>
			/// Either read from the service for this screen id, or copied from the updating
			/// entity's list so that unsaved filtered relations are counted too.
			/// </summary>
			public List<RelationClasseMetierFiltree> ListeRelationFiltree { get; set; }
		}

		#endregion

        #region Champs

        /// <summary>
        /// Stored by Initialiser. GererEnregistrementDirect reads it after a successful save to
        /// call ActionRetour, so it must be set before any save.
        /// </summary>
        private ParamAdministrerEcranTravailForm _parametre;

        /// <summary>
        /// Sentinel id put on sort relations whose ReferenceRelationOuFiltreId is empty when they
        /// are loaded. It marks them as sorting on the current items. Before saving it is set back
        /// to null, and its entries are removed when the master class changes on an already loaded
        /// list.
        /// </summary>
        public static readonly string IdFictifTriSurCurrentItems = "489AEF77-A590-4A76-90B3-358ED1A337D1";

        /// <summary>
        /// When true, Initialiser accepts a null parameter and builds a default one instead of
        /// throwing.
        /// </summary>
        private bool _testUiFormProxy;

        private NotificationManager _notificationManager;

        #endregion

        #region Accéseurs

        public PamlDesignerModule DesignerPamlModule
        {
            // Resolved through InstanceFor on each read. The constructor handlers, OnInitialized,
            // CancelEditInternal and the save chain all reach the designer through this property.
            get { return this.InstanceFor(PamlDesignerModule.Description); }
        }

        public bool TestUiFormProxy
        {
            get { return _testUiFormProxy; }
            set { _testUiFormProxy = value; }
        }

        /// <summary>
        /// Gestionnaire des notifications envoyées par le module.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first read. Later reads return the same instance, so messages queued
                // with AjouterMessageAEnvoyer and sent with EnvoyerMessages go through one
                // manager.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }

                return _notificationManager;
            }
        }

        #endregion

        #region Propriétés inertes

        /// <summary>
        /// Active et désactive le bouton monter
        /// </summary>
        /// <RelatedPropertyName="CurrentItem.ParamEcranTravail.ListeRegleValidation.CurrentPosition" />
        [DependOn("CurrentItem.ParamEcranTravail.ListeRegleValidation.CurrentPosition")]
        public bool DroitAccesPrec
        {
            // True only when the validation rule list is loaded and the cursor is past the first
            // row. With CurrentPosition 0 the move-up button is disabled.
            // RepositionnerRegleCommand also raises this property by hand after a swap.
            get { return this.CurrentItem?.ParamEcranTravail?.ListeRegleValidation != null
                && this.CurrentItem.ParamEcranTravail.ListeRegleValidation.CurrentPosition > 0 ; }
        }

        /// <summary>
        /// Active et désactive le bouton descendre
        /// </summary>
        /// <RelatedPropertyName="CurrentItem.ParamEcranTravail.ListeRegleValidation.CurrentPosition" />
        [DependOn("CurrentItem.ParamEcranTravail.ListeRegleValidation.CurrentPosition")]
        public bool DroitAccesSuiv
		{
            // Compares the selected rule's Ordre with the largest Ordre in the list. With orders
            // 1, 2, 3 and the cursor on 3, the test 3 < 3 is false and the move-down button is
            // disabled. A null selection makes the lifted comparison false.
            get { return this.CurrentItem?.ParamEcranTravail?.ListeRegleValidation != null && this.CurrentItem.ParamEcranTravail.ListeRegleValidation.CurrentItem?.Ordre < this.CurrentItem?.ParamEcranTravail?.ListeRegleValidation.Max(rv => rv.Ordre); }
        }

        #endregion


        #region UIModule - IUIEventSink

        #region Singleton Events

        /// <summary>
        /// Lets the user pick a file and checks its text against the current master class through
        /// RecupererElementPourControle. Only when that check succeeds does the text become the
        /// screen's PAML description.
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule> RechercherFichierCommandProperty
			= new ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule>("RechercherFichierCommand", (sender, e) =>
			{
                string fichierChoisi = string.Empty;

                // Show returns false when the dialog is dismissed, and then nothing happens. The
                // dialog title and the file type filter come from resources.
                if (OpenFileDialogBox.Show(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.AdministrerEcranTravailForm.SelectionFichier"),
			                              null,
			                              ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.AdministrerEcranTravailForm.TypeFichier"),
			                              out fichierChoisi
			                              ))
				{
                    // A chosen path that no longer exists is reported as a FichierIntrouvable
                    // business error on the view rather than as an exception.
                    if (File.Exists(fichierChoisi))
                    {
                        // The file is read before the wait status starts and outside the try
                        // block, so a read failure is thrown without the wait cursor having been
                        // enabled.
                        var fichier = File.ReadAllText(fichierChoisi);

                        try
                        {
                            Wait.EnableWaitStatus();
                            // Loads the master class tree, parses the PAML paths and gathers the
                            // filtered relations. The content of the result is not used here; only
                            // its success decides whether the text is kept.
                            var resultBR = e.EntityView.RecupererElementPourControle(fichier);

                            if (e.EntityView.CheckBusinessResult(resultBR))
                            {
                                // The module, the screen and its work part are put in edit state,
                                // in that order, before the write, so the new description is
                                // recorded as a pending change.
                                e.EntityView.CheckEditState();
                                e.EntityView.CurrentItem.CheckEditState();
                                e.EntityView.CurrentItem.ParamEcranTravail.CheckEditState();

                                // Setting the description fires
                                // DescriptionXmlEcranProperty_Changed, which loads the new PAML
                                // into the designer and refreshes it.
                                e.EntityView.CurrentItem.ParamEcranTravail.DescriptionXmlEcran = fichier;
                            }
                        }
                        finally
                        {
                            // Runs even when the check throws, so the wait status enabled above is
                            // released on every path.
                            Wait.DisableWaitStatus();
                        }
                    }
                    else
                    {
                        e.EntityView.CheckBusinessError(BusinessErrorKindsApplicationParametree.FichierIntrouvable, BusinessErrorResApplicationParametree.ErreursCommunes.FichierIntrouvable);
                    }
				}
			});

            public static readonly ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule> ValiderCommandProperty
			= new ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule>("ValiderCommand", (sender, e) =>
			{
                // The dialog closes with OK only when SaveExecutedDefault reports success.
                // Otherwise the form stays open.
                if(e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                {
                    UIManager.DefaultPresenter.CurrentForm.DialogResult = Windows.DialogResult.OK;
                }
			});

            public static readonly ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule> AnnulerCommandProperty
            = new ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule>("AnnulerCommand", (sender, e) =>
            {
                // The Cancel result is set on the current form first. The manager then cancels the
                // pending edits.
                UIManager.DefaultPresenter.CurrentForm.DialogResult = Windows.DialogResult.Cancel;
                e.EntityView.Manager.CancelExecutedDefault(e.EntityView.Manager);
            });

            /// <summary>
            /// Déclenche la saisie du message de la règle de validation courante.
            /// </summary>
            /// <ParameterName="sender">
            /// Objet émanant de l'évenement.
            /// </ParameterName>
            /// <ParameterName="e">
            /// Données de l'évenement.
            /// </ParameterName>
            /// <RelatedPropertyName="SaisieMessageRegleValidationCommand" />
            public static readonly ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule> SaisieMessageRegleValidationCommandProperty
            = new ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule>("SaisieMessageRegleValidationCommand", (sender, e) =>
            {
                // Captures the rule selected when the command runs. The callback closes over this
                // view, so the message returned by the dialog goes to that rule even if the
                // selection moves meanwhile.
                var paramRegleValidationView = e.EntityView.CurrentItem.ParamEcranTravail.ListeRegleValidation.CurrentItem;
                // Opened editable with the rule's current message. ActionRetour hands the typed
                // text to MethodeRetourSaisieMessageRegleValidation, which writes only a changed
                // value.
                var paramForm = new ParamDonneeValeurForm
                {
                    Valeur = paramRegleValidationView.Message,
                    ActionRetour = valeur => MethodeRetourSaisieMessageRegleValidation(valeur, paramRegleValidationView),
                    EstEnConsultation = false
                };
                UIFormProxy<SaisieTexteEnrichiFormProxy>.Instance.ShowDialog(paramForm);
            });

            /// <summary>
            /// Remet à jour les ordres des règles de l'écran de travail actif.
            /// </summary>
            /// <ParameterName="sender">
            /// Objet émanant de l'évenement.
            /// </ParameterName>
            /// <ParameterName="e">
            /// Données de l'évenement.
            /// </ParameterName>
            /// <RelatedPropertyName="RepositionnerRegleCommand" />
            public static readonly ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule> RepositionnerRegleCommandProperty
            = new ViewBase<ItemOfEntity<ParamEcran>>.ViewCommandProperty<AdministrerEcranTravailModule>("RepositionnerRegleCommand", (sender, e) =>
            {
                var elementADescendre = e.EntityView.CurrentItem.ParamEcranTravail.ListeRegleValidation.CurrentItem;
                // Takes the neighbour in ascending Ordre at CurrentPosition plus the parameter.
                // With parameter +1 and position 2 this is the element at index 3; with -1 it is
                // the element at index 1.
                var elementAMonter = e.EntityView.CurrentItem.ParamEcranTravail.ListeRegleValidation.OrderBy(pa => pa.Ordre).ElementAt(e.EntityView.CurrentItem.ParamEcranTravail.ListeRegleValidation.CurrentPosition + (int)e.Parameter);

                // Moving down (positive parameter) passes the selected rule first; moving up
                // passes the neighbour first. InverserElements swaps the two Ordre values either
                // way, so the order of the arguments only changes which rule is edited first.
                if ((int)e.Parameter > 0)
                {
                    InverserElements(elementADescendre, elementAMonter);
                }
                else
                {
                    InverserElements(elementAMonter,elementADescendre);
                }

                // Clearing and re-adding the ascending Ordre sort makes the list re-sort on the
                // swapped values.
                e.EntityView.CurrentItem.ParamEcranTravail.ListeRegleValidation.SortDescriptions.Clear();
                e.EntityView.CurrentItem.ParamEcranTravail.ListeRegleValidation.SortDescriptions.Add(new SortDescription("Ordre", ListSortDirection.Ascending));
                // Both button states are raised by hand. DroitAccesSuiv depends on Ordre values,
                // which its DependOn path on CurrentPosition does not watch.
                e.EntityView.RaisePropertyChanged("DroitAccesPrec");
                e.EntityView.RaisePropertyChanged("DroitAccesSuiv");
                // Puts the module in edit state, so the reordering becomes a pending change that
                // can be saved or cancelled.
                e.EntityView.BeginEdit();
            });

            #endregion

            #region Commands

            /// <summary>
            /// Cherche le fichier de travail.
            /// </summary>
            /// <ParameterName="sender">
            /// Objet à l'origine de l'événement
            /// </ParameterName>
            /// <ParameterName="e">
            /// Données de l'événement
            /// </ParameterName>
            /// <RelatedProperty="RechercherFichierCommand" />
            public ViewCommand RechercherFichierCommand
			{
				get { return GetValue(RechercherFichierCommandProperty); }
			}

            /// <summary>
            /// Valide la saisie.
            /// </summary>
            /// <ParameterName="sender">
            /// Objet à l'origine de l'événement
            /// </ParameterName>
            /// <ParameterName="e">
            /// Données de l'événement
            /// </ParameterName>
            /// <RelatedProperty="ValiderCommand" />
            public ViewCommand ValiderCommand
            {
                get { return GetValue(ValiderCommandProperty); }
            }

            /// <summary>
            /// Annule la saisie.
            /// </summary>
            /// <ParameterName="sender">
            /// Objet à l'origine de l'événement
            /// </ParameterName>
            /// <ParameterName="e">
            /// Données de l'événement
            /// </ParameterName>
            /// <RelatedProperty="AnnulerCommand" />
            public ViewCommand AnnulerCommand
            {
                get { return GetValue(AnnulerCommandProperty); }
            }

            /// <summary>
            /// Ouvrir la saisie du message de la règle de validation courante.
            /// </summary>
            /// <ParameterName="sender">
            /// Objet à l'origine de l'événement
            /// </ParameterName>
            /// <ParameterName="e">
            /// Données de l'événement
            /// </ParameterName>
            /// <RelatedProperty="SaisieMessageRegleValidationCommand" />
            public ViewCommand SaisieMessageRegleValidationCommand
            {
                get { return GetValue(SaisieMessageRegleValidationCommandProperty); }
            }

            /// <summary>
            /// Remet à jour les ordres des règles de l'écran de travail actif.
            /// </summary>
            /// <ParameterName="sender">
            /// Objet à l'origine de l'événement
            /// </ParameterName>
            /// <ParameterName="e">
            /// Données de l'événement
            /// </ParameterName>
            /// <RelatedProperty="RepositionnerRegleCommand" />
            public ViewCommand RepositionnerRegleCommand
            {
                get { return GetValue(RepositionnerRegleCommandProperty); }
            }

            #endregion

            #endregion


		#region Constructeurs

		/// <summary>
		/// Runs once per type, before the first instance is built. The designer item registrations
		/// it makes through static calls are therefore shared by every instance of this module.
		/// </summary>
		static AdministrerEcranTravailModule()
		{
			ReferencerToutElementBrameRio();
		}

		/// <summary>
		/// Subscribes handlers on shared static view instances and lookup event tables. Each new
		/// module instance adds its own set of subscriptions.
		/// </summary>
		public AdministrerEcranTravailModule()
		{
			ParamEcranView.ParamEcranViewInstance.Initialized += ParamEcranViewInstance_Initialized;
			ParamEcranView.ParamEcranViewInstance.SetDefaultValues += ParamEcranViewInstance_SetDefaultValues;

			// The description change reloads the designer. A master class change is first
			// confirmed in Changing, then the sort relations are loaded or cleaned of sentinel
			// entries in Changed.
			ParamEcranTravailView.DescriptionXmlEcranProperty.Changed += DescriptionXmlEcranProperty_Changed;
			ParamEcranTravailView.ClasseMetierMaitreIdProperty.Changing += ClasseMetierMaitreIdProperty_Changing;
			ParamEcranTravailView.ClasseMetierMaitreIdProperty.Changed += ClasseMetierMaitreIdProperty_Changed;
			// These four lists load lazily from the service the first time they become visible.
			// Each handler does nothing when its list is already loaded.
			ParamEcranTravailView.ListeRelationClasseMetierFiltreeProperty.LoadingValueOnVisible += ListeRelationClasseMetierFiltreeProperty_LoadingValueOnVisible;
			ParamEcranTravailView.ListeRelationClasseMetierTrieeProperty.LoadingValueOnVisible += ListeRelationClasseMetierTrieeProperty_LoadingValueOnVisible;
            ParamEcranTravailView.ListeRegleValidationProperty.LoadingValueOnVisible += ListeRegleValidationProperty_LoadingValueOnVisible;
            ParamEcranTravailView.ListeReglesDeReaffectationProperty.LoadingValueOnVisible += ListeReglesDeReaffectationProperty_LoadingValueOnVisible;

			// Deleting a filtered relation removes the sort relations pointing to it. Validating
			// enforces a unique Libelle. New filtered and sort relations get the screen id as
			// default.
			RelationClasseMetierFiltreeView.RelationClasseMetierFiltreeViewInstance.Delete += RelationClasseMetierFiltreeViewInstance_Delete;
			RelationClasseMetierFiltreeView.RelationClasseMetierFiltreeViewInstance.Validating += RelationClasseMetierFiltreeViewInstance_Validating;
			RelationClasseMetierFiltreeView.RelationClasseMetierFiltreeViewInstance.SetDefaultValues += RelationClasseMetierFiltreeViewInstance_SetDefaultValues;
			RelationClasseMetierTrieeView.RelationClasseMetierTrieeViewInstance.SetDefaultValues += RelationClasseMetierTrieeViewInstance_SetDefaultValues;

			// New validation rules get the next Ordre, and each rule's formula is compiled as Bool
			// on validation.
			ParamRegleValidationView.ParamRegleValidationViewInstance.SetDefaultValues += ParamRegleValidationViewInstance_SetDefaultValues;
			ParamRegleValidationView.ParamRegleValidationViewInstance.Validating += ParamRegleValidationViewInstance_Validating;

			// Lookup initializers narrow the choices: master classes are filtered by the screen's
			// process, and relation lookups by cardinality and by whether filtered relations may
			// appear.
			ClasseMetierLookupModule.LookupEvents[ParamEcranTravailView.ClasseMetierMaitreIdProperty].Initialize += ClasseMetierLookupModule_Initialize;
			UIRelationClasseMetierEtRelationClasseMetierFiltreeLookupModule.LookupEvents[RelationClasseMetierTrieeView.ReferenceRelationOuFiltreIdProperty].Initialize += RelationClasseMetierTrieeLookupModule_Initialize;
			UIRelationClasseMetierEtRelationClasseMetierFiltreeLookupModule.LookupEvents[RelationClasseMetierFiltreeView.RelationClasseMetierIdProperty].Initialize += RelationClasseMetierFiltree_Initialize;

			// A designer edit puts this module in edit state. Designer validation rebuilds the
			// list of modal screens from the description.
			PamlDesignerModule.PamlDesignerModuleInstance.Edit += PamlDesignerModuleInstance_Edit;
			PamlDesignerModule.PamlDesignerModuleInstance.Validating += PamlDesignerModuleInstance_Validating;

			ParamRegleReaffectationCascadeView.ParamRegleReaffectationCascadeViewInstance.SetDefaultValues += ParamRegleReaffectationCascadeViewInstance_SetDefaultValues;
            
            // SaveExecuted carries the whole check-and-save chain. PreviewCommandExecuted forces a
            // change on the title just before a post command.
            Manager.SaveExecuted += ManagerEcranTravail_SaveExecuted;
            Manager.PreviewCommandExecuted += Manager_PreviewCommandExecuted;
		}

        #endregion


        

        #region UIModule - IUIEventSink


        #region ReglesDeReaffectation

        private void ListeReglesDeReaffectationProperty_LoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<ParamEcranTravailView> e)
        {
            // Loads only when the list was never loaded. The service call uses the module's
            // CurrentItem id and the active perimeter.
            if (e.ParentView.ListeReglesDeReaffectation == null)
            {
               
                        var resultBR = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeParamRegleReaffectationCascade(this.CurrentItem.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                            if (this.CheckBusinessResult(resultBR))
                            {
                                e.ParentView.Entity.ListeReglesDeReaffectation = resultBR.Value;
                               
                            }
                            else
                            {
                                // On a failed load Handled is set and the list stays null.
                                e.Handled = true;
                            }
                        
                  
               
            }
        }

        private void ParamRegleReaffectationCascadeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView> e)
        {
            // Every new reaffectation rule is tied to the screen being edited.
            e.NewEntity.EcranId = this.CurrentItem.Id;
        }

        #endregion


		/// <summary>
		/// Order: base initialization, then the designer is bound to this module as owner, then the
		/// extra schema and templates are registered on it.
		/// </summary>
		public override void OnInitialized()
		{
			base.OnInitialized();
			DesignerPamlModule.InitializeModuleOwner(this);
			AjouterSchemaSpecifique();
		}

        /// <summary>
        /// Initialise le module à partir des paramètres de la fenêtre d'administration.
        /// </summary>
        /// <param name="parametre">Les paramètres de la fenêtre.</param>
        public void Initialiser(ParamAdministrerEcranTravailForm parametre)
        {
            // A null parameter is accepted only in proxy test mode, where an empty parameter
            // object replaces it. Otherwise ArgumentNullException is thrown.
            if (parametre == null)
            {
                if (TestUiFormProxy)
                {
                    parametre = new ParamAdministrerEcranTravailForm();
                }
                else
                {
                    throw new ArgumentNullException("parametre", "Le paramètre de la fenêtre d'administration des écrans paramétrés ne doit pas être nul.");
                }
            }

            _parametre = parametre;

            // No screen in the parameter means creation. A new item is added, the designer creates
            // a blank PAML, and that PAML text is copied into the description so the two start out
            // equal.
            if (_parametre.paramEcranTravail == null)
            {
                this.Manager.Add();
                DesignerPamlModule.CreateNewPaml();
                // The blank PAML is stored with SetValueWithoutEdit, the same way
                // ValiderContenuDesigner stores validated PAML.
                this.CurrentItem.ParamEcranTravail.SetValueWithoutEdit(ParamEcranTravailView.DescriptionXmlEcranProperty, LirePamlDuDesigner());
            }
            else
            {
                // Loads an existing screen. ParamEcranViewInstance_Initialized then feeds its
                // description to the designer, unless the trigger is SetValues.
                this.CurrentEntity = _parametre.paramEcranTravail;
            }
        }

        /// <summary>
        /// An open designer edit is ended, then the designer's changes are cancelled, and only
        /// after that does the base cancel run, so the designer and the screen roll back together.
        /// </summary>
        protected override void CancelEditInternal()
        {
            if (DesignerPamlModule.IsEditing)
            {
                DesignerPamlModule.EndEdit();
            }
            DesignerPamlModule.CancelEdit();
            base.CancelEditInternal();
        }

        #region DesignerPaml
        
        private void PamlDesignerModuleInstance_Edit(object sender, EntityInstancePropertyBaseEventArgs<PamlDesignerRootEntity, PamlDesignerModule> e)
        {
            this.BeginEdit();
        }

		private void PamlDesignerModuleInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<PamlDesignerRootEntity, PamlDesignerModule> e)
		{
			// ListeEcranAffichableId is cleared and refilled from the modal screens found in the
			// current description. Clearing first keeps ids from an earlier validation from piling
			// up.
			this.CurrentItem.ParamEcranTravail.CheckEditState();
			this.CurrentItem.ParamEcranTravail.ListeEcranAffichableId.Clear();

			foreach (Guid ecranId in ParseurPamlRules.ConstituerListeEcranModaux(this.CurrentItem.ParamEcranTravail.DescriptionXmlEcran))
			{
				this.CurrentItem.ParamEcranTravail.ListeEcranAffichableId.Add(ecranId);
			}
		}

		private void ParamRegleValidationViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamRegleValidation, ParamRegleValidationView> e)
		{
			// Compiles the rule's validation formula with Bool as the expected type, for the
			// rule's class, using the allowed perimeters and the active perimeter of the UI
			// context.
			var brValidation = DonneeFormuleView.CompilerFormule(e.EntityView.Validation, EnumTypeDonnee.Bool, false, e.EntityView.ClasseId,
				null, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, true, false);
			// A successful compile with no compiled expression means the formula is empty. This is
			// turned into a return type mismatch naming Bool as expected and "Aucune" as found.
			if (brValidation.IsSuccess && brValidation.Value.ExpressionCompilee == null)
			{ // La formule de validation est vide
				brValidation.AddError(BusinessErrorKindsApplicationParametree.IncoherenceTypeRetour, BusinessErrorResApplicationParametree.Parseur.IncoherenceTypeRetour,
					brValidation.Value.ExpressionInterne, Lanlavik.Data.EnumHelper.GetResourceString(EnumTypeDonnee.Bool), "Aucune");
			}

			// Reporting through the rule view attaches the errors to that rule.
			e.EntityView.CheckBusinessResult(brValidation);
		}

		private void ClasseMetierLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupClasseMetier> e)
		{
			// System mapped classes are always excluded from the master class lookup.
			e.Params.ListeTypeClasseMappeeAIgnorer = new List<EnumTypeClasseMappage> { EnumTypeClasseMappage.Systeme };
			// The process list is created when missing and cleared otherwise, so no id is left
			// over from an earlier opening of the lookup.
			if (e.Params.ListeProcessusId == null)
			{
				e.Params.ListeProcessusId = new List<Guid>();
			}
			else
			{
				e.Params.ListeProcessusId.Clear();
			}

			// With no process on the screen the list stays empty. Otherwise it holds only the
			// screen's process id.
			if (this.CurrentItem != null && !this.CurrentItem.ProcessusId.IsNullOrEmpty())
			{
				e.Params.ListeProcessusId.Add(this.CurrentItem.ProcessusId.Value);
			}
		}

		/// <summary>
		/// The order matters. Uniqueness of code and title comes first. Then designer validation
		/// copies the checked PAML into DescriptionXmlEcran. Modal screens, singletons, extractor
		/// module and extraction formulas are checked on that copied description, and only then is
		/// the screen saved directly. A failure in any of the three later checks sets Success to
		/// false and stops.
		/// </summary>
		private void ManagerEcranTravail_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			Wait.EnableWaitStatus();
			// The wait shows progress over 5 steps, and each ProgressOne call advances it with a
			// resource message.
			Wait wait = new Wait();
			try
			{
				wait.Start(WaitOptions.None, 5, null, ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AdministrerEcranTravailForm.ValidationUniciteEcran"));
				// Code, title and perimeter are checked together with the screen's own id and the
				// active perimeter. A failure returns before any designer work.
				if (!CheckBusinessResult(ServiceProviderHelper<IEcranAdministrationService>.Instance.VerifierUnicite(this.CurrentItem.Code, this.CurrentItem.Titre, this.CurrentItem.PerimetreId, this.CurrentItem.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif)))
				{
					return;
				}

				BrameRioWaitHelper.ProgressOne(wait, "ApplicationParametree.Administrer.AdministrerEcranTravailForm.ChargementValidationEcran");


				// ValiderContenuDesigner writes the validated PAML into DescriptionXmlEcran. Every
				// later step reads that property, so this call must come first.
				if (this.CheckBusinessResult(this.ValiderContenuDesigner()))
				{
					this.CurrentItem.ParamEcranTravail.CheckEditState();
					// Rebuilt from scratch, as in PamlDesignerModuleInstance_Validating, so modal
					// screens removed from the PAML are dropped.
					this.CurrentItem.ParamEcranTravail.ListeEcranAffichableId.Clear();

					BrameRioWaitHelper.ProgressOne(wait, "ApplicationParametree.Administrer.AdministrerEcranTravailForm.ChargementEcranModaux");

					foreach (Guid ecranId in ParseurPamlRules.ConstituerListeEcranModaux(this.CurrentItem.ParamEcranTravail.DescriptionXmlEcran))
					{
						this.CurrentItem.ParamEcranTravail.ListeEcranAffichableId.Add(ecranId);
					}

					BrameRioWaitHelper.ProgressOne(wait, "ApplicationParametree.Administrer.AdministrerEcranTravailForm.ChargementClasseSingleton");
					if (!this.CheckBusinessResult(ControlerEtConstituerListeSingleton()))
					{
						e.Success = false;
						return;
					}

					if (!this.CheckBusinessResult(ParseurPamlRules.ControlerExtracteurModule(this.CurrentItem.ParamEcranTravail.DescriptionXmlEcran)))
					{
						e.Success = false;
						return;
					}

					if (!this.CheckBusinessResult(this.ControlerListeFormuleExtraction()))
					{
						e.Success = false;
						return;
					}

					BrameRioWaitHelper.ProgressOne(wait, "ApplicationParametree.Administrer.AdministrerEcranTravailForm.ChargementEnCours");
					// The direct save reports its own errors through CheckBusinessResult. Its
					// result does not change e.Success.
					this.CheckBusinessResult(this.GererEnregistrementDirect());
				}
			}
			finally
			{
				// Stops the progress and clears the wait status on every exit, including the early
				// returns above.
				wait.Stop();
				Wait.DisableWaitStatus();
			}
		}

		#region Inverser des elements d'ordre pour l'administration des règles

		/// <summary>
		/// Swaps the Ordre of two rules through a temporary value. With orders 2 and 3, the first
		/// ends at 3 and the second at 2. Each rule is put in edit state before its write and its
		/// edit is ended right after, so both changes are committed one at a time.
		/// </summary>
		private static void InverserElements(ParamRegleValidationView elementADescendre, ParamRegleValidationView elementAMonter)
		{
			var tempOrdre = elementADescendre.Ordre;

			elementADescendre.CheckEditState();

			elementADescendre.Ordre = elementAMonter.Ordre;
			elementADescendre.EndEdit();

			elementAMonter.CheckEditState();

			elementAMonter.Ordre = tempOrdre;
			elementAMonter.EndEdit();
		}

        /// <summary>
        /// Met à jour le message de la règle de validation lorsqu'il a été modifié.
        /// </summary>
        /// <param name="valeur">Le message saisi.</param>
        /// <param name="paramRegleValidationView">La règle de validation concernée.</param>
        private static void MethodeRetourSaisieMessageRegleValidation(string valeur, ParamRegleValidationView paramRegleValidationView)
        {
            // Compares with StringHelperBrameRio.AreEgals, so an unchanged message does not put
            // the rule in edit state.
            if (!StringHelperBrameRio.AreEgals(paramRegleValidationView.Message, valeur))
            {
                paramRegleValidationView.CheckEditState();
                paramRegleValidationView.Message = valeur;
            }
        }

        /// <summary>
        /// Réattribue de nouveaux identifiants aux formules des règles de réaffectation absentes de la version en cours.
        /// </summary>
        /// <param name="listeElementModifieView">La liste des règles à traiter.</param>
        /// <param name="listeEnCoursIds">La liste des id des règles en cours.</param>
        private static void ReaffecterListeRegleReaffectationEtSuppression(IEnumerable<ParamRegleReaffectationCascadeView> listeElementModifieView, List<Guid> listeEnCoursIds)
        {
            // All three loops keep only the rules whose Id is absent from listeEnCoursIds, the ids
            // returned for the current parameter version. Only those rules get fresh formula ids;
            // a rule found in the version keeps its ids. This one renews the source event formula.
            foreach (var elementModifie in listeElementModifieView.Where(u => !listeEnCoursIds.Any(id => u.Id.Equals(id))))
            {
                elementModifie.DonneeFormuleSourceEvenement.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
            }

            foreach (var elementAjoute in listeElementModifieView.Where(u => !listeEnCoursIds.Any(id => u.Id.Equals(id))))
            {
                // For the same rules, each target gets fresh ids on both its target data formula
                // and its target value formula.
                elementAjoute.ListeCiblesEvenement.ForEach(p =>
                {
                    p.DonneeFormuleDonneeCibleEvenement.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    p.DonneeFormuleValeurCibleEvenement.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                });
            }

            foreach (var regleDeReaffectation in listeElementModifieView.Where(u => !listeEnCoursIds.Any(id => u.Id.Equals(id))))
            {
                regleDeReaffectation.ListeReglesSuppression.ForEach(p =>
                    {
                        // Each deletion rule is pointed at its parent rule's id, and its condition
                        // and obtention formulas get fresh ids.
                        p.SetValueWithoutEdit(ParamRegleSuppressionView.RegleIdProperty, regleDeReaffectation.Id);
                        p.DonneeFormuleCondition.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                        p.DonneeFormuleObtention.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    });
            }
        }

		#endregion

        #endregion

        #region Privé

		private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Acts only for a post command on a screen that can be recorded and is not already
            // being modified.
            if (e.Command.Equals(UIModuleManager.PostCommand)
                && this.IsRecordable
                && !this.IsModifying)
            {
                //si le changement d'état se produit entre le clic droit et l'action du menu le titre n'est pas modifié
                this.CurrentItem.ParamEcranTravail.BeginEdit();
                // Appending and then removing one character leaves the title as it was ("Ecran"
                // becomes "Ecran " and then "Ecran" again). The two writes still pass through the
                // work part while it is in edit state.
                this.CurrentItem.ParamEcranTravail.Titre += " ";
                this.CurrentItem.ParamEcranTravail.Titre = this.CurrentItem.ParamEcranTravail.Titre.Substring(0, this.CurrentItem.ParamEcranTravail.Titre.Length - 1);
             
            }
        }
	
		#region ParamEcranView

		private void ParamEcranViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamEcran, ParamEcranView> e)
		{
			if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
			{
				return; // on ignore les changements opérés par le module lui-même
			}

			// Later triggers load the description into the designer only when the view, its work
			// part and the description all exist. A null description leaves the designer
			// untouched.
			if (e.EntityView != null
				&& e.EntityView.ParamEcranTravail != null
				&& e.EntityView.ParamEcranTravail.DescriptionXmlEcran != null)
			{
				DesignerPamlModule.LoadMainPamlToDesigner(ParseurPamlRules.ConvertirPamlEnStream(e.EntityView.ParamEcranTravail.DescriptionXmlEcran));
			}
		}

		private void ParamEcranViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamEcran, ParamEcranView> e)
		{
			// Every new screen is a parameter screen with an empty work part. Handlers that reach
			// CurrentItem.ParamEcranTravail rely on that part being present.
			e.NewEntity.TypeEcran = EnumTypeEcran.EcranParametre;
			e.NewEntity.ParamEcranTravail = new ParamEcranTravail();
		}

		#endregion

		#region ParamEcranTravailView

		private void DescriptionXmlEcranProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamEcranTravail, ParamEcranTravailView, string> e)
		{
			// The new text is turned into a stream and loaded as the designer's main PAML. Any
			// open designer edit is then ended and the designer refreshed to show the new content.
			DesignerPamlModule.LoadMainPamlToDesigner(ParseurPamlRules.ConvertirPamlEnStream(e.CurrentValue));

			if (DesignerPamlModule.IsEditing)
			{
				DesignerPamlModule.EndEdit();
			}
			DesignerPamlModule.Refresh();
		}

		private void ClasseMetierMaitreIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ParamEcranTravail, ParamEcranTravailView, Guid> e)
		{
			// Confirmation is asked only when a master class was already set; choosing Cancel sets
			// CancelValue and the change is dropped. The first choice goes through without a
			// prompt.
			if (!e.CurrentValue.IsNullOrEmpty())
			{
				e.CancelValue = DialogBox.Confirm(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgChangement ClassePresentee")) == System.Windows.MessageBoxResult.Cancel;
			}
		}

        private void ClasseMetierMaitreIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamEcranTravail, ParamEcranTravailView, Guid> e)
		{
			// When sort relations were never loaded, they are fetched and only those with a real
			// reference are kept, so no sentinel entry appears. When already loaded, entries
			// carrying the sentinel for the current items are removed.
			if (e.EntityView.ListeRelationClasseMetierTriee == null)
			{
				var resultBR = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeRelationClasseMetierTrieePourEcranId(this.CurrentItem.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
				if (this.CheckBusinessResult(resultBR))
				{
                    e.EntityView.Entity.ListeRelationClasseMetierTriee = resultBR.Value.Where(r => !r.ReferenceRelationOuFiltreId.IsNullOrEmpty()).ToList();
				}
			}
            else
            {

                //on supprime les relation fictives pour le current items
                e.EntityView.ListeRelationClasseMetierTriee.RemoveWhere(r => r.ReferenceRelationOuFiltreId.IsEqual(new Guid(IdFictifTriSurCurrentItems)));
                
               
                
            }

			

		}

		private void ListeRelationClasseMetierFiltreeProperty_LoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<ParamEcranTravailView> e)
		{
			// Loads filtered relations only once. On failure Handled is set and the list stays
			// null.
			if (e.ParentView.ListeRelationClasseMetierFiltree == null)
			{
				var resultBR = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeRelationClasseMetierFiltreePourEcranId(this.CurrentItem.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
				if (this.CheckBusinessResult(resultBR))
				{
					e.ParentView.Entity.ListeRelationClasseMetierFiltree = resultBR.Value;
				}
				else
				{
					e.Handled = true;
				}
			}
		}

		private void ListeRelationClasseMetierTrieeProperty_LoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<ParamEcranTravailView> e)
		{
			if (e.ParentView.ListeRelationClasseMetierTriee == null)
			{
				var resultBR = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeRelationClasseMetierTrieePourEcranId(this.CurrentItem.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
				if (this.CheckBusinessResult(resultBR))
				{
					// Sort relations with no reference get the sentinel id before the list is
					// assigned. GererEnregistrementDirect and PreparerListeObjetModifie set it
					// back to null before saving.
					resultBR.Value.ForEach(r =>
					{
						if (r.ReferenceRelationOuFiltreId.IsNullOrEmpty())
						{
                            r.ReferenceRelationOuFiltreId = new Guid(IdFictifTriSurCurrentItems);
						}
					});
					e.ParentView.Entity.ListeRelationClasseMetierTriee = resultBR.Value;
				}
				else
				{
					e.Handled = true;
				}
			}
		}
		#endregion

	
		#region UIRelationClasseMetierEtRelationClasseMetierFiltreeLookupModule RelationClasseMetierTriee

		/// <summary>
		/// Static because it reads no module state. The filtered relation lookup offers only master
		/// and master-link child cardinalities, and never other filtered relations.
		/// </summary>
		private static void RelationClasseMetierFiltree_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupRelationClasseMetier> e)
		{
			e.Params.ListeCardinaliteEnfant = new List<EnumCardinalite> { EnumCardinalite.Maitre, EnumCardinalite.MaitreMaillon };
			e.Params.EstRelationFiltreeAutorisee = false;
		}


		private void RelationClasseMetierTrieeLookupModule_Initialize(object sender, InitializeLookupModuleEventArgs<ParamLookupRelationClasseMetier> e)
		{
			// The sort relation lookup may show filtered relations. The filter list is created
			// when missing and otherwise kept with its earlier entries.
			e.Params.EstRelationFiltreeAutorisee = true;

			if (e.Params.ListeFiltrage == null)
			{
				e.Params.ListeFiltrage = new List<RelationClasseMetierFiltree>();
			}

            
                // An added or modified filtered relation is included only when it validates under
                // the current UI culture and ends up validated. An untouched one is added unless
                // an entry with its Id is already present, so reopening the lookup does not
                // duplicate it.
                this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree.ForEach(rcmf =>
                    {
                        if ((rcmf.IsAdding || rcmf.IsModifying) && rcmf.Validate(System.Globalization.CultureInfo.CurrentUICulture))
                        {
                            if (rcmf.IsValidated)
                            {
                                e.Params.ListeFiltrage.Add(rcmf.UpdatingEntity);
                            }
                        }
                            //On n'a pas modifié l'item et il n'est pas encore dans la liste
                        else if (!(rcmf.IsAdding || rcmf.IsModifying) && !e.Params.ListeFiltrage.Any(f => Equals(f.Id, rcmf.Id)))
                        {
                            e.Params.ListeFiltrage.Add(rcmf.UpdatingEntity);
                        }
                    });
                
            

			e.Params.ListeCardinaliteEnfant = new List<EnumCardinalite> { EnumCardinalite.Maitre, EnumCardinalite.MaitreMaillon };

			// Sorting on the current items is offered only when a master class is chosen and the
			// module type is Mono.
			e.Params.EstCurrentItemsAutorise = !this.CurrentItem.ParamEcranTravail.ClasseMetierMaitreId.IsNullOrEmpty() && this.CurrentItem.ParamEcranTravail.TypeModule == EnumTypeModuleEcranTravail.Mono;
		}

		private void RelationClasseMetierFiltreeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView> e)
		{
			e.NewEntity.EcranId = this.CurrentItem.Id;
		}

		private void RelationClasseMetierTrieeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<RelationClasseMetierTriee, RelationClasseMetierTrieeView> e)
		{
			e.NewEntity.EcranId = this.CurrentItem.Id;
		    // A new sort relation takes the next order after the highest one: with orders 0, 1 and
		    // 4 it gets 5. With no list loaded it starts at 0.
		    e.NewEntity.Ordre = this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierTriee != null ? this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierTriee.WhereMax(r => r.Ordre).Ordre.Value + 1 : 0;
		}

		private void RelationClasseMetierFiltreeViewInstance_Delete(object sender, EntityInstancePropertyBaseEventArgs<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView> e)
		{
			// Deleting a filtered relation also removes every sort relation that references it, so
			// no sort points at a removed filter.
			this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierTriee.RemoveWhere(t => t.ReferenceRelationOuFiltreId.IsEqual(e.EntityView.Id));
		}

        private void RelationClasseMetierFiltreeViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView> e)
        {
            var rcmfAValider = e.EntityView.Entity;

            // First check: no other filtered relation of this screen, the current one excluded by
            // Id, may have the exact same Libelle, compared case-sensitively.
            if (this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree.Any(rcmf => !object.Equals(rcmf.Id, e.EntityView.Id) && rcmf.Libelle.Equals(e.EntityView.Libelle)))
            {
                e.BusinessResult.AddError(() => rcmfAValider.Libelle,
                                          BusinessErrorKindsApplicationParametree.RelationClasseMetierFiltreeNomUnique,
                                          BusinessErrorResApplicationParametree.ParamEcranTravail.RelationClasseMetierFiltreeNomUnique,
                                          e.EntityView.Libelle);
            }

            // Second check: the three lists are loaded one after another, and each load runs only
            // if the one before it succeeded.
            var listeRelationClasseMetierBr = e.EntityView.Module.InstanceFor(RelationClasseMetierDataProvider.DataProviderDescription).ObtenirListeRelationClasseMetier(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            if (e.EntityView.CheckBusinessResult(listeRelationClasseMetierBr))
            {
                var listeRelationClasseMetierFiltreeBr = e.EntityView.Module.InstanceFor(RelationClasseMetierFiltreeDataProvider.DataProviderDescription).ObtenirListeRelationClasseMetierFiltree(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                if (e.EntityView.CheckBusinessResult(listeRelationClasseMetierFiltreeBr))
                {
                    var listeRelationNupleBr = e.EntityView.Module.InstanceFor(RelationNupleDataProvider.DataProviderDescription).ObtenirListeRelationNuple(ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                    if (e.EntityView.CheckBusinessResult(listeRelationNupleBr))
                    {
                        // A case-insensitive match under the current UI culture against any
                        // relation, filtered relation or n-ary relation of the allowed perimeters
                        // adds the same uniqueness error on Libelle.
                        if (listeRelationClasseMetierBr.Value.Any(r => String.Compare(r.Libelle, e.EntityView.Libelle, true, CultureInfo.CurrentUICulture) == 0)
                            || listeRelationClasseMetierFiltreeBr.Value.Any(r => String.Compare(r.Libelle, e.EntityView.Libelle, true, CultureInfo.CurrentUICulture) == 0)
                            || listeRelationNupleBr.Value.Any(r => String.Compare(r.Libelle, e.EntityView.Libelle, true, CultureInfo.CurrentUICulture) == 0))
                        {
                            e.BusinessResult.AddError(() => rcmfAValider.Libelle,
                                                      BusinessErrorKindsApplicationParametree.RelationClasseMetierFiltreeNomUnique,
                                                      BusinessErrorResApplicationParametree.ParamEcranTravail.RelationClasseMetierFiltreeNomUnique,
                                                      e.EntityView.Libelle);
                        }
                    }
                }
            }
		}

		#region ParamRegleValidationView

		private void ParamRegleValidationViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamRegleValidation, ParamRegleValidationView> e)
		{
		    // A new validation rule takes the next Ordre after the highest: with 1, 2 and 3 it
		    // gets 4.
		    e.NewEntity.Ordre = this.CurrentItem.ParamEcranTravail.ListeRegleValidation.Max(rv => rv.Ordre).Value + 1;
		}

		private void ListeRegleValidationProperty_LoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<ParamEcranTravailView> e)
		{
			if (e.ParentView.ListeRegleValidation == null)
			{
				var resultBR = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeRegleValidationPourEcranId(this.CurrentItem.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
				if (this.CheckBusinessResult(resultBR))
				{
                    // Sorted by Ordre, so list positions follow the order used by
                    // RepositionnerRegleCommand and by the move buttons.
                    e.ParentView.Entity.ListeRegleValidation = resultBR.Value.OrderBy(rv => rv.Ordre).ToList();
				}
				else
				{
					e.Handled = true;
				}
			}
		}
		#endregion

        #endregion

		#endregion

		#endregion

		#region Administrer DesignerPaml

        /// <summary>
        /// Indique si l'xml du designer est valide et met à jour le champ description dans le paramEcranTravail lorsque l'écran est valide.
        /// </summary>
        private BusinessResult ValiderContenuDesigner()
        {
            // PamlFaux is added on the DescriptionXML property in three cases: designer validation
            // fails, the designer save fails, or an exception is thrown. In the last case the
            // exception message is added as a second violation.
            BusinessResult bResult = new BusinessResult();

            try
            {
                if (!DesignerPamlModule.Validate())
                {
                    bResult.EntitiesRef[this.Entity.CurrentItem.ParamEcranTravail].PropertiesRef[EcranTravailParametreView.DescriptionXMLProperty.Name].Violations.Add(BusinessErrorKindsApplicationParametree.PamlFaux, BusinessViolationLevel.Error, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlFaux);
                }
                else
                {
                    // The designer is saved before its PAML is read below.
                    if (!this.DesignerPamlModule.Manager.SaveExecutedDefault(this.DesignerPamlModule))
                    {
                        bResult.EntitiesRef[this.Entity.CurrentItem.ParamEcranTravail].PropertiesRef[EcranTravailParametreView.DescriptionXMLProperty.Name].Violations.Add(BusinessErrorKindsApplicationParametree.PamlFaux, BusinessViolationLevel.Error, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlFaux);
                    }
                    else
                    {
                        string paml = LirePamlDuDesigner();
                        // Settings are extracted once and shared by the three checks that follow.
                        List<XElement> settings = ParseurPamlRules.ConstituerListeSetting(paml);

                        bResult.Merge(ParseurPamlRules.ControlerListeSetting(settings));

                        // Each later check runs only while the merged result is still a success,
                        // so errors come from the first failing group alone.
                        if (bResult.IsSuccess)
                        {
                            bResult.Merge(ControlerOverrideValue(paml, settings));
                        }

                        if (bResult.IsSuccess)
                        {
                            bResult.Merge(UIEcranParametresRules.ControlerSettingLookup(paml, settings));
                        }

                        if (bResult.IsSuccess)
                        {
							// The description is overwritten only when every check passed, so a
							// failed validation leaves the previous PAML in place.
							this.CurrentItem.ParamEcranTravail.SetValueWithoutEdit(ParamEcranTravailView.DescriptionXmlEcranProperty, paml);
                        }
                    }
                }

                return bResult;
            }
            catch (Exception ex)
            {
                bResult.EntitiesRef[this.Entity.CurrentItem.ParamEcranTravail].PropertiesRef[EcranTravailParametreView.DescriptionXMLProperty.Name].Violations.Add(BusinessErrorKindsApplicationParametree.PamlFaux, BusinessViolationLevel.Error, ex.Message);
                bResult.EntitiesRef[this.Entity.CurrentItem.ParamEcranTravail].PropertiesRef[EcranTravailParametreView.DescriptionXMLProperty.Name].Violations.Add(BusinessErrorKindsApplicationParametree.PamlFaux, BusinessViolationLevel.Error, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlFaux);
                return bResult;
            }
        }

        /// <summary>
        /// Lit le Paml contenu designer.
        /// </summary>
        /// <returns>La lecture du designer sous forme de texte.</returns>
        private string LirePamlDuDesigner()
        {
            // The designer writes into the memory stream, which is rewound to 0 before reading;
            // without that rewind ReadToEnd would read from the end and return an empty string.
            // Disposing the reader also disposes the stream.
            MemoryStream memStream = new MemoryStream();
            DesignerPamlModule.LoadMainPamlFromDesigner(memStream);
            memStream.Position = 0;
            using (var sr = new StreamReader(memStream))
            {
                return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Ajoute a partir de la ressource du plugin les éléments nécessaire au designer.
        /// </summary>
        private void AjouterSchemaSpecifique()
        {
            // The schema is an embedded resource of the assembly that holds BrameRioTemplates. The
            // name must match exactly, since GetManifestResourceStream returns null for an unknown
            // name.
            DesignerPamlModule.RegisterSchema(typeof(BrameRioTemplates).Assembly.GetManifestResourceStream("Lanlavik.Compta.ComptaGenerale.ApplicationParametree.Commun.IHM.PamlToXaml.BrameRioSchema.xsd"));

            DesignerPamlModule.RegisterToXamlTemplate(new BrameRioTemplates());
        }

        private BusinessResult<ArborescenceClasseMetier> ChargerArborescenceClasseMetier()
        {
            // Tree of the master class chosen for the work part, used by
            // RecupererElementPourControle.
            return InstanceFor(ArborescenceClasseMetierDataProvider.DataProviderDescription).ObtenirArborescenceClasseMetier(this.CurrentItem.ParamEcranTravail.ClasseMetierMaitreId);
        }

		/// <summary>
		/// Registers each element type with its designer view, some under a named setting, and then
		/// attribute types with their editor views. All calls are static and run from the static
		/// constructor.
		/// </summary>
		private static void ReferencerToutElementBrameRio()
        {
            // Controls
			PamlDesignerItemDescriptor pamlDesignerComputedField = new PamlDesignerItemDescriptor(typeof(ComputedFieldInputSettingElement), typeof(ComputedFieldInputSettingElementView<ComputedFieldInputSettingElement>), PamlDescription.ComputedField.InputSetting);
			PamlDesignerItemDescriptor pamlDesignerBellatroDataGridColumn = new PamlDesignerItemDescriptor(typeof(FormatedDateInputSettingElement), typeof(FormatedDateInputSettingElementView<FormatedDateInputSettingElement>), "FormatedDateInputSetting");
			PamlDesignerItemDescriptor pamlDesignerTransformerSetting = new PamlDesignerItemDescriptor(typeof(ExtendedBoolInputSettingElement), typeof(ExtendedBoolInputSettingElementView<ExtendedBoolInputSettingElement>), "ExtendedBoolInputSetting");
			PamlDesignerItemDescriptor pamlDesignerAdress = new PamlDesignerItemDescriptor(typeof(AddressInputSettingElement), typeof(AddressInputSettingElementView<AddressInputSettingElement>), PamlDescription.ComposantAdresse.InputSetting);
			PamlDesignerItemDescriptor pamlDesignerLookupClasseMetierMultiSetting = new PamlDesignerItemDescriptor(typeof(DynamicEntityListMultiInputSettingElement), typeof(DynamicEntityListMultiInputSettingElementView<DynamicEntityListMultiInputSettingElement>), PamlDescription.ListInputSetting.LookupClasseMetierMultiSetting);
			PamlDesignerItemDescriptor pamlDesignerCompteInputSetting = new PamlDesignerItemDescriptor(typeof(CompteInputSettingElement), typeof(CompteInputSettingElementView<CompteInputSettingElement>), PamlDescription.CompteInputSetting.InputCompteSetting);
			
			PamlDesignerItemDescriptor pamlDesignerDataGrid = new PamlDesignerItemDescriptor(typeof(DetailDataGridElement), typeof(DetailDataGridElementView), "DetailDataGrid");
			PamlDesignerItemDescriptor pamlDesignerExtracteurBalance = new PamlDesignerItemDescriptor(typeof(ExtracteurBalanceElement), typeof(ExtracteurBalanceElementView), PamlDescription.ExtracteurBalance.NomComposant);
			PamlDesignerItemDescriptor pamlDesignerExtracteurGrandLivre = new PamlDesignerItemDescriptor(typeof(ExtracteurGrandLivreElement), typeof(ExtracteurGrandLivreElementView), PamlDescription.ExtracteurGrandLivre.NomComposant);
			PamlDesignerItemDescriptor pamlDesignerExtracteurModule = new PamlDesignerItemDescriptor(typeof(ExtracteurModuleElement), typeof(ExtracteurModuleElementView), PamlDescription.ExtracteurModule.NomComposant);
			
			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerComputedField);
			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerBellatroDataGridColumn);
			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerTransformerSetting);

			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerLookupClasseMetierMultiSetting);

			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerAdress);
			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerCompteInputSetting);

			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerDataGrid);
			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerExtracteurBalance);
			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerExtracteurGrandLivre);
			PamlDesignerModule.RegisterPamlDesignerItem(pamlDesignerExtracteurModule);

			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(FormatDateStringAttribute), typeof(FormatDateStringAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(FlowDirectionEnumAttribute), typeof(FlowDirectionEnumAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(DataTypeEnumAttribute), typeof(DataTypeEnumAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(OverridableAttribute), typeof(IsOverridableAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(OverrideValueAttribute), typeof(OverrideValueAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TextInputSettingPropertyAttribute), typeof(ComputedFieldStringFromFrameworkView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ComputedOrientationAttribute), typeof(ComputedOrientationAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ComputedFieldFormatAttribute), typeof(ComputedFieldFormatAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(CompteDebutAttribute), typeof(StringAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(CompteFinAttribute), typeof(StringAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(CaractereCompletionEnumAttribute), typeof(CaractereCompletionEnumAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(FormuleExtractionAttribute), typeof(FormuleExtractionAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(PathExtractionComptableAttribute), typeof(PathAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(MiseAJourAutoAttribute), typeof(MiseAJourAutoAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(NbLignesMaxAttribute), typeof(NbLignesMaxAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(ComptesAuxiliairesAttribute), typeof(ComptesAuxiliairesAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(LettrageAttribute), typeof(LettrageAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(PointageAttribute), typeof(PointageAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(QualifiantMouvementAttribute), typeof(QualifiantMouvementAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(CodeDeviseAttribute), typeof(CodeDeviseAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(AddressTypeEnumAttribute), typeof(AddressTypeEnumAttributeView)));
			PamlDesignerModule.RegisterPamlDesignerItem(new PamlDesignerItemDescriptor(typeof(TypeModuleAttribute), typeof(TypeModuleAttributeView)));
		}

        /// <summary>
        /// Contrôle les classes nommées du paml et constitue la liste des singletons désignés de l'écran.
        /// </summary>
        private BusinessResult ControlerEtConstituerListeSingleton()
        {
            BusinessResult bResult = new BusinessResult();

            // Distinct suffixes of the allowed perimeters are passed to the parser, which matches
            // named classes by suffix.
            List<string> suffixePerimetreList = ApplicationParametreeUIContext.DefaultContext.ListePerimetreAutorise.Select(vp => vp.Suffixe).Distinct().ToList();

            // Cleared before the check, so a check that stops early leaves the list partly filled
            // or empty.
            this.CurrentItem.ParamEcranTravail.ListeIdSingletonsDesignes.Clear();

            var listeElementParam = ParseurPamlRules.ListerClasseNommee(this.CurrentItem.ParamEcranTravail.DescriptionXmlEcran, suffixePerimetreList);


            // With no named class in the PAML, the result is an empty success and the list stays
            // empty. Otherwise the master class is loaded once to compare periodicities.
            if (listeElementParam.Count > 0)
            {
                BusinessResult<ClasseMetier> classeMaitreBR = this.InstanceFor(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(this.CurrentItem.ParamEcranTravail.ClasseMetierMaitreId, null);
                bResult.Merge(classeMaitreBR);

                if (this.CheckBusinessResult(bResult))
                {
                    bool doitDemanderConfirmer = false;

                    HashSet<EnumTypeDateApplication> periodiciteList = new HashSet<EnumTypeDateApplication>();

                    // Each named class must exist, be a singleton, and share a single periodicity
                    // with all the others. The first failure returns at once: two classes with
                    // different periodicities make the set hold two values, and the check stops on
                    // the second.
                    foreach (ElementParametrable ele in listeElementParam)
                    {
                        BusinessResult<ClasseParametree> classeParametreeBR = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirClasseParametree(ele.SuffixePerimetre,
                            ele.IdentifiantMetier, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, true, false);

                        bResult.Merge(classeParametreeBR);
                        if (this.CheckBusinessResult(bResult))
                        {
                            if (classeParametreeBR.Value != null)
                            {
                                if (!classeParametreeBR.Value.EstSingleton)
                                {
                                    bResult.AddError(BusinessErrorKindsApplicationParametree.ClasseNommeeNonSingleton,
                         BusinessErrorResApplicationParametree.ParamEcranTravail.ClasseNommeeNonSingleton, ele.SuffixePerimetre + '-' + ele.IdentifiantMetier);
                                    return bResult;
                                }

                                periodiciteList.Add(classeParametreeBR.Value.Periodicite);
                                if (periodiciteList.Count > 1)
                                {
                                    bResult.AddError(BusinessErrorKindsApplicationParametree.SingletonsPeriodiciteDifferente,
                                                     BusinessErrorResApplicationParametree.ParamEcranTravail.SingletonsPeriodiciteDifferente, ele.SuffixePerimetre + '-' + ele.IdentifiantMetier);
                                    return bResult;
                                }

                                // A singleton is added when the master class has no application
                                // date or when its periodicity equals the master's date type.
                                // Otherwise the user is warned once, and answering No stops with
                                // an error. After one Yes, later mismatches pass without a prompt,
                                // but mismatched singletons are never added.
                                if (classeMaitreBR.Value.TypeDateApplication == EnumTypeDateApplication.Neant
                                    || classeParametreeBR.Value.Periodicite == classeMaitreBR.Value.TypeDateApplication) //Classe maitre sans date ou Periodicite identique
                                {
                                    this.CurrentItem.ParamEcranTravail.ListeIdSingletonsDesignes.Add(classeParametreeBR.Value.Id);
                                }
                                else //Periodicite non identique et non demandé de continuer
                                {
                                    if (!doitDemanderConfirmer)
                                    {
                                        if (DialogBox.Warning(ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.AdministrerEcranTravailForm.MsgPeriodiciteClasseNommeeDifferenteClasseMaitre", ele.SuffixePerimetre + '-' + ele.IdentifiantMetier), System.Windows.MessageBoxButton.YesNo) == System.Windows.MessageBoxResult.No)
                                        {
                                            bResult.AddError(BusinessErrorKindsApplicationParametree.PeriodiciteClasseNommeeDifferenteClasseMaitre,
                                                                BusinessErrorResApplicationParametree.ParamEcranTravail.PeriodiciteClasseNommeeDifferenteClasseMaitre, ele.SuffixePerimetre + '-' + ele.IdentifiantMetier);
                                            return bResult;
                                        }

                                        doitDemanderConfirmer = true;
                                    }
                                }
                            }
                            else
                            {
                                bResult.AddError(BusinessErrorKindsApplicationParametree.ClasseNommeeNonTrouvee,
                                                    BusinessErrorResApplicationParametree.ParamEcranTravail.ClasseNommeeNonTrouvee, ele.SuffixePerimetre + '-' + ele.IdentifiantMetier);
                                return bResult;
                            }
                        }
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Controle la validité de la liste des formules d'extraction du paml en cours.
        /// </summary>
        /// <returns>Le résultat du controle.</returns>
        private BusinessResult ControlerListeFormuleExtraction()
        {
            // Collects the extraction formulas from the description, compiles each distinct one,
            // then checks them one by one, stopping at the first failure.
            BusinessResult bResult = new BusinessResult();

            List<string> ListeFormuleExtraction = ParseurPamlRules.ObtenirListeFormuleExtraction(this.CurrentItem.ParamEcranTravail.DescriptionXmlEcran);

            BusinessResult<Dictionary<string, Noeud>> dicoFormuleExtractionChEclatees = ObtenirDicoFormuleExtractionCompilee(ListeFormuleExtraction);

            bResult.Merge(dicoFormuleExtractionChEclatees);

            if (bResult.IsSuccess && dicoFormuleExtractionChEclatees.Value.Count > 0)
            {
                foreach (var formuleExtractionCh in dicoFormuleExtractionChEclatees.Value)
                {
                    bResult.Merge(ControlerFormuleExtraction(formuleExtractionCh.Key, formuleExtractionCh.Value));

                    if (!bResult.IsSuccess)
                    {
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Controle la validité d'une FormuleExtraction.
        /// </summary>
        /// <param name="formuleExtraction">Formule a contrôler.</param>
        /// <param name="formuleExtractionCompilee">Formule Compilee.</param>
        /// <returns>Le résultat du controle.</returns>
        private static BusinessResult ControlerFormuleExtraction(string formuleExtraction, Noeud formuleExtractionCompilee)
        {
            BusinessResult bResult = new BusinessResult();

            NoeudDonneeCalculee noeudDonneeCalculee = formuleExtractionCompilee as NoeudDonneeCalculee;

            // The compiled formula must be a computed data node of type DonneeSQL or
            // DonneeBureau4; anything else is invalid. A valid node is checked further through its
            // data definition id.
            if (noeudDonneeCalculee == null || (formuleExtractionCompilee.TypeNoeud != EnumTypeDonnee.DonneeSQL && formuleExtractionCompilee.TypeNoeud != EnumTypeDonnee.DonneeBureau4))
            {
                bResult.AddError(BusinessErrorKindsApplicationParametree.FormuleExtractionInvalide, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlFormuleExtractionInvalide, formuleExtraction);
            }
            else
            {
                bResult.Merge(ControlerFormuleExtractionExploitable(formuleExtraction, noeudDonneeCalculee.Id));
            }

            return bResult;
        }

        /// <summary>
        /// Controle la validité des extracteurs et des filtres utilisés dans une formule d'extraction.
        /// </summary>
        /// <param name="formuleExtraction">La formule d'extraction contenant les extracteurs et les filtres à contrôler.</param>
        /// <param name="donneeDefinitionId">La clé de la données définition associée à la formule testée.</param>
        /// <returns>Le résultat du contrôle.</returns>
        private static BusinessResult ControlerFormuleExtractionExploitable(string formuleExtraction, Guid donneeDefinitionId)
        {
            BusinessResult bResult = new BusinessResult();

            var dd = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirDonneeDefinitionPourDonneeDefinitionId(donneeDefinitionId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
            bResult.Merge(dd);


            // When no definition is found the check passes. Otherwise every computed formula in
            // the definition must be exploitable; the first one that is not, or whose check fails,
            // adds the not-exploitable error and stops.
            if (bResult.IsSuccess && dd.Value != null)
            {
                // on doit valider les données definitions contenu dans la definition
                foreach (var dfc in dd.Value.ListeDonneeCalculeeParametrage)
                {
                    var brExploitable = VisiteurFormuleExtraction.EstFormuleExtractionExploitable(dfc.DonneeFormule.ExpressionCompilee);
                    bResult.Merge(brExploitable);
                    if (!bResult.IsSuccess || !brExploitable.Value)
                    {
                        bResult.AddError(BusinessErrorKindsApplicationParametree.FormuleExtractionInvalide, BusinessErrorResApplicationParametree.ParamEcranTravail.PamlFormuleExtractionPasExploitable, formuleExtraction);
                        break;
                    }
                }
            }

            return bResult;
        }

        /// <summary>
        /// Creer un dictionnaire d'une liste de formule d'extraction(clef), dont la valeur (data) est la formule compilée correspondante.
        /// </summary>
        /// <param name="listeFormuleExtraction">Liste de formule a ajouter au dictionnaire.</param>
        /// <returns>Le dictionnaire.</returns>
        private BusinessResult<Dictionary<string, Noeud>> ObtenirDicoFormuleExtractionCompilee(List<string> listeFormuleExtraction)
        {
            BusinessResult<Dictionary<string, Noeud>> bResult = new BusinessResult<Dictionary<string, Noeud>>()
            {
                Value = new Dictionary<string, Noeud>()
            };

            foreach (string formuleExtraction in listeFormuleExtraction)
            {
                // The key check compiles duplicate formulas once: a list "A", "B", "A" gives two
                // compilations and two entries. The first failed compilation stops the loop, and
                // the dictionary keeps what was compiled before it.
                if (!bResult.Value.ContainsKey(formuleExtraction))
                {
                    var noeudator = new DonneeFormule { ExpressionMetier = formuleExtraction };

                    var noeudBr = ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(noeudator, null, false, null, null, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, true, false);

                    bResult.Merge(noeudBr);

                    if (!bResult.IsSuccess)
                    {
                        break;
                    }

                    bResult.Value.Add(formuleExtraction, noeudBr.Value.ExpressionCompilee);
                }
            }

            return bResult;
        }

		/// <summary>
        /// Applique la règle métier suivante :
        /// s'il existe au moins une ComputedFieldInputSettingElement, il faut vérifier avec l'arborescence des classe métier de l'écran paramétré,
        /// que la règle de calcul ne contienne pas d'élément impossible à calculer.
        /// Et si la règle de calcul est "Appliquer", vérifier si le champ est orienté vers un filtre d'un item de la collection.
        /// </summary>
        /// <param name="lePaml">Le paml a analyser</param>
        /// <param name="listeSetting">La liste des Settings</param>
        private BusinessResult ControlerOverrideValue(string lePaml, List<XElement> listeSetting)
        {
            BusinessResult bResult = new BusinessResult();

            if (listeSetting != null)
            {
                // Only ComputedFieldInputSetting elements are checked. With none, or with a null
                // list, the result is an empty success and nothing is loaded.
                var valueOverrideToValid = listeSetting.Where(s => s.Name.LocalName.Equals("ComputedFieldInputSetting")).ToList();

                if (valueOverrideToValid != null && valueOverrideToValid.Count >= 1)
                {
                    // Loads the class tree and filtered relations needed to check that each
                    // computed field can be reached from the screen's classes.
                    var listeElementControle = this.RecupererElementPourControle(lePaml);
                    bResult.Merge(listeElementControle);

                    if (this.CheckBusinessResult(bResult))
                    {
                        var listeCheminPaml = ParseurPamlRules.ConstituerListeValue(lePaml);
                        bResult.Merge(UIEcranParametresRules.ControlerOverrideValueComputedField(valueOverrideToValid, listeCheminPaml, this.CurrentItem.ParamEcranTravail.TypeModule, listeElementControle.Value.ArborescenceClasseMaitre, listeElementControle.Value.ListeRelationFiltree));
                    }
                }
            }

            return bResult;
        }

        private BusinessResult<ElementPourControlePath> RecupererElementPourControle(string lePaml)
        {
            BusinessResult<ElementPourControlePath> bResult = new BusinessResult<ElementPourControlePath>();

            var arborescenceBr = ChargerArborescenceClasseMetier();
            bResult.Merge(arborescenceBr);

            // When the tree fails to load nothing is filled, so Value stays null.
            if (this.CheckBusinessResult(bResult))
            {
                bResult.Value = new ElementPourControlePath();

                bResult.Value.ListeRelationFiltree = new List<RelationClasseMetierFiltree>();

                bResult.Value.ArborescenceClasseMaitre = arborescenceBr.Value;
                bResult.Value.ListePathPaml = ParseurPamlRules.DecrypterFichier(lePaml);
                // A filtered relation list that was never shown is read from the service for this
                // screen id. Otherwise the updating entity's list is used, so unsaved relations
                // count.
                if (this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree == null)
                {
                    var relationClasseMetierFiltreeBrPourEcranId = ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeRelationClasseMetierFiltreePourEcranId(this.CurrentItem.Id, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                    bResult.Merge(relationClasseMetierFiltreeBrPourEcranId);

                    if (!this.CheckBusinessResult(bResult))
                    {
                        return bResult;
                    }

                    bResult.Value.ListeRelationFiltree.AddRange(relationClasseMetierFiltreeBrPourEcranId.Value);
                }
                else
                {
                    bResult.Value.ListeRelationFiltree.AddRange(this.CurrentItem.ParamEcranTravail.UpdatingEntity.ListeRelationClasseMetierFiltree);
                }
            }

            return bResult;
        }

        private BusinessResult<List<ParamEcranView>> ReaffectationListeElementImmuable()
        {
            BusinessResult<List<ParamEcranView>> bResult = new BusinessResult<List<ParamEcranView>>();

            // Value is always this one-item list when the lookup succeeds.
            // PreparerListeObjetModifie tests its Count before building change lists.
            var listeParamEcranView = new List<ParamEcranView> { this.CurrentItem };


            IEnumerable<Guid> listeElementImmuableCandidateId = ParamEcranRules.ConstituerListeElementImmuable(new List<ParamEcran> { this.CurrentItem.Entity });

            // Elements whose ids come back from this lookup keep their formula ids. Every other
            // element checked here and in the two helpers below gets fresh ids.
            var parametrageEnCoursBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(listeElementImmuableCandidateId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
            bResult.Merge(parametrageEnCoursBr);

            if (bResult.IsSuccess)
            {
                if (!parametrageEnCoursBr.Value.Any(enCours => Equals(enCours, this.CurrentItem.RegleVisaAuto.Id)))
                {
                    this.CurrentItem.RegleVisaAuto.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }

                if (!parametrageEnCoursBr.Value.Any(enCours => Equals(enCours, this.CurrentItem.RegleConditionPertinence.Id)))
                {
                    this.CurrentItem.RegleConditionPertinence.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }

                if (!parametrageEnCoursBr.Value.Any(enCours => Equals(enCours, this.CurrentItem.ParamEcranTravail.CriteresSelectionInstance.Id)))
                {
                    this.CurrentItem.ParamEcranTravail.CriteresSelectionInstance.DonneeFormule.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                }

                ReaffecterListeFiltreeEtTri(parametrageEnCoursBr);
                ReaffectationListeRegleValidation(parametrageEnCoursBr);

                bResult.Value = listeParamEcranView;
            }

            return bResult;
        }

        private void ReaffecterListeFiltreeEtTri(BusinessResult<List<Guid>> listeParametrageEnCoursBr)
        {
            // Filtered relations absent from the version get a new filter formula id, and sort
            // relations get a new sort formula id; lists never loaded are skipped.
            if (this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree != null)
            {
                //On traite les filtres
                foreach (var rcmf in this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree)
                {
                    if (!listeParametrageEnCoursBr.Value.Any(id => rcmf.Id.Equals(id)))
                    {
                        rcmf.FormuleFiltrage.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    }
                }
            }

            if (this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierTriee != null)
            {
                foreach (var rcmt in this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierTriee)
                {
                    if (!listeParametrageEnCoursBr.Value.Any(id => rcmt.Id.Equals(id)))
                    {
                        rcmt.FormuleTriage.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    }
                }
            }
        }

        private void ReaffectationListeRegleValidation(BusinessResult<List<Guid>> listeParametrageEnCoursBr)
        {
            if (this.CurrentItem.ParamEcranTravail.ListeRegleValidation != null)
            {
                // A validation rule absent from the version gets new ids on both its validation
                // formula and its identification formula.
                foreach (var regleValidation in this.CurrentItem.ParamEcranTravail.ListeRegleValidation)
                {
                    if (!listeParametrageEnCoursBr.Value.Any(id => regleValidation.Id.Equals(id)))
                    {
                        regleValidation.Validation.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                        regleValidation.IdentificationInstance.SetValueWithoutEdit(DonneeFormuleView.IdProperty, Guid.NewGuid());
                    }
                }
            }
        }

        private BusinessResult GererEnregistrementDirect()
        {
          
                var bResult = new BusinessResult();

                // Runs only for an added or modified screen; otherwise it returns an empty
                // success.
                if (this.CurrentItem.IsAdded || this.CurrentItem.IsModifying)
                {
                    Wait.EnableWaitStatus();

                    try
                    {
                        List<ParamEcran> entityAValiderAAjouter = null;
                        List<ParamEcran> entityAValiderAModifier = null;
                       
                        var informationsFormulesUpdatableBr = new BusinessResult<InformationFormulePourModificationEcran>();

                        if (this.CurrentItem.IsAdded)
                        {
                            // An added screen is sent as an addition after its sort relations are
                            // cleaned up in the updating entity.
                            entityAValiderAAjouter = new List<ParamEcran> { this.CurrentItem.UpdatingEntity };
                            //On supprime les référence Fictives des Trie remises sur CurrentItems dans SetValue pour le SetReferenceNull dans ServiceAdministration
                            entityAValiderAAjouter.ForEach(e =>
                                {
                                    e.ParamEcranTravail.ListeRelationClasseMetierTriee.ForEach(rt =>
                                    {
                                        if (object.Equals(rt.ReferenceRelationOuFiltreId, new Guid(IdFictifTriSurCurrentItems)))
                                        {
                                            // The sentinel is set back to null on the matching
                                            // sort relation, found by Id. EstRelationFiltree is
                                            // then true only when the reference matches the Id of
                                            // one of the screen's filtered relations.
                                            e.ParamEcranTravail.ListeRelationClasseMetierTriee.First(rcmt => rcmt.Id.IsEqual(rt.Id)).ReferenceRelationOuFiltreId = null;
                                        }
                                        e.ParamEcranTravail.ListeRelationClasseMetierTriee.First(rcmt => rcmt.Id.IsEqual(rt.Id)).EstRelationFiltree = this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree.Any(rf => object.Equals(rf.Id, rt.ReferenceRelationOuFiltreId));
                                    });
                                });
                        }
                        else if (this.CurrentItem.IsModifying)
                        {
                            // A modified screen first gets its formula ids reassigned and its
                            // change lists built. Their errors are merged and block the save.
                            informationsFormulesUpdatableBr = PreparerListeObjetModifie();
                            bResult.Merge(informationsFormulesUpdatableBr);

                            entityAValiderAModifier = new List<ParamEcran> { this.CurrentItem.UpdatingEntity };

                           
                        }

                        if (bResult.IsSuccess)
                        {
                            // Both lists are passed and the unused one is null. For an added
                            // screen the formula information passed here is null.
                            bResult.Merge(ServiceProviderHelper<IEcranAdministrationService>.Instance.EnregistrerListeParamEcran(entityAValiderAAjouter, entityAValiderAModifier, null, informationsFormulesUpdatableBr.Value, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif));

                        
                        
                        if (bResult.IsSuccess)
                        {
                            // Reaffectation rules are saved only after the screen itself succeeds.
                            bResult.Merge(EnregistrerCiblesDeReaffectationEtSuppressionsSurRegleDeclenchementCourante());
                        }
                    
                            if (bResult.IsSuccess)
                        {
                            // on vide le cache après sauvegarde d'un écran.
                            this.InstanceFor(ParamEcranDataProvider.DataProviderDescription).ClearCache();

                            // The callback, when set, receives the saved updating entity.
                            if (_parametre.ActionRetour != null)
                            {
                                _parametre.ActionRetour(this.CurrentItem.UpdatingEntity);
                            }

                            // A parameter change message is queued and then sent right away.
                            NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ModificationParametrage);
                            NotificationManager.EnvoyerMessages();
                        }
                        }
                    }
                    finally
                    {
                        Wait.DisableWaitStatus();
                    }
                }

                return bResult;
          
        }

        /// <summary>
        /// Enregistre les règles de réaffectation de l'écran ainsi que les cibles et suppressions de la règle courante.
        /// </summary>
        /// <returns>Le résultat de l'enregistrement.</returns>
        private BusinessResult EnregistrerCiblesDeReaffectationEtSuppressionsSurRegleDeclenchementCourante()
        {
            var bResult = new BusinessResult();

            if (this.CurrentItem.ParamEcranTravail.ListeReglesDeReaffectation != null)
            {
                // Only rules that existed before and were modified are checked against the current
                // version; new rules are not looked up.
                var listeReglesExistantesModifiees = this.CurrentItem.ParamEcranTravail.ListeReglesDeReaffectation.Where(elem => !elem.IsAdded && elem.IsModified);

                var listeEnCoursBr = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListeElementIdDansVersionEnCours(listeReglesExistantesModifiees.Select(v => v.Id), ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                bResult.Merge(listeEnCoursBr);

                if (this.CheckBusinessResult(listeEnCoursBr))
                {
                    ReaffecterListeRegleReaffectationEtSuppression(listeReglesExistantesModifiees, listeEnCoursBr.Value);

                    var regleCourante = this.CurrentItem.ParamEcranTravail.ListeReglesDeReaffectation.CurrentItem;

                    IList<ParamCibleRegleReaffectation> listeCiblesAjoutees = null;
                    IList<ParamCibleRegleReaffectation> listeCiblesSupprimees = null;
                    IList<ParamCibleRegleReaffectation> listeCiblesModifiees = null;
                    IList<ParamRegleSuppression> listeSuppressionsAjoutees = null;
                    IList<ParamRegleSuppression> listeSuppressionsSupprimees = null;
                    IList<ParamRegleSuppression> listeSuppressionsModifiees = null;

                    // Target and deletion changes are collected only for the selected rule. With
                    // no selection, all six lists stay null.
                    if (regleCourante != null)
                    {
                        listeCiblesAjoutees = ParamRegleReaffectationCascadeView.ListeCiblesEvenementProperty.GetAddedItems(regleCourante.ListeCiblesEvenement);
                        listeCiblesSupprimees = ParamRegleReaffectationCascadeView.ListeCiblesEvenementProperty.GetRemovedItems(regleCourante.ListeCiblesEvenement);
                        listeCiblesModifiees = ParamRegleReaffectationCascadeView.ListeCiblesEvenementProperty.GetModifiedItems(regleCourante.ListeCiblesEvenement);
                        listeSuppressionsAjoutees = ParamRegleReaffectationCascadeView.ListeReglesSuppressionProperty.GetAddedItems(regleCourante.ListeReglesSuppression);
                        listeSuppressionsSupprimees = ParamRegleReaffectationCascadeView.ListeReglesSuppressionProperty.GetRemovedItems(regleCourante.ListeReglesSuppression);
                        listeSuppressionsModifiees = ParamRegleReaffectationCascadeView.ListeReglesSuppressionProperty.GetModifiedItems(regleCourante.ListeReglesSuppression);
                    }

                    var listeReglesAjoutees = ParamEcranTravailView.ListeReglesDeReaffectationProperty.GetAddedItems(this.CurrentItem.ParamEcranTravail.ListeReglesDeReaffectation);
                    var listeReglesModifiees = ParamEcranTravailView.ListeReglesDeReaffectationProperty.GetModifiedItems(this.CurrentItem.ParamEcranTravail.ListeReglesDeReaffectation);
                    var listeReglesSupprimees = ParamEcranTravailView.ListeReglesDeReaffectationProperty.GetRemovedItems(this.CurrentItem.ParamEcranTravail.ListeReglesDeReaffectation);

                    // The outcome of this save is reported through CheckBusinessResult and is not
                    // merged into bResult, so the returned result reflects the version lookup.
                    this.CheckBusinessResult(ServiceProviderHelper<IEcranAdministrationService>.Instance.EnregistrerListeParamRegleSuppressionReaffectation(new EnsembleListesReglesOrigineDeclenchement
                    {
                        ListeReglesAjoutees = listeReglesAjoutees,
                        ListeReglesModifiees = listeReglesModifiees,
                        ListeReglesSupprimees = listeReglesSupprimees,
                        ListeCiblesAjoutees = listeCiblesAjoutees,
                        ListeCiblesModifiees = listeCiblesModifiees,
                        ListeCiblesSupprimees = listeCiblesSupprimees,
                        ListeSuppressionsAjoutees = listeSuppressionsAjoutees,
                        ListeSuppressionsModifiees = listeSuppressionsModifiees,
                        ListeSuppressionsSupprimees = listeSuppressionsSupprimees
                    }, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null));
                }
            }

            return bResult;
        }

        private BusinessResult<InformationFormulePourModificationEcran> PreparerListeObjetModifie()
        {
			var bResult = new BusinessResult<InformationFormulePourModificationEcran>();

            #region Préparation des éléments immuables modifiés

            var reaffectationListeImmuableBr = ReaffectationListeElementImmuable();
            bResult.Merge(reaffectationListeImmuableBr);

            // Change lists are built only when the reassignment succeeded and returned its
            // one-item list.
            if (bResult.IsSuccess && reaffectationListeImmuableBr.Value != null && reaffectationListeImmuableBr.Value.Count > 0)
            {
                IList<RelationClasseMetierFiltree> listeRelationClasseMetierFiltreeAjoutee = null;
                IList<RelationClasseMetierFiltree> listeRelationClasseMetierFiltreeModifiee = null;
                IList<RelationClasseMetierFiltree> listeRelationClasseMetierFiltreeSupprimee = null;

                IList<RelationClasseMetierTriee> listeRelationClasseMetierTrieeAjoutee = null;
                IList<RelationClasseMetierTriee> listeRelationClasseMetierTrieeModifiee = null;
                IList<RelationClasseMetierTriee> listeRelationClasseMetierTrieeSupprimee = null;

                if(this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree != null)
                {
                    listeRelationClasseMetierFiltreeAjoutee = ParamEcranTravailView.ListeRelationClasseMetierFiltreeProperty.GetAddedItems(this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree);
                    listeRelationClasseMetierFiltreeModifiee = ParamEcranTravailView.ListeRelationClasseMetierFiltreeProperty.GetModifiedItems(this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree);
                   listeRelationClasseMetierFiltreeSupprimee = ParamEcranTravailView.ListeRelationClasseMetierFiltreeProperty.GetRemovedItems(this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree);
                }

                if(this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierTriee != null)
                {
                    listeRelationClasseMetierTrieeAjoutee = ParamEcranTravailView.ListeRelationClasseMetierTrieeProperty.GetAddedItems(this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierTriee);

                    //On supprime les référence Fictives des Trie remises sur CurrentItems dans SetValue pour le SetReferenceNull dans ServiceAdministration
                    listeRelationClasseMetierTrieeAjoutee.ForEach(rt =>
                    {
                        // As for an added screen, only newly added sort relations have the
                        // sentinel reset and EstRelationFiltree set, on the updating entity.
                        if (object.Equals(rt.ReferenceRelationOuFiltreId, new Guid(IdFictifTriSurCurrentItems)))
                        {
                            this.CurrentItem.UpdatingEntity.ParamEcranTravail.ListeRelationClasseMetierTriee.First(rcmt => rcmt.Id.IsEqual(rt.Id)).ReferenceRelationOuFiltreId = null;
                        }
                        this.CurrentItem.UpdatingEntity.ParamEcranTravail.ListeRelationClasseMetierTriee.First(rcmt => rcmt.Id.IsEqual(rt.Id)).EstRelationFiltree = this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierFiltree.Any(rf => object.Equals(rf.Id, rt.ReferenceRelationOuFiltreId));
                    });



                    listeRelationClasseMetierTrieeModifiee = ParamEcranTravailView.ListeRelationClasseMetierTrieeProperty.GetModifiedItems(this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierTriee);
                    listeRelationClasseMetierTrieeSupprimee = ParamEcranTravailView.ListeRelationClasseMetierTrieeProperty.GetRemovedItems(this.CurrentItem.ParamEcranTravail.ListeRelationClasseMetierTriee);
                } 

                var informationFormule = this.PreparerListeEvolutionRegleValidation();

                // Added and modified relations and rules are passed as id lists, removed ones as
                // whole entities.
                bResult.Value = new InformationFormulePourModificationEcran()
                {
                    ListeRelationClasseMetierFiltreeIdAjouteePourEcranModifie = listeRelationClasseMetierFiltreeAjoutee != null ? listeRelationClasseMetierFiltreeAjoutee.Select(r => r.Id).ToList() : null,
                    ListeRelationClasseMetierFiltreeIdModifieePourEcranModifie = listeRelationClasseMetierFiltreeModifiee != null ? listeRelationClasseMetierFiltreeModifiee.Select(r => r.Id).ToList() : null,
                    ListeRelationClasseMetierSupprimeeFiltreePourEcranModifie = listeRelationClasseMetierFiltreeSupprimee,

                    ListeRelationClasseMetierTrieeIdAjouteePourEcranModifie = listeRelationClasseMetierTrieeAjoutee != null ? listeRelationClasseMetierTrieeAjoutee.Select(r => r.Id).ToList() : null,
                    ListeRelationClasseMetierTrieeIdModifieePourEcranModifie = listeRelationClasseMetierTrieeModifiee != null ? listeRelationClasseMetierTrieeModifiee.Select(r => r.Id).ToList() : null,
                    ListeRelationClasseMetierSupprimeeTrieePourEcranModifie = listeRelationClasseMetierTrieeSupprimee,

                    ListeRegleValidationIdAjouteePourEcranModifie = informationFormule.ListeRegleValidationIdAjouteePourEcranModifie,
                    ListeRegleValidationIdModifieePourEcranModifie = informationFormule.ListeRegleValidationIdModifieePourEcranModifie,
                    ListeRegleValidationSupprimeePourEcranModifie = informationFormule.ListeRegleValidationSupprimeePourEcranModifie,
                };
            }

            #endregion
            return bResult;
        }

        private InformationFormulePourModificationEcran PreparerListeEvolutionRegleValidation()
        {
            InformationFormulePourModificationEcran formule = new InformationFormulePourModificationEcran();

            IList<ParamRegleValidation> listeRegleValidationAjouteePourEcranModifie = null;
            IList<ParamRegleValidation> listeRegleValidationModifieePourEcranModifie = null;
            IList<ParamRegleValidation> listeRegleValidationSupprimeePourEcranModifie = null;

            // With no validation rule list loaded, the returned object keeps all three validation
            // fields null.
            if (this.CurrentItem.ParamEcranTravail.ListeRegleValidation != null)
            {
                listeRegleValidationAjouteePourEcranModifie = ParamEcranTravailView.ListeRegleValidationProperty.GetAddedItems(this.CurrentItem.ParamEcranTravail.ListeRegleValidation);
                listeRegleValidationModifieePourEcranModifie = ParamEcranTravailView.ListeRegleValidationProperty.GetModifiedItems(this.CurrentItem.ParamEcranTravail.ListeRegleValidation);
                listeRegleValidationSupprimeePourEcranModifie = ParamEcranTravailView.ListeRegleValidationProperty.GetRemovedItems(this.CurrentItem.ParamEcranTravail.ListeRegleValidation);

                if (listeRegleValidationSupprimeePourEcranModifie != null)
                {
                    // Removed rules are keyed by the screen id in a one-entry dictionary.
                    formule.ListeRegleValidationSupprimeePourEcranModifie = new Dictionary<Guid, IList<ParamRegleValidation>>();
                    formule.ListeRegleValidationSupprimeePourEcranModifie.Add(this.CurrentItem.Id, listeRegleValidationSupprimeePourEcranModifie);
                }

                formule.ListeRegleValidationIdAjouteePourEcranModifie = listeRegleValidationAjouteePourEcranModifie != null ?
                    listeRegleValidationAjouteePourEcranModifie.Select(r => r.Id).ToList() : null;
                formule.ListeRegleValidationIdModifieePourEcranModifie = listeRegleValidationModifieePourEcranModifie != null ?
                    listeRegleValidationModifieePourEcranModifie.Select(r => r.Id).ToList() : null;
            }
            return formule;
        }

		#endregion
	}
}
