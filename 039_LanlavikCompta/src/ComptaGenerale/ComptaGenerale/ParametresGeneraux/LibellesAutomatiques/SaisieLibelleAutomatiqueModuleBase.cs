/*
 * Provides an abstract list screen for editing automatic labels of the current dossier, shown
 * alongside etalon entries. Loading fills the list through LibelleAutomatiqueHelper and then calls
 * the subclass's AppliquerTris. Saving sends added, modified and deleted entries in one service
 * call, then invalidates the cache and sends a LibelleRubrique notification. Rows pass through
 * FiltrerEtalon first and then the subclass's FiltrerLibelle. Importing from another dossier opens
 * two lookups in turn, and both the import and the etalon switch first settle pending edits. The
 * current dossier, the accounting mode and the notification manager are each loaded lazily and
 * then cached on the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Data;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Reporting.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Windows.Input;
using System.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
using static Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    ///   Represents the Libellés automatiques module. 
    /// </summary>
    public abstract class SaisieLibelleAutomatiqueModuleBase : UIListModule<
        LibelleAutomatique,
        LibelleAutomatiqueView,
        SaisieLibelleAutomatiqueModuleManager>,
        INotificationModule
    {
        #region Fields

        /// <summary>
        /// ChampRecherche.
        /// </summary>
        public static readonly ViewValueProperty<SaisieLibelleAutomatiqueModuleBase, string>
            ChampRechercheProperty = new(nameof(ChampRecherche));

        // Param etalon

        /// <summary>
        /// EstParametrageEtalonActive.
        /// </summary>
        public static readonly ViewValueProperty<SaisieLibelleAutomatiqueModuleBase, bool>
            EstParametrageEtalonActiveProperty = new(nameof(EstParametrageEtalonActive));

        #region Command

        /// <summary>
        /// ImprimerCommand.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieLibelleAutomatiqueModuleBase>
            ImprimerCommandProperty = new(
                nameof(ImprimerCommand),
                ImprimerCommandProperty_Execute);

        /// <summary>
        /// FiltrerLibellesCommand.
        /// </summary>
        public static readonly RoutedCommand
            FiltrerLibellesCommand = new(
                nameof(FiltrerLibellesCommand),
                typeof(Lanlavik.Windows.Input.Action));

        /// <summary>
        /// Binds ImportDossierCommand to the static ImportDossierCommandProperty_Execute handler.
        /// That handler settles pending edits, lets the user pick a source dossier and then pick
        /// which of its labels to copy into the current dossier.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieLibelleAutomatiqueModuleBase>
            ImportDossierCommandProperty = new(
                nameof(ImportDossierCommand),
                ImportDossierCommandProperty_Execute);

        /// <summary>
        /// DossierCourant.
        /// </summary>
        private Dossier _dossierCourant;

        /// <summary>
        /// _typeComptabilite.
        /// </summary>
        private ModeTenueComptabilite? _typeComptabilite;

        /// <summary>
        /// _notificationManager
        /// </summary>
        private NotificationManager _notificationManager;

        #endregion Command

        /// <summary>
        /// QueryDossierCourant
        /// </summary>
        private readonly LibelleAutomatiqueQuery _queryDossierCourant = new()
        {
            DomaineId = DefaultContext.IdDomaine,
            DossierId = DefaultContext.DossierId,
            ChargeEtalon = true
        };

        #endregion Fields

        #region Properties

        /// <summary>
        /// Lookup kind used when choosing which labels to import from the source dossier.
        /// AfficherLookupLibelles assigns it to the helper's KindId, so each subclass supplies its
        /// own selection screen.
        /// </summary>
        public abstract string LookupKindPourImporterDepuisDossier
        {
            get;
        }

        /// <summary>
        /// Gets the Dossier.
        /// </summary>
        protected Dossier DossierCourant
        {
            // Loads the dossier once, on first read, from the dossier id of this view's context.
            // If the load fails, the field stays null and the next read tries again, so
            // LongueurCompte and the visibility properties must cope with null.
            get
            {
                if (_dossierCourant == null)
                {
                    BusinessResult<Dossier> result = DossierDataProvider.ChargerDossierCourant(
                        UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId);
                    if (result.IsSuccess)
                    {
                        _dossierCourant = result.Value;
                    }
                }

                return _dossierCourant;
            }
        }

        /// <summary>
        /// LongueurCompte.
        /// </summary>
        public int LongueurCompte
        {
            get
            {
                if (DossierCourant != null)
                {
                    // Uses the account length from the dossier's parameters when the dossier
                    // loaded. Otherwise it falls back to the DossierRules default.
                    return DossierCourant.DossierParam.LongueurCompte;
                }

                return DossierRules.LongueurCompteParDefaut;
            }
        }

        /// <summary>
        /// QueryDossierCourant
        /// </summary>
        public LibelleAutomatiqueQuery QueryDossierCourant
        {
            // Built at construction from the default context's domain and dossier, with
            // ChargeEtalon set. It is the query passed to InvaliderCache after a successful save
            // or import.
            get
            {
                return _queryDossierCourant;
            }
        }

        /// <summary>
        /// Chooses which kind of labels are loaded, saved and offered in the import lookup. It is
        /// read by Manager_LoadExecuted, Manager_SaveExecuted and the label lookup initializer, but
        /// never assigned in this class. The value Tresorerie switches on special handling of
        /// deletions when saving.
        /// </summary>
        protected ContexteLibelleAuto TypeChargement
        {
            get;
            set;
        }

        /// <summary>
        /// Gets type comptabilité.
        /// </summary>
        protected ModeTenueComptabilite? TypeComptabilite
        {
            get
            {
                // Read once from the current company's accounting information. If no company is
                // available, the value stays null and is looked up again on the next read.
                if (!_typeComptabilite.HasValue)
                {
                    Entreprise entrep = InstanceFor<ContextDossierCourant>(
                        ContextDossierCourant.Description).Entreprise;

                    if (entrep != null)
                    {
                        _typeComptabilite = entrep.Description.InformationsComptables.ModeTenueComptabiliteId;
                    }
                }

                return _typeComptabilite;
            }
        }

        /// <summary>
        /// Gets VisibiliteColonneTresorerie.
        /// </summary>
        public Visibility VisibiliteColonneTresorerie
        {
            get
            {
                // The treasury column shows for an etalon dossier, when the accounting mode is
                // unknown, or when the mode is Tresorerie. For example, a non-etalon dossier in
                // Engagement mode gets Collapsed.
                if ((DossierCourant != null && DossierCourant.EstEtalon)
                    || (TypeComptabilite == null || TypeComptabilite == ModeTenueComptabilite.Tresorerie))
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets VisibiliteColonneEngagement.
        /// </summary>
        public Visibility VisibiliteColonneEngagement
        {
            get
            {
                // Mirrors VisibiliteColonneTresorerie for Engagement. A non-etalon Tresorerie
                // dossier hides this column, while a null mode shows both columns.
                if ((DossierCourant != null && DossierCourant.EstEtalon)
                    || (TypeComptabilite == null || TypeComptabilite == ModeTenueComptabilite.Engagement))
                {
                    return Visibility.Visible;
                }
                else
                {
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Gets or sets the champ de recherche
        /// </summary>
        public string ChampRecherche
        {
            // Search text stored as a view value. Every change runs
            // ChampRechercheProperty_Changed, which filters the list again.
            get
            {
                return GetValue(ChampRechercheProperty);
            }

            set
            {
                SetValue(ChampRechercheProperty, value);
            }
        }

        /// <summary>
        /// Gets the LibelleAutomatiqueDataProvider.
        /// </summary>
        protected LibelleAutomatiqueDataProvider LibelleAutomatiqueDataProvider
        {
            get
            {
                // Resolved from the view's instance registry on each read rather than stored. It
                // is used here to invalidate the cache after saves and imports.
                return InstanceFor<LibelleAutomatiqueDataProvider>(
                    LibelleAutomatiqueDataProvider.Description);
            }
        }

        /// <summary>
        /// Gets the notificationManager.
        /// </summary>
        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first access and set to listen only for LibelleRubrique messages. The
                // constructor reads this property to subscribe, so the manager exists from
                // construction onward.
                if (_notificationManager == null)
                {
                    _notificationManager = new()
                    {
                        TypesMessageAEcouter = TypeMessageNotification.LibelleRubrique
                    };
                }

                return _notificationManager;
            }
        }

        // Param etalon

        /// <summary>
        /// Gets or sets EstParametrageEtalonActive.
        /// </summary>
        public bool EstParametrageEtalonActive
        {
            // Turning this on lets etalon rows through FiltrerEtalon and shows the etalon column.
            // A change can be refused in EstParametrageEtalonActiveProperty_Changing when pending
            // edits are not settled.
            get
            {
                return GetValue(EstParametrageEtalonActiveProperty);
            }

            set
            {
                SetValue(EstParametrageEtalonActiveProperty, value);
            }
        }

        /// <summary>
        /// Gets VisibiliteColonneEtalon.
        /// </summary>
        [DependOn(nameof(EstParametrageEtalonActive))]
        public Visibility VisibiliteColonneEtalon
        {
            // Declared as depending on EstParametrageEtalonActive: Visible while the flag is on
            // and Collapsed otherwise.
            get
            {
                if (EstParametrageEtalonActive)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Gets VisibiliteImportDossier.
        /// </summary>
        public Visibility VisibiliteImportDossier
        {
            get
            {
                // Import from another dossier is hidden when the application runs in Archive mode
                // and visible in every other mode.
                if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Archive)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets the DossierDataProvider.
        /// </summary>
        protected DossierDataProvider DossierDataProvider
        {
            get
            {
                // Resolved from the view's instance registry on each read; DossierCourant uses it
                // to load the current dossier.
                return InstanceFor<DossierDataProvider>(DossierDataProvider.Description);
            }
        }

        #endregion Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="SaisieLibelleAutomatiqueModuleBase" /> class.
        /// </summary>
        protected SaisieLibelleAutomatiqueModuleBase()
        {
            // Routes the manager's save and load events to Manager_SaveExecuted and
            // Manager_LoadExecuted, so saving and reloading run through this class.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.LoadExecuted += Manager_LoadExecuted;

            Manager.NeedCommandBindings += Manager_NeedCommandBindings;

            // Subscribes to the shared LibelleAutomatiqueViewInstance, so each entry's validation
            // merges the result of LibelleAutomatiqueRules.
            LibelleAutomatiqueView.LibelleAutomatiqueViewInstance.Validating +=
                LibelleAutomatiqueViewInstance_Validating;

            // Reading NotificationManager here creates it. Received notifications that ask for
            // processing then lead to a reload through
            // NotificationManager_OnDemandeTraiterMessagesRecusEvent.
            NotificationManager.OnDemandeTraiterMessagesRecusEvent +=
                NotificationManager_OnDemandeTraiterMessagesRecusEvent;

            // Param etalon
            EstParametrageEtalonActive = false;

            // These handlers are attached after the initial false assignment above, so setting
            // that default neither shows this instance's save prompt nor filters again.
            ChampRechercheProperty.Changed +=
                ChampRechercheProperty_Changed;

            EstParametrageEtalonActiveProperty.Changing +=
                EstParametrageEtalonActiveProperty_Changing;

            EstParametrageEtalonActiveProperty.Changed +=
                EstParametrageEtalonActiveProperty_Changed;

            // While filtering, every row goes through CurrentItemsProperty_PreviewFilter. Delete
            // requests go through CurrentItemsProperty_PreviewDeleteItems, which can refuse them.
            CurrentItemsProperty.PreviewFilter +=
                CurrentItemsProperty_PreviewFilter;

            CurrentItemsProperty.PreviewDeleteItems +=
                CurrentItemsProperty_PreviewDeleteItems;
        }

        #region Command Properties Encapsulation

        /// <summary>
        /// ImprimerCommandProperty.
        /// </summary>
        public ViewCommand ImprimerCommand
        {
            get
            {
                return GetValue(ImprimerCommandProperty);
            }
        }

        /// <summary>
        /// Opens the report dialog for the grid passed as the command parameter. Any other
        /// parameter, or none, does nothing.
        /// </summary>
        private static void ImprimerCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<SaisieLibelleAutomatiqueModuleBase> e)
        {
            ExtendedDataGrid dataGrid =
                e.Parameter as ExtendedDataGrid;

            if (dataGrid != null)
            {
                ExtendedDataGridReportHelper.ShowDialog(dataGrid);
            }
        }

        /// <summary>
        /// FiltrerLibellesCommandExecuted.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Input.ExecutedRoutedEventArgs"/> instance containing the event data.</param>
        private void FiltrerLibellesCommandExecuted(
            object sender,
            ExecutedRoutedEventArgs e)
        {
            // Pushes the focused editor's value into its source first, so a search typed but not
            // yet committed is included when the filter runs again.
            BindingHelper.UpdateSourceFromFocusedElement();

            // Turning filtering off and back on makes the list apply the PreviewFilter handler
            // anew to its items.
            CurrentItems.Filtered = false;
            CurrentItems.Filtered = true;
        }

        /// <summary>
        /// EnregistrerAvantCommande.
        /// </summary>
        /// <returns>if save is successful.</returns>
        protected bool EnregistrerAvantCommande()
        {
            // Returns true when the caller may go on: pending changes were saved or discarded, or
            // there were none. Returns false when the focused value could not be committed, the
            // user cancelled, or the save failed.
            bool result = true;

            if (!BindingHelper.UpdateSourceFromFocusedElement())
            {
                result = false;
            }
            else if (IsModifying)
            {
                // Yes saves and returns the save outcome, No discards the edits and goes on, and
                // Cancel stops. Any other answer leaves result true.
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Cancel:
                        result = false;
                        break;
                    case MessageBoxResult.No:
                        CancelEdit();
                        break;
                    case MessageBoxResult.Yes:
                        result = Manager.SaveExecutedDefault(this);
                        break;
                }
            }
            else if (IsEditing)
            {
                // An edit with no modification is cancelled, so the command starts from a clean
                // state.
                CancelEdit();
            }

            return result;
        }

        /// <summary>
        /// Id of the source dossier picked for import. It is kept on the instance so the label
        /// lookup initializer, which only receives lookup arguments, can restrict the list to it.
        /// </summary>
        private Guid ImportDossierSource
        {
            get;
            set;
        }

        /// <summary>
        /// ImportDossierCommand.
        /// </summary>
        public ViewCommand ImportDossierCommand
        {
            get
            {
                return GetValue(ImportDossierCommandProperty);
            }
        }

        private static void ImportDossierCommandProperty_Execute(
            object sender,
            ViewCommandExecutedEventArgs<SaisieLibelleAutomatiqueModuleBase> e)
        {
            // Stops the import when pending edits could not be saved or discarded.
            if (!e.EntityView.EnregistrerAvantCommande())
            {
                return;
            }

            Wait.ShowWaitStatus();

            // Null when the user closes the dossier lookup without confirming, in which case
            // nothing else happens.
            Guid? guidEntrepriseSource = AfficherLookupDossiers();

            if (guidEntrepriseSource != null)
            {
                // The picked key serves as the source dossier id, both for loading the dossier and
                // for the label lookup.
                e.EntityView.ImportDossierSource = guidEntrepriseSource.Value;

                // Charger le dossier source
                var dossierSource = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierParId(
                    guidEntrepriseSource.Value, NiveauContenuDossier.Aucun);

                // The source dossier is loaded without content; its DomaineId, Id and DomaineId
                // are what the service call and the cache reset read. If CheckBusinessResult
                // rejects the load, the import ends here.
                if (e.EntityView.CheckBusinessResult(dossierSource))
                {
                    List<Guid> liste = e.EntityView.AfficherLookupLibelles();

                    // A null selection (lookup cancelled) or an empty one skips the service call.
                    // The source cache below is still reset in that case.
                    if (!EnumerableHelper.IsNullOrEmpty(liste))
                    {
                        // Copies the selected labels from the source domain and dossier into the
                        // current ones, passing the current dossier's account number length.
                        var businessResult =
                            ServiceProviderHelper<ILibelleAutomatiqueService>.Instance.ImporterLibellesAutomatiques(
                                dossierSource.Value.DomaineId,
                                e.EntityView.ImportDossierSource,
                                DefaultContext.IdDomaine,
                                DefaultContext.DossierId,
                                liste,
                                e.EntityView.InstanceFor<ContextDossierCourant>(
                                    ContextDossierCourant.Description).TailleNumeroCompte);

                        if (e.EntityView.CheckBusinessResult(businessResult))
                        {
                            // After success the list is reloaded and the current dossier's cache
                            // entry is dropped.
                            e.EntityView.Manager.LoadExecutedDefault(sender);
                            e.EntityView.LibelleAutomatiqueDataProvider.InvaliderCache(e.EntityView.QueryDossierCourant);
                        }
                    }

                    // reset du cache dossier source
                    LibelleAutomatiqueQuery query = new()
                    {
                        DomaineId = dossierSource.Value.DomaineId,
                        DossierId = dossierSource.Value.Id,
                        ChargeEtalon = false
                    };

                    // Drops the source dossier's cache entry, queried without etalon entries,
                    // whenever the source loaded, whether or not any labels were imported.
                    e.EntityView.LibelleAutomatiqueDataProvider.InvaliderCache(query);
                }
            }
        }

        /// <summary>
        /// Afficher l'écran de recherche de dossier source
        /// </summary>
        /// <returns>Guid</returns>
        public static Guid? AfficherLookupDossiers()
        {
            // Single-selection company lookup. Single throws unless exactly one key is selected,
            // so a confirmed dialog is expected to return exactly one.
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
            helper.IsMultiSelection = false;
            helper.SelectedKeys = new List<Guid>();

            // Registers the handler that fills the lookup's filter parameters below.
            ChoixEntrepriseLookupModule.LookupEvents[helper].Initialize += SaisieLibelleAutomatiqueModuleBase_InitializeLookupEntreprise;

            if (helper.ShowDialog() == DialogResult.OK)
            {
                return ((List<Guid>)helper.SelectedKeys).Single();
            }

            return null;
        }

        /// <summary>
        /// Initialisation de l'écran de sélection du dossier
        /// </summary>
        /// <param name="sender">Le sender.</param>
        /// <param name="e">Evenement.</param>
        private static void SaisieLibelleAutomatiqueModuleBase_InitializeLookupEntreprise(
            object sender,
            InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            // Excludes the current dossier so it cannot be chosen as its own source. Hidden
            // companies are listed, and loading is limited to the two dossier types combined in
            // the flags.
            e.Params.ListeAExclure =
                new() { DefaultContext.DossierId };
            e.Params.VoirEntreprisesMasquees = true;
            e.Params.TypeDossierACharger =
                TypeDossierChoixEntreprise.SeMat | TypeDossierChoixEntreprise.CreationBanqueClient;
        }

        #endregion Command Properties Encapsulation

        /// <summary>
        /// Afficher l'écran de sélection des lignes
        /// </summary>
        /// <returns>ListeIdLibelle.</returns>
        private List<Guid> AfficherLookupLibelles()
        {
            // Multi-selection lookup of the kind chosen by the subclass. Returns null when the
            // dialog is not confirmed, and otherwise the selected keys, which may be empty.
            LookupHelper helper = LookupHelper.CreateHelper();
            helper.KindId = LookupKindPourImporterDepuisDossier;
            helper.IsMultiSelection = true;
            helper.SelectedKeys = new List<Guid>();

            LibelleAutomatiqueLookupModule
                .LookupEvents[helper].Initialize += SaisieLibelleAutomatiqueModuleBase_InitializeLookupLibelles;

            if (helper.ShowDialog() == DialogResult.OK)
            {
                return (List<Guid>)helper.SelectedKeys;
            }

            return null;
        }

        /// <summary>
        /// Initialisation de l'écran de sélection des lignes
        /// </summary>
        /// <param name="sender">Le sender.</param>
        /// <param name="e">Evenements.</param>
        private void SaisieLibelleAutomatiqueModuleBase_InitializeLookupLibelles(
            object sender,
            InitializeLookupModuleEventArgs<LibelleAutomatiqueLookupParams> e)
        {
            // Limits the lookup to the chosen source dossier and to labels of this screen's
            // TypeChargement.
            e.Params.DossierId = ImportDossierSource;
            e.Params.TypeLibelle = TypeChargement;
        }

        #region Manager Event Handlers

        /// <summary>
        /// Handles the SaveExecuted event of the Manager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.ExecutedEventArgs"/> instance containing the event data.</param>
        private void Manager_SaveExecuted(
            object sender,
            ExecutedEventArgs e)
        {
            // Sends all changes in one service call inside a gauge wait dialog. The finally block
            // closes the dialog even when the call throws.
            BusinessResult result = new();

            Wait wait = new();

            try
            {
                wait.Start(
                    WaitDialogMode.Jauge,
                    WaitOptions.None,
                    ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissanceForm.Sauvegarde"));

                // Collects the ids of removed entries, which are passed as the service call's
                // fourth argument.
                List<Guid> addedEntities = new();

                List<LibelleAutomatique> modifiedEntities = ModifiedEntities.ToList();

                // In Tresorerie mode, a deleted entry that is also a recognition criterion is
                // kept: EstLibelleSaisie is cleared and the entry is sent as modified. For
                // example, deleting two entries where only the first is a criterion sends the
                // first as modified and the second's id as deleted.
                if (TypeChargement == ContexteLibelleAuto.Tresorerie)
                {
                    foreach (var item in DeletedEntities)
                    {
                        if (item.EstCritereReconnaissance)
                        {
                            item.EstLibelleSaisie = false;
                            modifiedEntities.Add(item);
                        }
                        else
                        {
                            addedEntities.Add(item.Id);
                        }
                    }
                }
                else
                {
                    // In every other mode, each deleted entry's id is sent.
                    addedEntities.AddRange(DeletedEntities.Select(de => de.Id).ToList());
                }

                result = ServiceProviderHelper<ILibelleAutomatiqueService>.Instance.EnregistrerLibellesAutomatiques(
                DefaultContext.DossierId
                , AddedEntities.ToList()
                , modifiedEntities
                , addedEntities
                , TypeChargement);

                // il n'y a pas de messages d'erreurs pour le client ou des warnings
                e.Success = CheckBusinessResult(result);

                // On success, the current dossier's cache entry is dropped and a LibelleRubrique
                // notification is queued and sent.
                if (e.Success)
                {
                    this.LibelleAutomatiqueDataProvider.InvaliderCache(this.QueryDossierCourant);

                    NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.LibelleRubrique);
                    NotificationManager.EnvoyerMessages();
                }
            }
            finally
            {
                wait.Stop();
            }
        }

        /// <summary>
        /// LoadExecuted.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void Manager_LoadExecuted(
            object sender,
            ExecutedEventArgs e)
        {
            // Loads the dossier's labels together with etalon ones for the current TypeChargement.
            // A failed or null result leaves the current list untouched.
            var result = LibelleAutomatiqueHelper.ChargerListeLibelleAutomatiqueDossierEtEtalon(
                DefaultContext.IdDomaine,
                DefaultContext.DossierId,
                TypeChargement);

            if (CheckBusinessResult(result) && result.Value != null)
            {
                CurrentEntities.LoadFrom(result.Value);

                // Sorting is left to the subclass and runs after each successful load.
                AppliquerTris();
            }
        }

        public abstract void AppliquerTris();

        #endregion Manager Event Handlers

        #region Manager

        /// <summary>
        /// Called when needing command bindings.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.GetCommandBindingsEventArgs"/> instance containing the event data.</param>
        private void Manager_NeedCommandBindings(
            object sender,
            GetCommandBindingsEventArgs e)
        {
            // Adds the binding that routes FiltrerLibellesCommand to
            // FiltrerLibellesCommandExecuted on this screen.
            e.CommandBindings.Add(
                new CommandBinding(
                    FiltrerLibellesCommand,
                    FiltrerLibellesCommandExecuted));
        }

        #endregion Manager

        #region CurrentItems Event Handlers

        /// <summary>
        /// Handles the PreviewFilter event of the CurrentItems control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.PreviewFilterEventArgs"/> instance containing the event data.</param>
        private void CurrentItemsProperty_PreviewFilter(
            object sender,
            PreviewFilterEventArgs<LibelleAutomatiqueView> e)
        {
            // A row is shown only when both filters accept it. Because of the short-circuit &&,
            // FiltrerLibelle is not called for rows that FiltrerEtalon already rejected.
            e.Accept =
                FiltrerEtalon(e)
                && FiltrerLibelle(e);
        }

        private void CurrentItemsProperty_PreviewDeleteItems(
            object sender,
            PreviewDeleteItemsEventArgs<LibelleAutomatiqueView> e)
        {
            // Empecher effacement lignes etalon
            if (e.DeleteItems.Any(item => item.EstEtalon))
            {
                // The check covers the whole selection, so a single etalon row among several
                // blocks the entire deletion.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Subclass hook for the label part of the filter; it only runs for rows that passed
        /// FiltrerEtalon.
        /// </summary>
        protected abstract bool FiltrerLibelle(PreviewFilterEventArgs<LibelleAutomatiqueView> e);

        #endregion CurrentItems Event Handlers

        #region Properties Event Handlers

        /// <summary>
        /// ChampRechercheProperty_Changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs"/> instance containing the event data.</param>
        private void ChampRechercheProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<ListOfEntities<LibelleAutomatique>, SaisieLibelleAutomatiqueModuleBase, string> e)
        {
            // Any change to the search text filters the list again.
            RaffraichirFiltres();
        }

        /// <summary>
        /// EstParametrageEtalonActiveProperty_Changing.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs"/> instance containing the event data.</param>
        private void EstParametrageEtalonActiveProperty_Changing(
            object sender,
            UpdatablePropertyChangingEventArgs<ListOfEntities<LibelleAutomatique>, SaisieLibelleAutomatiqueModuleBase, bool> e)
        {
            // Before the etalon flag switches, an edit in progress must be saved or dropped. Yes
            // saves and refuses the change if the save fails, No discards the edits, and any other
            // answer keeps the old value.
            if (CurrentItems.IsEditing)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        e.CancelValue = !Manager.SaveExecutedDefault(sender);
                        break;

                    case MessageBoxResult.No:
                        CancelEdit();
                        break;

                    default:
                        e.CancelValue = true;
                        break;
                }
            }
        }

        /// <summary>
        /// EstParametrageEtalonActiveProperty_Changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs"/> instance containing the event data.</param>
        private void EstParametrageEtalonActiveProperty_Changed(
            object sender,
            UpdatablePropertyChangedEventArgs<ListOfEntities<LibelleAutomatique>, SaisieLibelleAutomatiqueModuleBase, bool> e)
        {
            // After the flag switches, filtering again shows or hides the etalon rows.
            RaffraichirFiltres();
        }

        #endregion Properties Event Handlers

        /// <summary>
        /// LibelleAutomatiqueViewInstanceValidating.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs"/> instance containing the event data.</param>
        private void LibelleAutomatiqueViewInstance_Validating(
            object sender,
            EntityInstancePropertyValidatingEventArgs<LibelleAutomatique, LibelleAutomatiqueView> e)
        {
            // Checks the entity being edited, with false as the second argument, and merges the
            // findings into the validation result.
            var result = LibelleAutomatiqueRules.ControlerLibelleAutomatique(
                e.EntityView.UpdatingEntity,
                false);

            e.BusinessResult.Merge(result);
        }

        /// <summary>
        /// NotificationManager_OnDemandeTraiterMessagesRecusEvent.
        /// </summary>
        /// <param name="sender">sender.</param>
        /// <param name="e">e.</param>
        private void NotificationManager_OnDemandeTraiterMessagesRecusEvent(object sender, TraiterMessagesNotificationRecusEventArgs e)
        {
            // Uses the same prompt as the etalon switch. Yes reloads only if the save succeeded,
            // No discards the edits and reloads, and any other answer skips the reload.
            bool allowLoad = true;

            if (CurrentItems.IsEditing)
            {
                switch (DialogBox.ShowApplyUpdates())
                {
                    case MessageBoxResult.Yes:
                        allowLoad = Manager.SaveExecutedDefault(sender);
                        break;

                    case MessageBoxResult.No:
                        CancelEdit();
                        break;

                    default:
                        allowLoad = false;
                        break;
                }
            }

            if (allowLoad)
            {
                Manager.LoadExecutedDefault(this);
            }
        }

        /// <summary>
        /// TraiterMessagesRecus.
        /// </summary>
        public void TraiterMessagesRecus()
        {
            // Hands processing of received notifications to NotificationManager.
            this.NotificationManager.TraiterMessages();
        }

        /// <summary>
        /// RaffraichirFiltres.
        /// </summary>
        private void RaffraichirFiltres()
        {
            // Does nothing for a missing or empty list. Otherwise it shows a wait status and turns
            // filtering off and on to apply it again.
            if (this.CurrentItems != null && this.CurrentItems.Count > 0)
            {
                Wait.ShowWaitStatus();

                CurrentItems.Filtered = false;
                CurrentItems.Filtered = true;
            }
        }

        /// <summary>
        /// FiltrerEtalon.
        /// </summary>
        /// <param name="e">PreviewFilterEventArgs.</param>
        /// <returns>vrai si l'entite est etalon.</returns>
        protected bool FiltrerEtalon(PreviewFilterEventArgs<LibelleAutomatiqueView> e)
        {
            // Lets every row through while etalon mode is on; when it is off, only non-etalon rows
            // pass. For example, with the flag false and an etalon row, this returns false and the
            // row is hidden.
            return EstParametrageEtalonActive || (!EstParametrageEtalonActive && !e.EntityView.EstEtalon);
        }
    }
}
