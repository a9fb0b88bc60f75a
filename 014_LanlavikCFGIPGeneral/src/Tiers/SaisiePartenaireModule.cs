/*
 * Manages an editable, filterable list of partners backed by IPartenaireService. ChargerPartenaire
 * runs once at initialisation with no criteria and again each time the filter is applied. It wraps
 * every returned partner in a PartenaireUI and makes one extra service call per partner to fill
 * its attached clients. Changing a filter field only raises a notification; the list reloads only
 * when the apply command runs. Before a delete, the service reports which partners are still in
 * use, and those are offered for hiding instead. A save sends added, modified and deleted partners
 * in one call and then invalidates the shared partner cache.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Net.Mail;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.GridPrinting;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.Common;
using Lanlavik.Rights;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Lookup;
using Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTypeConvention;
using Lanlavik.CFGIP.General.Tiers.Partenaires;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// List module over PartenaireUI rows, with a FiltrePartenaire entity holding the filter
    /// fields; the view binds to the static properties and commands declared below.
    /// </summary>
    public class SaisiePartenaireModule : CFGIPListAvecFiltreModule<PartenaireUI, PartenaireUIView, FiltrePartenaire, FiltrePartenaireView>
    {
        public static readonly EntityInstanceProperty<SaisiePartenaireModule> SaisiePartenaireModuleInstance = new EntityInstanceProperty<SaisiePartenaireModule>();
        /// <summary>
        /// Set to Information whenever a filter field changes and back to None once the filter has
        /// been applied, so the view can show that the displayed list no longer matches the filter.
        /// </summary>
        public static readonly ViewValueProperty<SaisiePartenaireModule, DataInformationBlockDisplayMode> FiltreNotificationProperty = new ViewValueProperty<SaisiePartenaireModule, DataInformationBlockDisplayMode>("FiltreNotification");
        /// <summary>
        /// Set to true when a new item is added, so the detail panel opens on the new partner.
        /// </summary>
        public static readonly ViewValueProperty<SaisiePartenaireModule, bool> DetailIsExpandedProperty = new ViewValueProperty<SaisiePartenaireModule, bool>("DetailIsExpanded");
        public static readonly ViewCommandProperty<SaisiePartenaireModule> AppliquerFiltreCommandProperty = new ViewCommandProperty<SaisiePartenaireModule>("AppliquerFiltreCommand", AppliquerFiltreCommandProperty_Execute);
        public static readonly ViewCommandProperty<SaisiePartenaireModule> EffacerFiltreCommandProperty = new ViewCommandProperty<SaisiePartenaireModule>("EffacerFiltreCommand", EffacerFiltreCommandProperty_Execute);
        public static readonly ViewCommandProperty<SaisiePartenaireModule> OuvrirVariableCommandProperty = new ViewCommandProperty<SaisiePartenaireModule>("OuvrirVariableCommand", OuvrirVariableCommandProperty_Execute);
        public static readonly ViewCommandProperty<SaisiePartenaireModule> ChoixRepertoireCommandProperty = new ViewCommandProperty<SaisiePartenaireModule>("ChoixRepertoireCommand", ChoixRepertoireCommandProperty_Execute);
        public static readonly ViewCommandProperty<SaisiePartenaireModule> AjoutTypeConventionCommandProperty = new ViewCommandProperty<SaisiePartenaireModule>("AjoutTypeConventionCommand", AjoutTypeConventionCommandProperty_Execute);
        /// <summary>
        /// Both mail and website commands have CanExecute handlers that walk the current partner's
        /// contact details before enabling themselves.
        /// </summary>
        public static readonly ViewCommandProperty<SaisiePartenaireModule> EnvoyerEmailInterlocuteurCommandProperty = new ViewCommandProperty<SaisiePartenaireModule>("EnvoyerEmailInterlocuteurCommand", EnvoyerEmailInterlocuteurCommandProperty_Execute, EnvoyerEmailInterlocuteurCommandProperty_CanExecute);
        public static readonly ViewCommandProperty<SaisiePartenaireModule> OuvrirSiteWebCommandProperty = new ViewCommandProperty<SaisiePartenaireModule>("OuvrirSiteWebCommand", OuvrirSiteWebCommandProperty_Execute, OuvrirSiteWebCommandProperty_CanExecute);
        /// <summary>
        /// Unlike the other commands, this one is registered with CanExecuteTrigger.Explicit.
        /// </summary>
        public static readonly ViewCommandProperty<SaisiePartenaireModule> ImprimerListeCLientsRattachesCommandProperty = new ViewCommandProperty<SaisiePartenaireModule>("ImprimerListeCLientsRattachesCommand", ImprimerListeCLientsRattachesCommandProperty_Execute, ImprimerListeCLientsRattachesCommandProperty_CanExecute, CanExecuteTrigger.Explicit);
        public static readonly ViewCommandProperty<SaisiePartenaireModule> ImprimerListePartenaireCommandProperty = new ViewCommandProperty<SaisiePartenaireModule>("ImprimerListePartenaireCommand", ImprimerListePartenaireCommandProperty_Execute, ImprimerListePartenaireCommandProperty_CanExecute);

        /// <summary>
        /// Raised when an item is added to the list and when the partner-list print command runs;
        /// the subscriber does the actual work, and nothing happens if there is none.
        /// </summary>
        public event EventHandler<EventArgs> AjoutNouveauPartenaire;
        public event EventHandler<EventArgs> ImprimerListePartenaire;

        /// <summary>
        /// Handlers are attached here so that saving, filter changes, adding and deleting are all
        /// wired before OnInitialized loads the data.
        /// </summary>
        public SaisiePartenaireModule() : base(UIListModuleOptions.ItemSaveMode, UIListModuleOptions.ItemSaveConfirm)
        {
            Manager.SaveExecuted += Manager_SaveExecuted;
            FiltrePartenaireView.TypePartenaireProperty.Changed += TypePartenaireProperty_Changed;
            FiltrePartenaireView.NomProperty.Changed += NomProperty_Changed;
            FiltrePartenaireView.TelephoneProperty.Changed += TelephoneProperty_Changed;
            FiltrePartenaireView.CPVilleProperty.Changed += CPVilleProperty_Changed;
            FiltrePartenaireView.EstPartenairesActifsProperty.Changed += EstPartenairesActifsProperty_Changed;
            CurrentItemsProperty.AddItem += CurrentItemsProperty_AddItem;
            CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
            CurrentItemsProperty.DeleteRequestMessage += CurrentItemsProperty_DeleteRequestMessage;
        }

        public override void OnInitialized()
        {
            // The base initialisation runs first, then the unfiltered list is loaded.
            base.OnInitialized();
            Initialisation();
        }

        protected override FiltrePartenaire CreerFiltreEntity()
        {
            return new FiltrePartenaire();
        }

        /// <summary>
        /// Builds the confirmation text for a delete. A single item gets a message naming its
        /// Denomination; several items get the plural message. An empty or null selection leaves
        /// e.Message untouched.
        /// </summary>
        private void CurrentItemsProperty_DeleteRequestMessage(object sender, DeleteRequestMessageEventArgs<PartenaireUIView> e)
        {
            if (!e.DeleteItems.IsNullOrEmpty())
            {
                if (e.DeleteItems.Count == 1)
                {
                    e.Message = ApplicationResources.Instance.GetString("IXLEFEN.General.Tiers.SaisiePartenaireForm.SuppressionPartenaire", e.DeleteItems.Select(partenaireUI => partenaireUI.Partenaire.Denomination).FirstOrDefault());
                }
                else
                {
                    e.Message = ApplicationResources.Instance.GetString("IXLEFEN.General.Tiers.SaisiePartenaireForm.SuppressionPartenaires");
                }
            }
        }

        /// <summary>
        /// Asks the service which of the selected partners are still in use. If the call fails or
        /// returns no partner, e.Handled stays false and the delete continues normally. Otherwise
        /// e.Handled is set at the end, whichever branch ran.
        /// </summary>
        private void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<PartenaireUIView> e)
        {
            if (!e.DeleteItems.IsNullOrEmpty())
            {
                var br = ServiceModel.ServiceProviderHelper<IPartenaireService>.Instance.VerificationUtilisationPartenaire(e.DeleteItems.Select(partenaireUI => partenaireUI.Partenaire.Entity));
                if (CheckBusinessResult(br) && !br.Value.IsNullOrEmpty())
                {
                    if (br.Value.Count == 1)
                    {
                        // Matches the service's partner back to the selected row by Guid, so the
                        // dialog and the hide flag act on the row the user selected.
                        var partenaire = e.DeleteItems.Where(partUI => GuidHelper.IsEqual(partUI.Partenaire.Id, br.Value[0].Id)).FirstOrDefault();
                        if (partenaire.Partenaire != null && Lanlavik.Windows.DialogBox.Warning("IXLEFEN.General.Tiers.SaisiePartenaireForm.SuppressionPartenaireImpossible", System.Windows.MessageBoxButton.YesNo, DonnerDenominationNomPartenaire(partenaire.Partenaire)) == System.Windows.MessageBoxResult.Yes)
                        {
                            // Captured before MasquerDansLesListes is assigned, so the check
                            // reflects the row's state before this change.
                            bool isEditing = partenaire.IsEditing;
                            partenaire.Partenaire.MasquerDansLesListes = true;
                            // A row that was not already being edited is taken out of the pending
                            // deletions and saved straight away, so it is kept and hidden rather
                            // than deleted; a row already in edit keeps the change for the normal
                            // save.
                            if (!isEditing)
                            {
                                DeletedEntities.Remove(partenaire.Entity);
                                Manager.SaveExecutedDefault(this);
                            }
                        }
                    }
                    else if (br.Value.Count > 1)
                    {
                        // Collects the codes of the in-use partners for the message, for example
                        // codes A and B give "A, B".
                        var listePartenaires = e.DeleteItems.Where(partenaireUI => br.Value.Any(p => GuidHelper.IsEqual(p.Id, partenaireUI.Partenaire.Id))).Select(partenaireUI => partenaireUI.Partenaire).Select(partenaire => partenaire.Code);
                        Lanlavik.Windows.DialogBox.ShowMessage(string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("IXLEFEN.General.Tiers.SaisiePartenaireForm.SuppressionPartenairesImpossible", string.Join(", ", listePartenaires))));
                    }

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Opens the detail panel and lets the subscriber of AjoutNouveauPartenaire prepare the new
        /// partner.
        /// </summary>
        private void CurrentItemsProperty_AddItem(object sender, AddItemEventArgs<PartenaireUIView> e)
        {
            DetailIsExpanded = true;
            AjoutNouveauPartenaireEvenement();
        }

        /// <summary>
        /// Save handler: sends added and modified partners plus the ids of deleted ones in a single
        /// service call. When nothing was deleted, an empty id list is sent instead of null.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            IEnumerable<Guid> idPartenairesSupprimes = new List<Guid>();
            if (!DeletedEntities.IsNullOrEmpty())
            {
                // Deferred query over DeletedEntities; it is enumerated when the service call
                // reads it.
                idPartenairesSupprimes = from partenaireUI in DeletedEntities
                                         select partenaireUI.Partenaire.Id;
            }

            var result = ServiceModel.ServiceProviderHelper<IPartenaireService>.Instance.EnregistrerListePartenaire(
                from part in AddedEntities select part.Partenaire,
                from part in ModifiedEntities select part.Partenaire,
                idPartenairesSupprimes);
            // The save is reported as successful only when CheckBusinessResult accepts the service
            // result.
            e.Success = CheckBusinessResult(result);
            if (e.Success)
            {
                // Clears the cached partner list held by PartenairesBusinessDataProvider, so later
                // readers fetch the saved data.
                InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).InvalideCacheListePartenaires();
            }
        }

        /// <summary>
        /// Passes the current partner's TypePartenaire to the type-convention lookup opened by
        /// OuvreModale. When there is no current partner, the params are left as the lookup built
        /// them.
        /// </summary>
        private void LookupEventsManager_Initialize(object sender, InitializeLookupModuleEventArgs<TypeConventionParams> e)
        {
            if (CurrentItems != null
                && CurrentItems.CurrentItem != null
                    && CurrentItems.CurrentItem.Partenaire != null)
            {
                e.Params.TypePartenaire = CurrentItems.CurrentItem.Partenaire.TypePartenaire.Value;
            }
        }

        /// <summary>
        /// Each of the five filter-field handlers only flags the filter as modified; none of them
        /// reloads the list.
        /// </summary>
        private void EstPartenairesActifsProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltrePartenaire, FiltrePartenaireView, bool?> e)
        {
            FiltreModifie();
        }

        private void CPVilleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltrePartenaire, FiltrePartenaireView, string> e)
        {
            FiltreModifie();
        }

        private void TelephoneProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltrePartenaire, FiltrePartenaireView, string> e)
        {
            FiltreModifie();
        }

        private void NomProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltrePartenaire, FiltrePartenaireView, string> e)
        {
            FiltreModifie();
        }

        private void TypePartenaireProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<FiltrePartenaire, FiltrePartenaireView, TypePartenaire?> e)
        {
            FiltreModifie();
        }

        public DataInformationBlockDisplayMode FiltreNotification
        {
            get
            {
                return GetValue(FiltreNotificationProperty);
            }
            set
            {
                SetValue(FiltreNotificationProperty, value);
            }
        }

        public bool DetailIsExpanded
        {
            get
            {
                return GetValue(DetailIsExpandedProperty);
            }
            set
            {
                SetValue(DetailIsExpandedProperty, value);
            }
        }

        public ViewCommand AppliquerFiltreCommand
        {
            get
            {
                return GetValue(AppliquerFiltreCommandProperty);
            }
        }

        /// <summary>
        /// UpdateSourceFromFocusedElement first pushes any pending text in the focused control into
        /// the filter; if it returns false, nothing is reloaded. The filter's Nom feeds the
        /// Denomination criterion.
        /// </summary>
        private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePartenaireModule> e)
        {
            if (BindingHelper.UpdateSourceFromFocusedElement())
            {
                // MontrerDansListes is true only when EstPartenairesActifs is exactly false: false
                // gives true, while true or null give false, because null == false is false for a
                // nullable bool.
                CriteresPartenaire critere = new CriteresPartenaire
                {
                    TypePartenaire = e.EntityView.Filtres.TypePartenaire,
                    CPVille = e.EntityView.Filtres.CPVille,
                    Denomination = e.EntityView.Filtres.Nom,
                    Telephone = e.EntityView.Filtres.Telephone,
                    MontrerDansListes = false == e.EntityView.Filtres.EstPartenairesActifs
                };

                // Reloads from the service, refreshes the view and clears the notification,
                // because the list now matches the filter.
                e.EntityView.ChargerPartenaire(critere);
                e.EntityView.CurrentItems.Refresh();
                e.EntityView.FiltreNotification = DataInformationBlockDisplayMode.None;
            }
        }

        public ViewCommand EffacerFiltreCommand
        {
            get
            {
                return GetValue(EffacerFiltreCommandProperty);
            }
        }

        /// <summary>
        /// Resets every filter field to its empty state but does not reload. The explicit
        /// FiltreModifie call raises the notification even when no field actually changed, so the
        /// user knows to apply the filter.
        /// </summary>
        private static void EffacerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePartenaireModule> e)
        {
            e.EntityView.Filtres.Nom = null;
            e.EntityView.Filtres.Telephone = null;
            e.EntityView.Filtres.CPVille = null;
            e.EntityView.Filtres.TypePartenaire = null;
            e.EntityView.Filtres.EstPartenairesActifs = false;
            e.EntityView.FiltreModifie();
        }

        public ViewCommand OuvrirVariableCommand
        {
            get
            {
                return GetValue(OuvrirVariableCommandProperty);
            }
        }

        /// <summary>
        /// Opens the single-selection lookup of EDI variables. When a current partner exists and a
        /// key was chosen, the command parameter's text followed by the first key becomes
        /// RepertoireEDI. For example, parameter "P" and key "K" give "PK".
        /// </summary>
        private static void OuvrirVariableCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePartenaireModule> e)
        {
            LookupHelper lookup = new LookupHelper();
            lookup.KindId = "IXLEFEN.General.JokersEDI";
            lookup.IsMultiSelection = false;
            if (lookup.ShowDialog() == Lanlavik.Windows.DialogResult.OK)
            {
                var keys = lookup.SelectedKeys as IList<string>;
                if (e.EntityView != null && e.EntityView.CurrentItems != null && e.EntityView.CurrentItems.CurrentItem != null && e.EntityView.CurrentItems.CurrentItem.Partenaire != null && keys.Count > 0)
                {
                    // An edit already in progress is ended before a new one begins, so the
                    // directory change starts its own edit on the partner.
                    if (e.EntityView.CurrentItems.CurrentItem.Partenaire.IsEditing)
                    {
                        e.EntityView.CurrentItems.CurrentItem.Partenaire.EndEdit();
                    }
                    e.EntityView.CurrentItems.CurrentItem.Partenaire.BeginEdit();
                    e.EntityView.CurrentItems.CurrentItem.Partenaire.RepertoireEDI = e.Parameter.ToString() + keys.Select(item => item).FirstOrDefault().ToString();
                }
            }
        }

        public ViewCommand ChoixRepertoireCommand
        {
            get
            {
                return GetValue(ChoixRepertoireCommandProperty);
            }
        }

        /// <summary>
        /// Lets the user pick a folder and stores its full path as the current partner's
        /// RepertoireEDI inside an edit. Cancelling the dialog leaves the partner unchanged, and
        /// the dialog is disposed either way.
        /// </summary>
        private static void ChoixRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePartenaireModule> e)
        {
            using (FolderBrowserDialog folderDlg = new FolderBrowserDialog())
            {                
                if (folderDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    e.EntityView.CurrentItems.CurrentItem.Partenaire.BeginEdit();
                    e.EntityView.CurrentItems.CurrentItem.Partenaire.RepertoireEDI = folderDlg.SelectedPath;
                }
            }
        }

        public ViewCommand AjoutTypeConventionCommand
        {
            get
            {
                return GetValue(AjoutTypeConventionCommandProperty);
            }
        }

        /// <summary>
        /// Delegates to OuvreModale, which needs the instance for its lookup and current item.
        /// </summary>
        private static void AjoutTypeConventionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePartenaireModule> e)
        {
            e.EntityView.OuvreModale();
        }

        /// <summary>
        /// The DependOn path ties this command to the current partner's email, so its availability
        /// follows edits to that field.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.Partenaire.Coordonnees.Email")]
        public ViewCommand EnvoyerEmailInterlocuteurCommand
        {
            get
            {
                return GetValue(EnvoyerEmailInterlocuteurCommandProperty);
            }
        }

        private static void EnvoyerEmailInterlocuteurCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisiePartenaireModule> e)
        {
            if (e.EntityView != null 
                && e.EntityView.CurrentItems != null 
                && e.EntityView.CurrentItems.CurrentItem != null 
                && e.EntityView.CurrentItems.CurrentItem.Partenaire != null 
                && e.EntityView.CurrentItems.CurrentItem.Partenaire.Coordonnees != null
                && !string.IsNullOrWhiteSpace(e.EntityView.CurrentItems.CurrentItem.Partenaire.Coordonnees.Email))
            {
                try
                {
                    var m = new MailAddress(e.EntityView.CurrentItems.CurrentItem.Partenaire.Coordonnees.Email);
                    e.CanExecute = true; 
                }
                catch (FormatException)
                {
                    e.CanExecute = false;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void EnvoyerEmailInterlocuteurCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePartenaireModule> e)
        {
            // Hands a mailto URI to the shell, which opens the default mail client; the address
            // was already validated by CanExecute.
            Process.Start("mailto:" + e.EntityView.CurrentItems.CurrentItem.Partenaire.Coordonnees.Email);
        }

        [DependOn("CurrentItems.CurrentItem.Partenaire.Coordonnees.SiteWeb")]
        public ViewCommand OuvrirSiteWebCommand
        {
            get
            {
                return GetValue(OuvrirSiteWebCommandProperty);
            }
        }

        /// <summary>
        /// Only enables the command when a non-blank website is present; in every other case
        /// e.CanExecute is left as it arrived. Whether the text forms a usable URL is checked only
        /// at execution.
        /// </summary>
        private static void OuvrirSiteWebCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisiePartenaireModule> e)
        {
            if (e.EntityView != null
                && e.EntityView.CurrentItems != null
                && e.EntityView.CurrentItems.CurrentItem != null
                && e.EntityView.CurrentItems.CurrentItem.Partenaire != null
                && e.EntityView.CurrentItems.CurrentItem.Partenaire.Coordonnees != null
                && !string.IsNullOrWhiteSpace(e.EntityView.CurrentItems.CurrentItem.Partenaire.Coordonnees.SiteWeb))
            {
                e.CanExecute = true;
            }
        }

        private static void OuvrirSiteWebCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePartenaireModule> e)
        {
            // An address that cannot be turned into an http or https URI is silently ignored.
            Uri siteWeb = DonnerUriSiteWeb(e.EntityView.CurrentItems.CurrentItem.Partenaire.Coordonnees.SiteWeb);
            if (siteWeb != null)
            {
                Process.Start(siteWeb.AbsoluteUri);
            }
        }

        private static Uri DonnerUriSiteWeb(string siteWeb)
        {
            if (string.IsNullOrWhiteSpace(siteWeb))
            {
                return null;
            }

            string adresse = siteWeb.Trim();
            Uri uri;
            if (Uri.TryCreate(adresse, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                return uri;
            }

            if (Uri.TryCreate(Uri.UriSchemeHttp + Uri.SchemeDelimiter + adresse, UriKind.Absolute, out uri)
                && uri.Scheme == Uri.UriSchemeHttp)
            {
                return uri;
            }

            return null;
        }

        public ViewCommand ImprimerListeCLientsRattachesCommand
        {
            get
            {
                return GetValue(ImprimerListeCLientsRattachesCommandProperty);
            }
        }

        /// <summary>
        /// Enabled only when the parameter is an ExtendedDataGrid with at least one selected row. A
        /// null parameter disables the command; a non-grid parameter leaves e.CanExecute unchanged.
        /// </summary>
        private static void ImprimerListeCLientsRattachesCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisiePartenaireModule> e)
        {
            if (e.Parameter != null)
            {
                var grid = e.Parameter as ExtendedDataGrid;
                if (grid != null)
                {
                    e.CanExecute = grid.SelectedItems.Count > 0;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        /// <summary>
        /// Prints the grid passed as the command parameter; the printer is disposed once printing
        /// returns.
        /// </summary>
        private static void ImprimerListeCLientsRattachesCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePartenaireModule> e)
        {
            var grid = e.Parameter as ExtendedDataGrid;
            if (grid != null)
            {
                using (var printer = new DataGridPrinting())
                {
                    printer.PrintGrid(grid);
                }
            }
        }

        /// <summary>
        /// Re-evaluated when the export right or any item's selection changes.
        /// </summary>
        [DependOn(nameof(ExportRightType))]
        [DependOn(nameof(CurrentItems) + "[AnyItems].IsSelected")]
        public ViewCommand ImprimerListePartenaireCommand
        {
            get
            {
                return GetValue(ImprimerListePartenaireCommandProperty);
            }
        }

        /// <summary>
        /// Same grid and selection test as the attached-clients command, plus an export right other
        /// than Hidden; ExportRightType always returns Update, so in practice only the selection
        /// decides.
        /// </summary>
        private static void ImprimerListePartenaireCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<SaisiePartenaireModule> e)
        {
            if (e.Parameter != null)
            {
                var grid = e.Parameter as ExtendedDataGrid;
                if (grid != null)
                {
                    e.CanExecute = e.EntityView.ExportRightType != RightType.Hidden && grid.SelectedItems.Count > 0;
                }
            }
            else
            {
                e.CanExecute = false;
            }
        }

        private static void ImprimerListePartenaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePartenaireModule> e)
        {
            // Printing itself is left to the subscriber of ImprimerListePartenaire.
            e.EntityView.ImprimerListePartenaires();
        }

        /// <summary>
        /// Details are editable only while the list holds at least one partner; an empty or missing
        /// list gives ReadOnly.
        /// </summary>
        [DependOn(nameof(CurrentItems) + ".Count")]
        public RightType DetailsRightType
        {
            get
            {
                if (CurrentItems != null)
                {
                    if (CurrentItems.Count != 0)
                    {
                        return RightType.Update;
                    }

                    return RightType.ReadOnly;
                }

                return RightType.ReadOnly;
            }
        }

        public RightType ExportRightType
        {
            get
            {
                return RightType.Update;
            }
        }

        /// <summary>
        /// Appends the clients linked to one partner to its ListeClientRattache while the wait
        /// indicator is shown. The finally block turns the indicator off even if the service call
        /// throws. A failed or empty result leaves the list unchanged.
        /// </summary>
        private void ChargerClientConcernes(PartenaireUI partenaire)
        {
            Wait.EnableWaitStatus();
            try
            {
                BusinessResult<List<ClientConcernePartenaire>> result = ServiceModel.ServiceProviderHelper<IPartenaireService>.Instance.LireListeClientsConcernes(partenaire.Partenaire.Id);
                if (CheckBusinessResult(result))
                {
                    if ((result.Value != null) && (result.Value.Count > 0))
                    {
                        partenaire.ListeClientRattache.AddRange(result.Value);
                    }
                }
            }
            finally
            {
                Wait.DisableWaitStatus();
            }
        }

        private void Initialisation()
        {
            // A null criteria object asks the service for the partner list with no filter applied.
            ChargerPartenaire(null);
        }

        private void FiltreModifie()
        {
            FiltreNotification = DataInformationBlockDisplayMode.Information;
        }

        /// <summary>
        /// On a failed read, the module is put in critical state and the current list is kept. A
        /// null value also keeps the list. Otherwise, each partner is wrapped, its attached clients
        /// are loaded (one service call per partner), and the rows are handed to
        /// CurrentEntities.LoadFrom.
        /// </summary>
        private void ChargerPartenaire(CriteresPartenaire criteres)
        {
            BusinessResult<List<PartenaireCFGIP>> partenaireResult = ServiceModel.ServiceProviderHelper<IPartenaireService>.Instance.LireListePartenaires(criteres);

            if (!partenaireResult.IsSuccess)
            {
                IsCriticalState = true;
            }
            else if (partenaireResult.Value != null)
            {
                var listePartenaireUI = partenaireResult.Value.Select(partenaire => TransformerPartenaireIXLEFENVersPartenaireUI(partenaire)).ToList();

                foreach (PartenaireUI partenaireUi in listePartenaireUI)
                {
                    ChargerClientConcernes(partenaireUi);
                }

                CurrentEntities.LoadFrom(listePartenaireUI);
            }
        }

        private void AjoutNouveauPartenaireEvenement()
        {
            if (AjoutNouveauPartenaire != null)
            {
                AjoutNouveauPartenaire(this, new EventArgs());
            }
        }

        private void ImprimerListePartenaires()
        {
            if (ImprimerListePartenaire != null)
            {
                ImprimerListePartenaire(this, new EventArgs());
            }
        }

        /// <summary>
        /// Gives the name shown in the "cannot delete" warning. A company uses its Denomination;
        /// any other type joins Nom and Prenom with a space, so Nom "N" and Prenom "P" give "N P".
        /// A null partner gives an empty string.
        /// </summary>
        private string DonnerDenominationNomPartenaire(PartenaireCFGIPView partenaire)
        {
            string nom = string.Empty;

            if (partenaire != null)
            {
                if (partenaire.TypeDenomination == TypeDenomination.Societe)
                {
                    nom = partenaire.Denomination;
                }
                else
                {
                    nom = partenaire.Nom + " " + partenaire.Prenom;
                }
            }

            return nom;
        }

        /// <summary>
        /// Opens the single-selection type-convention lookup, with its Initialize hooked so the
        /// lookup receives the partner's type. Only a result of exactly one code is acted upon.
        /// </summary>
        private void OuvreModale()
        {
            LookupHelper lookupHelper = LookupHelper.CreateHelper(this);
            lookupHelper.KindId = "id=IXLEFEN.General.TypeConvention;assembly=IXLEFEN.General.UI";
            lookupHelper.IsMultiSelection = false;
            TypeConventionLookupModule.LookupEvents[lookupHelper].Initialize += LookupEventsManager_Initialize;
            var typesConventionSelectionne = lookupHelper.Show() as List<string>;

            if (typesConventionSelectionne != null)
            {
                if (typesConventionSelectionne.Count == 1)
                {
                    string typeConvention = typesConventionSelectionne[0];
                    // A code counts as already attached only when the partner has it with no
                    // DateFin, so a convention that has ended can be attached again.
                    if ((CurrentItems.CurrentItem.Partenaire.TypeConventions == null) || (!CurrentItems.CurrentItem.Partenaire.TypeConventions.Where(item => string.Equals(item.TypeConventionCode, typeConvention) && !item.DateFin.HasValue).Any()))
                    {
                        // The convention is read by code to obtain the Id stored on the new link;
                        // if the read fails, CheckBusinessResult reports it and nothing is added.
                        var result = ServiceModel.ServiceProviderHelper<IParametresTiersService>.Instance.LireTypeConvention(new TypeConvention { Code = typesConventionSelectionne[0] });
                        if (CheckBusinessResult(result))
                        {
                            PartenaireTypeConvention partenaireTypeConvention = new PartenaireTypeConvention();
                            partenaireTypeConvention.TypeConventionId = result.Value.Id;

                            if (CurrentItems.CurrentItem.Partenaire.TypeConventions == null)
                            {
                                // A missing list is created without starting an edit, so that
                                // BeginEdit on the next line has a collection to work on.
                                CurrentItems.CurrentItem.Partenaire.SetValueWithoutEdit(PartenaireCFGIPView.TypeConventionsProperty, new List<PartenaireTypeConvention>());
                            }

                            CurrentItems.CurrentItem.Partenaire.TypeConventions.BeginEdit();
                            CurrentItems.CurrentItem.Partenaire.TypeConventions.AddEntity(partenaireTypeConvention);
                        }
                    }
                    else
                    {
                        // A duplicate is reported through the same business-result path as service
                        // errors, as a validation error.
                        BusinessResult typeConventionExtisteDeja = new BusinessResult();
                        typeConventionExtisteDeja.Violations.Add(BusinessErrorKindsCFGIP.ErreurValidation, BusinessViolationLevel.Error, ApplicationResources.Instance.GetString("IXLEFEN.General.Tiers.SaisiePartenaireForm.ErreurTypeConventionDejaAttache"));
                        CheckBusinessResult(typeConventionExtisteDeja);
                    }
                }
            }
        }

        /// <summary>
        /// Wraps a service partner in a row with an empty client list; ChargerPartenaire fills that
        /// list afterwards through ChargerClientConcernes.
        /// </summary>
        private PartenaireUI TransformerPartenaireIXLEFENVersPartenaireUI(PartenaireCFGIP partenaire)
        {
            PartenaireUI partenaireUI = new PartenaireUI();
            partenaireUI.Partenaire = partenaire;
            partenaireUI.ListeClientRattache = new List<ClientConcernePartenaire>();
            return partenaireUI;
        }
    }
}
