/*
 * Implements the WPF window for consulting contracts. The constructor allocates contract
 * preference functions, creates the module, wires the event handlers and initialises the current
 * tab. If that setup fails, the allocation is undone before rethrowing; otherwise the Closed
 * handler undoes it. The module raises OnTabControlChanged, and the handler moves the shared
 * Contrats collection onto the grid of the newly shown tab and updates the online help URL. Tab
 * switches and window closing both go through validation and a save into read mode, and either can
 * be cancelled. ShowConsultationContrat only displays the window when the folder passes the Etalon
 * validity check.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preference;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using static Lanlavik.Windows.DialogBox;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
	/// <summary>
	/// Interaction logic for ConsultationContratsForm.xaml
	/// </summary>
	public partial class ConsultationContratsForm : Lanlavik.Progiciel.Windows.UIForm
	{
		/// <summary>
		/// Must run before InitialiserEcouteursEvenements, because those handlers subscribe to
		/// Module's events and read Module.Filtre.
		/// </summary>
		void InitializeModule()
		{
		    Module = new ConsultationContratsModule();
		}

        /// <summary>
        /// Typed view over the base InternalModule; the getter casts, so assigning another module
        /// type makes every read throw InvalidCastException.
        /// </summary>
        public ConsultationContratsModule Module
        {
            get { return (ConsultationContratsModule)InternalModule; }
            set { InternalModule = value; }
        }

		/// <summary>
		/// Constructeur de la classe ConsultationContratsForm
		/// </summary>
		public ConsultationContratsForm()
		{
			InitializeComponent();            
            // Paired with DesallouerFonctions, which runs in the catch below on failure or in
            // ConsultationContratsForm_Closed after a normal close.
            ManagerPreferenceContrat.AllouerFonctions();

            // Without this block a throwing constructor would leave the functions allocated, since
            // the Closed handler may not be attached yet and the window never closes.
            try
            {
                InitializeModule();
                InitialiserEcouteursEvenements();
                Module.InitialiserOngletCourant();
                                                
                //Affichage de l'onglet "help" avec la taille minimum uniquement lorsque la fenetre est affichée                                             
                this.Loaded += ConsultationContratsForm_Loaded;
            }
            catch (Exception)
            {
                ManagerPreferenceContrat.DesallouerFonctions();
                // A bare throw rethrows the original exception with its stack trace intact.
                throw;
            }
		}

        private void ConsultationContratsForm_Loaded(object sender, RoutedEventArgs e)
        {
            xDisplayDataControlFenetre.DisplayControlTemplate.MinHeaderSize = 25;        
        }
     
        /// <summary>       
        /// Initialisation des événements
        /// </summary>
        void InitialiserEcouteursEvenements()
        {
            // Collapsing the filter panel reopens it at once while the filter is in error, so an
            // invalid filter cannot be hidden.
            this.xDisplayDataControlFenetre.FilterCollapsed += (sender, e) => ((DisplayDataControl)sender).IsFilterExpanded = Module.Filtre.IsError;
            this.Closing += ConsultationContratsForm_Closing;
            this.Closed += ConsultationContratsForm_Closed;
            // Any parameter change brings the view back to the xContrats tab.
            base.ParamChanged += (sender, e) => xContrats.IsSelected = true;

            xGrilleSituation.MouseDoubleClick += Grille_MouseDoubleClick;
            xGrilleMouvement.MouseDoubleClick += Grille_MouseDoubleClick;
            xGrilleCloture.MouseDoubleClick += Grille_MouseDoubleClick;
            
            this.xGrilleMouvement.SelectionChanged += (sender, e) =>
            {
                // SelectionChanged is a routed event that can bubble from selectors inside cells;
                // comparing OriginalSource to sender keeps only the grid's own selection count.
                if (sender.Equals(e.OriginalSource))
                    Module.NombreElementsSelectionnesOngletListe = ((ExtendedDataGrid)sender).SelectedItems.Count;
            };
            this.xGrilleCloture.SelectionChanged += (sender, e) =>
            {
                if (sender.Equals(e.OriginalSource))
                   Module.NombreElementsSelectionnesOngletCloture = ((ExtendedDataGrid)sender).SelectedItems.Count;
            };
            //Récupération du compte comptable via le f7
            this.xFiltreCompteFinValue.GotFocus += (sender, e) => Module.Filtre.IsCompteFinRecopieF7Possible = true;
            // Resetting the flag on LostFocus limits the F7 account copy to the time the
            // end-account field has focus.
            this.xFiltreCompteFinValue.LostFocus += (sender, e) => Module.Filtre.IsCompteFinRecopieF7Possible = false;

            //Gestion changement d'onglet
            this.Module.OnTabControlGetFocus += (sender, e) => this.xConteneurOnglets.Focus();
            this.Module.OnTabControlChanged += Module_OnTabControlChanged;
            // The search for the first editable cell starts from column 0, so the grid needs at
            // least one column.
            this.Module.OnNeedEditGridListe += (sender, e) => xGrilleMouvement.SetFocusOnFirstCellEditableFromColumn(xGrilleMouvement.Columns[0]);
            this.Module.OnNeedEditGridCloture += (sender, e) => xGrilleCloture.SetFocusOnFirstCellEditableFromColumn(xGrilleCloture.Columns[0]);
        }

        /// <summary>
        /// Only one of xGrilleSituation and xGrilleMouvement holds Contrats at a time, and the
        /// other is set to null. A value matching none of the three tabs changes no grid and only
        /// sets the help URL, which is then empty.
        /// </summary>
        void Module_OnTabControlChanged(object sender, OngletChangedEventArgs e)
        {
            if (e.EnumIndex == EnumIndexCourant.OngletSynthese)
            {                
                // The collection is attached while Filtered is false, and Filtered is set back to
                // true right after the assignment.
                this.Module.Contrats.Filtered = false;
                this.xGrilleSituation.ItemsSource = this.Module.Contrats;
                this.Module.Contrats.Filtered = true;
                this.xGrilleMouvement.ItemsSource = null;

                Module.InitStateOngletSynthese(xGrilleSituation, xGrillePrestationsAnnexe);
            }
            if (e.EnumIndex == EnumIndexCourant.OngletListe)
            {
                this.xGrilleSituation.ItemsSource = null;
                this.Module.Contrats.Filtered = false;
                this.xGrilleMouvement.ItemsSource = this.Module.Contrats;
                this.Module.Contrats.Filtered = true;

                Module.InitStateGrilleListe(xGrilleMouvement);
            }

            // On the closing tab both other grids are detached, and InitStateGrilleCloture
            // prepares xGrilleCloture; no ItemsSource is assigned to it here.
            if (e.EnumIndex == EnumIndexCourant.OngletCloture)
            {
                this.xGrilleSituation.ItemsSource = null;
                this.xGrilleMouvement.ItemsSource = null;

                Module.InitStateGrilleCloture(xGrilleCloture);
            }

            this.xToolBarButtonActionAideEnLigne.Url = this.ObtenirAideSelonOnglet(e.EnumIndex);
        }

        /// <summary>
        /// The three tabs share the same pair of help URL keys and differ only in the bookmark:
        /// none for the summary, a list bookmark, and a closing bookmark. Any other value returns
        /// string.Empty.
        /// </summary>
        private string ObtenirAideSelonOnglet(EnumIndexCourant enumIndexCourant)
        {
            string urlAide = string.Empty;
            switch (enumIndexCourant)
            {
                case EnumIndexCourant.OngletSynthese:
                    urlAide = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement,
                        "Contrat_Url", "Contrat_Url_Indiv", string.Empty);
                    break;
                case EnumIndexCourant.OngletListe:
                    urlAide = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement,
                        "Contrat_Url", "Contrat_Url_Indiv", "Contrat_Signet_Liste");
                    break;
                case EnumIndexCourant.OngletCloture:
                    urlAide = AideEnLigneRules.ObtenirAideSelonLicence(ApplicationHelper.ModeFonctionnement,
                        "Contrat_Url", "Contrat_Url_Indiv", "Contrat_Signet_Cloture");
                    break;
            }

            return urlAide;
        }

        void ConsultationContratsForm_Closing(object sender, CancelEventArgs e)
        {
            // The modification proxy is asked only while an edit context exists; a false answer
            // from FermerFenetre cancels the close.
            if (Module.EntityContext != null)
                e.Cancel = !UIFormProxy<ModificationContratFormProxy>.Instance.FermerFenetre();
        }

        void ConsultationContratsForm_Closed(object sender, EventArgs e)
        {            
            // Releases the module's resources before the preference functions allocated in the
            // constructor are freed.
            Module.LibererSynchroContexte();
            Module.FinaliserOngletCourant();
            Module.LibererVisualiseurGED();
            ManagerPreferenceContrat.DesallouerFonctions();
        }

        void Grille_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // All three grids are ExtendedDataGrid instances, so the cast succeeds here.
            ExtendedDataGrid grille = sender as ExtendedDataGrid;

            // A double-click that leaves no current column, such as one outside the cells, does
            // nothing.
            if (grille.CurrentCell.Column != null)
            {
                // Accounting amount columns open the general ledger, the attachment image columns
                // open the document viewer, and any other column opens the contract for
                // modification.
                if (grille.CurrentColumn == xSituationColonneCumulComptabilite || 
                    grille.CurrentColumn == xClotureColonneMontantChgeCADebut ||
                    grille.CurrentColumn == xClotureColonneMontantChgeAPDebut ||
                    grille.CurrentColumn == xClotureColonneChargeComptabilite)
                {
                    ConsultationContrats.Commandes.LancerGrandLivreContratCourantSituationCommand.ExecuteIfCan();
                }
                else if (grille.CurrentColumn == xSituationColonnePieceJointeImage || grille.CurrentColumn == xMouvementColonnePieceJointeImage || grille.CurrentColumn == xClotureColonnePieceJointeImage)
                {
                    ConsultationContrats.Commandes.VisualiserDocumentCommand.ExecuteIfCan();
                }
                else 
                {
                    ConsultationContrats.Commandes.LancerContratModificationSituationCommand.ExecuteIfCan();
                }
            }
        }

        void ConteneurOnglets_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            // The checks run in order and stop at the first refusal: filter error, then pushing
            // the focused value and validating the tab, then the edit context check, then a save
            // that passes into read mode.
            if (Module.Filtre.IsError)
                e.Cancel = true;
            else
            {
                // The focused control's pending value is pushed to its source first; the change is
                // refused when that push fails or the current tab fails validation.
                if (!BindingHelper.UpdateSourceFromFocusedElement() || !Module.VerifierOngletCourantValide())
                   e.Cancel = true;
                else
                {
                    // Example: with an edit context present and PeutChangerSelectionCourante
                    // returning false, the flag becomes true, SaveExecutedDefault is skipped, and
                    // the tab change is cancelled.
                    bool shouldBlockSelectionChanging = false;

                    if (Module.EntityContext != null)
                    {
                        shouldBlockSelectionChanging = !Module.PeutChangerSelectionCourante();
                    }

                    if (!shouldBlockSelectionChanging)
                    {
                        shouldBlockSelectionChanging = !Module.SaveExecutedDefault(EnumModeModification.PasserEnLecture);
                    }

                    e.Cancel = shouldBlockSelectionChanging;
                }
            }
        }

        void UIForm_Closing(object sender, CancelEventArgs e)
        {            
            // Closing is cancelled whenever saving into read mode does not succeed.
            e.Cancel = !Module.SaveExecutedDefault(EnumModeModification.PasserEnLecture);  
        }

        /// <summary>
        /// Gestion de la visulaisation de la form selon validité Etalon
        /// </summary>
        public void ShowConsultationContrat()
        {
            // Gestion de l'affichage selon validité du dossier par rapport à l'etalon.
            // On affiche une MessageBox avec les "raison" (s'il y a) et on ferme la form.
            if (!ObtenirValiditeEtalon())
            {
                // The window is closed without ever being shown; the reasons were already
                // displayed by ObtenirValiditeEtalon.
                this.Close();
                return;
            }

            this.Show();
        }

        bool ObtenirValiditeEtalon()
        {
            BusinessResult result;
            // Both Etalon flags come from the current folder context, which the module resolves
            // through InstanceFor.
            EtalonRules.ObtenirValiditeEtalonDansBusinessResult(Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon,
                Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonEmpruntContratPresActif,
                out result);
            // Violations are displayed whenever present, but only IsSuccess decides the return
            // value, so a result with violations can still let the window open.
            if (result.HasViolations())
            {
                DialogBoxService.Warning(result.Format(), MessageBoxButton.OK);
            }
            return result.IsSuccess;
        }

        /// <summary>
        /// ATTENTION : Ne pas renommer cette méthode car elle est utilisée par le SaistieAccueil
        /// </summary>
        public void ShowConsultationContratCloture()
        {
            // Before the first load, SelectedIndex 2 (the third tab) is applied from Loaded, once
            // the template exists. When the window is already loaded, the selected tab is left as
            // it is.
            if (!IsLoaded)
            {
                Loaded += (sender, e) => this.xConteneurOnglets.SelectedIndex = 2;
            }

            this.ShowConsultationContrat();
        }
	}
}
