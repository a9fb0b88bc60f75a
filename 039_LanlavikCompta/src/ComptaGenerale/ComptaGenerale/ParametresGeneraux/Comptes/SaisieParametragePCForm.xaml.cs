/*
 * Drives the chart-of-accounts parameter entry screen: the form creates its module, subscribes to
 * the module's requests and relays them to the account navigation control xNavigationCpt, and
 * forwards that control's events back to the module. The parameter string of ParamChanged goes to
 * Module.InitialiserModule, and the OnInitialiserParametragePC handler either moves to an existing
 * account or switches the module to add mode with the number filled in. Before each navigation
 * step, Module.AvantChangementCompte decides whether the current account may be left.
 * CreerCompteModale shows the form as a dialog and returns the entered account.
 * UIItemModuleManagerPC repositions the screen after a delete and exposes flags that are true
 * while a cancel or an append is running.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Threading;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.UIControls;

#region Enum / class

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    public partial class SaisieParametragePCForm : UIForm
    {
        #region Propriétés

        /// <summary>
        /// Typed view of InternalModule; assigning a module of another type makes the getter throw
        /// InvalidCastException on the cast.
        /// </summary>
        public SaisieParametragePCModule Module 
        { 
            get { return (SaisieParametragePCModule)this.InternalModule; } 
            set { this.InternalModule = value; } 
        }

        #endregion

        #region Constructeurs

        public SaisieParametragePCForm()
        {
            InitializeComponent();
            // Must run before the subscriptions below, which all dereference Module;
            // InitializeNavigation relies on xNavigationCpt having been created by
            // InitializeComponent.
            InitializeModule();            
            InitializeNavigation();
            BindingHelperCO.DesactiverKeyBindingF5Outils(InputBindings);

            #region Abonnements évents module

            Module.OnInitialiserParametragePC += Module_OnInitialiserParametragePC;            

            Module.OnDemandeNavigationSurPremierElement += Module_DemandeNavigationSurPremierElement;
            Module.OnDemandeNavigationSurDernierElement += Module_OnDemandeNavigationSurDernierElement;
            Module.OnDemandeNavigationSurUnElement += Module_OnDemandeNavigationSurUnElement;
            Module.OnDemandeCompteSuivant += Module_OnDemandeCompteSuivant;
            Module.OnDemandeComptePrecedent += Module_OnDemandeComptePrecedent;
            Module.OnNouveauCompte += Module_OnNouveauCompte;

            #endregion

            #region Abonnements évents Xaml

            // The account navigator is hidden while the form is shown as a dialog and visible
            // otherwise.
            this.PrepareParamChanged += (sender, e) => Module.VisibiliteNavigateur = IsDialogShowing ? System.Windows.Visibility.Hidden : System.Windows.Visibility.Visible;
            this.Module.ImprimerEvent += Module_ImprimerEvent;            

            #endregion

            #region Abonnements locaux

            ParamChanged += SaisieParametragePCForm_ParamChanged;            
            this.SizeChanged += FrameworkElement_SizeChanged;
            this.PreviewKeyDown += SaisieParametragePCForm_PreviewKeyDown;            

            #endregion

            #region CommonFormat

            // The localized title is a format string whose argument is the default exercise alpha
            // code of the current dossier context.
            Title = string.Format(CultureInfo.CurrentUICulture,
                ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.FormTitle", CultureInfo.CurrentUICulture),
                this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut);
            // The four boolean columns share MiseEnFormeCopieBooleen, so a copied cell holds the
            // localized yes/no text instead of True/False.
            xColonneAutorise.CopyingCellClipboardContent += xColonneAutorise_CopyingCellClipboardContent;
            xColonneBloquantQt1.CopyingCellClipboardContent += xColonneBloquantQt1_CopyingCellClipboardContent;
            xColonneBloquantQt2.CopyingCellClipboardContent += xColonneBloquantQt2_CopyingCellClipboardContent;
            xColonneBloquantQt1Qt2.CopyingCellClipboardContent += xColonneBloquantQt1Qt2_CopyingCellClipboardContent;
            xDtgTiers.MouseDoubleClick += XDtgTiers_MouseDoubleClick;

            // Clearing first leaves exactly two sort keys on the tiers grid: RoleTiersVVP, then
            // Code, both ascending.
            xDtgTiers.Items.SortDescriptions.Clear();
            xDtgTiers.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription() { Direction = System.ComponentModel.ListSortDirection.Ascending, PropertyName = WindowsExtensions.PropertyName<SaisieParametragePC.SaisieCompteInfosTiersView, string>(t => t.RoleTiersVVP) });
            xDtgTiers.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription() { Direction = System.ComponentModel.ListSortDirection.Ascending, PropertyName = WindowsExtensions.PropertyName<SaisieParametragePC.SaisieCompteInfosTiersView, string>(t => t.Code) });
            #endregion
        }

        /// <summary>
        /// Opens the tiers modification only outside dialog mode and only when the whole chain down
        /// to CompteInfosBase is non-null; a null EstCompteGC counts as "not GC", so only an
        /// explicit true blocks it.
        /// </summary>
        private void XDtgTiers_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if(!IsDialogShowing && this.Module.CurrentItem != null && this.Module.CurrentItem.SaisieCompte != null && this.Module.CurrentItem.SaisieCompte.Compte != null && this.Module.CurrentItem.SaisieCompte.Compte.CompteInfosBase != null)
            {
                if(!this.Module.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.HasValue || !this.Module.CurrentItem.SaisieCompte.Compte.CompteInfosBase.EstCompteGC.Value)
                {
                    this.Module.ModifierTiers();
                }
            }
        }
        void xColonneBloquantQt1Qt2_CopyingCellClipboardContent(object sender, Microsoft.Windows.Controls.DataGridCellClipboardEventArgs e)
        {
            MiseEnFormeCopieBooleen(e);
        }

        void xColonneBloquantQt2_CopyingCellClipboardContent(object sender, Microsoft.Windows.Controls.DataGridCellClipboardEventArgs e)
        {
            MiseEnFormeCopieBooleen(e);
        }

        void xColonneBloquantQt1_CopyingCellClipboardContent(object sender, Microsoft.Windows.Controls.DataGridCellClipboardEventArgs e)
        {
            MiseEnFormeCopieBooleen(e);
        }

        void xColonneAutorise_CopyingCellClipboardContent(object sender, Microsoft.Windows.Controls.DataGridCellClipboardEventArgs e)
        {
            MiseEnFormeCopieBooleen(e);
        }

        private static void MiseEnFormeCopieBooleen(Microsoft.Windows.Controls.DataGridCellClipboardEventArgs e)
        {
            // Content that is null or not a bool is left unchanged.
            if (e.Content != null && e.Content is bool)
            {
                if ((bool)e.Content)
                {
                    e.Content = ApplicationResources.Instance.GetString("Common.Booleen.Oui");
                }
                else
                {
                    e.Content = ApplicationResources.Instance.GetString("Common.Booleen.Non");
                }
            }
        }
        #endregion

        #region Méthodes privées

        private void InitializeModule()
        {
            Module = UIModuleFactory.CreateModule<SaisieParametragePCModule>();
        }

        #endregion

        #region evts module

        /// <summary>
        /// A null or empty account number positions on the first account and focuses the lookup.
        /// Otherwise, if the module is editing and AvantChangementCompte refuses, nothing happens.
        /// When NaviguerSurCompteAvecNotification returns false, the module adds a new item, resets
        /// its CompteInfosBase and pre-fills the requested number, then focus goes to the label
        /// field.
        /// </summary>
        private void Module_OnInitialiserParametragePC(object sender, InitialiserParametragePCEventArgs e)
        {
            if (String.IsNullOrEmpty(e.Compte))
            {
                this.xNavigationCpt.NaviguerSurPremierCompteAvecNotification();

                // Queued at Input priority on the dispatcher, so focus is set after the current
                // handler returns rather than during navigation.
                this.Dispatcher.BeginInvoke(new Action(() => UIFocusManager.SetFocus(this.xNavigationCpt.xNavigationGenerique.xNavigationLookup)), DispatcherPriority.Input);
            }
            else
            {
                if (!this.Module.IsEditing || this.Module.AvantChangementCompte())
                {
                    bool signal = this.xNavigationCpt.NaviguerSurCompteAvecNotification(e.Compte);

                    if (!signal)
                    {
                        this.Module.PremierPassageModale = true;
                        this.Module.Manager.Add();

                        // on vide l'objet compte
                        this.Module.CurrentItem.SaisieCompte.Compte.CompteInfosBase.SetValues(new CompteInfosBase(), false);
                        // The edit is opened before the number is assigned, so the assignment
                        // belongs to the pending edit of the new account.
                        this.Module.CurrentItem.SaisieCompte.Compte.CompteInfosBase.BeginEdit();
                        this.Module.CurrentItem.SaisieCompte.Compte.CompteInfosBase.Compte = e.Compte;

                        this.Dispatcher.BeginInvoke(new Action(() => UIFocusManager.SetFocus(this.xLibelleCompte)), DispatcherPriority.Input);
                    }
                }
            }
        }

        private void Module_DemandeNavigationSurPremierElement(object sender, EventArgs e)
        {
            this.xNavigationCpt.NaviguerSurPremierCompteAvecNotification();
            UIFocusManager.SetFocus(this.xCompte);
        }

        private void Module_OnDemandeNavigationSurDernierElement(object sender, EventArgs e)
        {
            this.xNavigationCpt.NaviguerSurDernierCompteAvecNotification();
            UIFocusManager.SetFocus(this.xCompte);
        }

        private void Module_OnNouveauCompte(object sender, EventArgs e)
        {
            // pour désélectionner un compte
            this.Module.CompteId = Guid.Empty;
            UIFocusManager.SetFocus(xCompte);
        }
        #endregion

        #region evts Xaml xaml-cs

        private void SaisieParametragePCForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The parameter is read with "as", so any non-string parameter reaches
            // InitialiserModule as null, which the initialisation handler treats as "first
            // account".
            this.Module.InitialiserModule(e.Param as string);
            this.Module.EstSaisieModale = IsDialogShowing;
        }

        private void FrameworkElement_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            // Scrolling is enabled below 601 in height or below 761 in width: 800x600 gives 600 <
            // 601, so scrollable; 761x601 is not.
            IsScrollable = e.NewSize.Height < 601 || e.NewSize.Width < 761;
        }
        #endregion

        #region evts nav UIForm-cs

        private void Module_OnDemandeNavigationSurUnElement(object sender, NaviguerSurCompteEventArgs e)
        {
            this.xNavigationCpt.NaviguerSurCompteAvecNotification(e.Compte);
            // Unlike first/last navigation, focus goes to the account zone of the navigator rather
            // than to xCompte.
            UIFocusManager.SetFocus(xNavigationZoneCompte);
        }

        private void Module_OnDemandeCompteSuivant(object sender, NaviguerSurCompteEventArgs e)
        {
            // The answer is returned to the raiser through the settable e.Compte; the navigation
            // control computes it from the current account.
            e.Compte = this.xNavigationCpt.DonneCompteSuivantCompteCourant();
        }

        private void Module_OnDemandeComptePrecedent(object sender, NaviguerSurCompteEventArgs e)
        {
            e.Compte = this.xNavigationCpt.DonneComptePrecedentCompteCourant();
        }
        #endregion

        #region evts outils UIForm-cs

        private void Module_ImprimerEvent(object sender, Consultations.ImprimerGridEventArgs e)
        {
            // Printing always targets xExtendedDataGridParamAna, whichever grid has focus.
            e.DataGrid = xExtendedDataGridParamAna;
        }

        /// <summary>
        /// On intercepte la combinaison de touche ctrl + s utilisée pour le bouton "Synthèse" de la recherche par Filtre
        /// </summary>
        void SaisieParametragePCForm_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Modifiers.Equals requires Control alone, so Ctrl+Shift+S still passes; outside
            // dialog mode Ctrl+S is never intercepted.
            if (IsDialogShowing
                && (e.Key == System.Windows.Input.Key.S)
                && (e.KeyboardDevice.Modifiers.Equals(System.Windows.Input.ModifierKeys.Control)))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region CR évent nav UFControl

        private void InitializeNavigation()
        {
            xNavigationCpt.VerifierCompteCandidat += this.XNavigationCpt_VerifierCompteCandidat;
            xNavigationCpt.VerifierBusinessResult += xNavigationCpt_VerifierBusinessResult;
            xNavigationCpt.InitialiserFiltres += xNavigationCpt_InitialiserFiltres;
            xNavigationCpt.ChangementCompte += xNavigationCpt_ChangementCompte;
            xNavigationCpt.PreviewNavigation += xNavigationCpt_PreviewNavigation;
            xNavigationCpt.InitialiserNiveauContenuCompteModule(SaisieParametragePCModule.NiveauContenuCompteNavigation);
        }

        void XNavigationCpt_VerifierCompteCandidat(object sender, SensNavigationEventArgs e)
        {
            // A null candidate id leaves Module.CompteId unchanged.
            if (e.CompteId != null)
            {
                this.Module.CompteId = e.CompteId.Value;
            }
        }

        void xNavigationCpt_InitialiserFiltres(object sender, InitialiserFiltresCptEventArgs e)
        {
            if (e != null)
            {
                e.CptQueryFilter.FiltreCompte = this.Module.FiltreCompteNavigation;
            }
        }

        void xNavigationCpt_PreviewNavigation(object sender, ExecutedEventArgs e)
        {
            // The navigation control learns through e.Success whether the module allowed leaving
            // the current account.
            e.Success = this.Module.AvantChangementCompte();
        }

        void xNavigationCpt_ChangementCompte(object sender, EventArgs e)
        {
            this.Module.ChangementCompte();
        }

        void xNavigationCpt_VerifierBusinessResult(object sender, VerifierBusinessResultEventArgs e)
        {
            this.Module.CheckBusinessResult(e.businessResult);
            
        }
        #endregion

        /// <summary>
        /// Sets modal mode before showing the dialog with the account number as parameter. Returns
        /// null when there is no module, the dialog result is not OK, or the current entity or its
        /// SaisieCompte is null.
        /// </summary>
        public Compte CreerCompteModale(String numeroCompte)
        {
            if (this.Module != null)
            {
                this.Module.EstSaisieModale = true;
                if (this.ShowDialog(numeroCompte) == Lanlavik.Windows.DialogResult.OK
                    && this.Module.CurrentEntity != null
                    && this.Module.CurrentEntity.SaisieCompte != null)
                {
                    return this.Module.CurrentEntity.SaisieCompte.Compte;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Carries the account number to initialise on; the form treats null or empty as "go to the
    /// first account".
    /// </summary>
    public class InitialiserParametragePCEventArgs : EventArgs
    {
        #region Propriétés

        public String Compte { get; private set; }

        #endregion

        #region Constructeurs

        public InitialiserParametragePCEventArgs(String compte)
        {
            this.Compte = compte;
        }

        #endregion
    }

    /// <summary>
    /// The same Compte property serves as input for navigation requests and as output for
    /// next/previous requests.
    /// </summary>
    public class NaviguerSurCompteEventArgs : EventArgs
    {
        #region Propriétés

        public String Compte { get; set; }
        #endregion
    }

    /// <summary>
    /// Item manager of the chart-of-accounts module; its flags are only raised for command
    /// parameters this manager handles.
    /// </summary>
    public class UIItemModuleManagerPC : UIItemModuleManager
    {
        #region Variables

        private bool _annulationEnCours = false;
        private bool _ajoutEnCours = false;

        #endregion

        #region Propriétés

        private SaisieParametragePCModule Module { get { return this.UIModule as SaisieParametragePCModule; } }

        #endregion

        #region Méthodes protégées

        /// <summary>
        /// Both account numbers are read before the base deletion runs, while the deleted account
        /// is still current. A parameter not handled here returns the base result with no
        /// repositioning.
        /// </summary>
        protected override bool OnDeleteExecuted(ExecutedEventArgs e)
        {
            String compteSuivant = String.Empty;

            compteSuivant = Module.DonnerCompteSuivant();
            var compteCourant = Module.DonnerNumeroCompteCourant();

            bool deleted = base.OnDeleteExecuted(e);

            if (!IsManagedByThisManager(e.Parameter))
            {
                return deleted;
            }

            // On a successful delete with no error-level violations, the screen moves to the next
            // account, or to the first one if there is none; otherwise it returns to the account
            // it was on, or to the first one if that number is empty.
            if (deleted && e.Success && !Module.HasViolation(BusinessViolationLevel.Error) && !Module.HasPropertiesViolation(BusinessViolationLevel.Error))
            {
                if (!String.IsNullOrEmpty(compteSuivant))
                {
                    Module.NaviguerSurCompte(compteSuivant);
                }
                else
                {
                    Module.PositionnerSurPremierCompte();
                }
            }
            else //supression impossible
            {
                if (!String.IsNullOrEmpty(compteCourant))
                    Module.NaviguerSurCompte(compteCourant);
                else
                    Module.PositionnerSurPremierCompte();
            }

            return deleted;
        }

        public bool AnnulationEnCours { get { return _annulationEnCours; } }

        /// <summary>
        /// The flag stays true only for the duration of the base cancel; the finally block resets
        /// it even if the base call throws, so AnnulationEnCours cannot remain stuck.
        /// </summary>
        protected override bool OnCancelExecuted(ExecutedEventArgs e)
        {
            var isManaged = IsManagedByThisManager(e.Parameter);
            if (isManaged)
            {
                _annulationEnCours = true;
            }
            try
            {
                return base.OnCancelExecuted(e);
            }
            finally
            {
                if (isManaged)
                {
                    _annulationEnCours = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as the cancel: AjoutEnCours is true only during the base append for a
        /// parameter handled here, and it is reset in finally.
        /// </summary>
        protected override bool OnAppendExecuted(ExecutedEventArgs e)
        {
            var isManaged = IsManagedByThisManager(e.Parameter);
            if (isManaged)
            {
                _ajoutEnCours = true;
            }
            try
            {
                return base.OnAppendExecuted(e);
            }
            finally
            {
                if (isManaged)
                {
                    _ajoutEnCours = false;
                }
            }
        }
        #endregion

        #region Propriétés

        public bool AjoutEnCours
        {
            get { return this._ajoutEnCours; }
        }

        #endregion
    }
    #endregion
}
