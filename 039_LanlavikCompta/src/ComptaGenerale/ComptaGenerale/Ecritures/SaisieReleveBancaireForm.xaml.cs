/*
 * Drives the bank-statement entry window, which has two data grids: one for statement entries and
 * one for the movements of the current entry. Business decisions go to a module created in the
 * constructor. The constructor routes keyboard, focus, navigation, load and size events to
 * handlers that mostly forward to that module. The module raises its own events (grid change,
 * focus positioning, column query, format-state request), and the form answers them by moving
 * focus between its grids. Tab navigation in both grids is overridden through UIFocusManager: the
 * form resolves the source cell's row object, asks the module for a target and writes that target
 * back into the event args. When the window closes, those registrations are removed and the module
 * is cleaned.
 */
using System;
using System.Windows;
using System.Windows.Input;
using Microsoft.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Logique d'interaction pour SaisieReleveBancaireForm.xaml
    /// </summary>
    public partial class SaisieReleveBancaireForm : UIForm {
        #region Accesseurs
        /// <summary>
        /// Creates the module through the factory and casts it to the statement module. The
        /// constructor must call this before it subscribes to any Module event, otherwise Module is
        /// still null at that point.
        /// </summary>
        void InitializeModule() {
            Module = (SaisieReleveBancaireModule)SaisieEcrituresModuleFactory.CreerSaisieReleveBancaireModule();
        }

        /// <summary>
		/// Module lie a la fenetre de saisie, 
		/// contient les SaisieSurPieceUiView utilisees par la fenetre
		/// </summary>
        public SaisieReleveBancaireModule Module {
            get {
                // Direct cast of the base-class module field: returns null if nothing was
                // assigned, and throws InvalidCastException if another module type was stored
                // there.
                return (SaisieReleveBancaireModule)InternalModule;
            }
            set {
                InternalModule = value;
            }
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Order matters here: InitializeComponent creates the named controls used below, and
        /// InitializeModule must run before the Module events are subscribed.
        /// </summary>
        public SaisieReleveBancaireForm() {
            InitializeComponent();
            InitializeModule();
            // Binds the record navigator buttons to the statement-entry grid, so they move through
            // that grid's rows.
            xNavigateurPourBoutons.LinkedDataGrid = xReleveBancaireControl.xListeReleveBancaire;

            this.PreviewKeyDown += new KeyEventHandler(SaisieReleveBancaireForm_PreviewKeyDown);
            this.Closed += new EventHandler(SaisieReleveBancaireForm_Closed);
            this.SizeChanged += new SizeChangedEventHandler(SaisieReleveBancaireForm_SizeChanged);
            this.PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(SaisieReleveBancaireForm_PrepareParamChanged);
            this.ParamChanged += new EventHandler<ParamChangeEventArgs>(SaisieReleveBancaireForm_ParamChanged);
            this.Loaded += new RoutedEventHandler(SaisieReleveBancaireForm_Loaded);

            // Lets the movement label column consume a Tab keystroke before the focus manager
            // moves to another cell.
            xMouvementControl.xListeMouvement.PreviewTabFocusChanging += new EventHandler<PreviewTabFocusChangingEventArgs>(xListeMouvement_PreviewTabFocusChanging);
            //Enregistrement de chaque controle pour lesquels nous souhaitons surcharger la gestion des tabulations
            UIFocusManager.AddAfterTabFocusChangingHandler(xReleveBancaireControl.xListeReleveBancaire, new AfterTabFocusChangingEventHandler(xListeReleveBancaire_AfterTabFocusChanging));
            // Both registrations are undone in the Closed handler with new delegate instances;
            // those still match because delegate equality compares target and method.
            UIFocusManager.AddAfterTabFocusChangingHandler(xMouvementControl.xListeMouvement, new AfterTabFocusChangingEventHandler(xListeMouvement_AfterTabFocusChanging));

            // These two handlers record which grid last took focus in Module.DepuisEcriture: true
            // for the statement grid, false for the movement grid.
            xReleveBancaireControl.xListeReleveBancaire.GotFocus += new RoutedEventHandler(xListeReleveBancaire_GotFocus);
            xMouvementControl.xListeMouvement.GotFocus += new RoutedEventHandler(xListeMouvement_GotFocus);
            xMouvementControl.xListeMouvement.PreviewKeyDown += new KeyEventHandler(XListeMouvement_PreviewKeyDown);
            xReleveBancaireControl.xListeReleveBancaire.PreviewKeyDown += new KeyEventHandler(XListeReleveBancaire_PreviewKeyDown);

            xNavigationGenerique.Premier += new RoutedEventHandler(xNavigationGenerique_Premier);
            xNavigationGenerique.Precedent += new RoutedEventHandler(xNavigationGenerique_Precedent);
            xNavigationGenerique.Suivant += new RoutedEventHandler(xNavigationGenerique_Suivant);
            xNavigationGenerique.Dernier += new RoutedEventHandler(xNavigationGenerique_Dernier);

            // The module drives focus through these events; the handlers below translate its
            // positions into grid cells.
            Module.FocusGrilleChange += new EventHandler<FocusGrilleEventArgs>(Module_FocusGrilleChange);
            Module.PositionnerFocusMouvement += new EventHandler<PositionnerFocusMouvementEventArgs>(Module_PositionnerFocusMouvement);
            Module.PositionnerFocusOperation += new EventHandler<PositionnerFocusOperationEventArgs>(Module_PositionnerFocusOperation);
            Module.FocusColonne += new EventHandler<FocusColonneEventArgs>(Module_FocusColonne);
            Module.DonnerFormatState += new EventHandler(Module_DonnerFormatState);

            // The help URL is computed once, at construction, from the application's operating
            // mode.
            x_ToolBarButtonActionAideEnLigne_1.Url = ObtenirAideSelonLicence();
        }

        private void XListeReleveBancaire_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Shift+F7 copies the cell above into the current cell of the statement grid and moves
            // down one row; the modifier test is exact, so Ctrl+Shift+F7 does nothing here.
            if (e.Key == Key.F7 && e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
            {
                ExtendedDataGridHelper.RecopierCelluleAuDessusEtDeplacerCelluleEnDessous(xReleveBancaireControl.xListeReleveBancaire);
            }
        }

        private void XListeMouvement_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Same Shift+F7 copy-down shortcut, applied to the movement grid.
            if (e.Key == Key.F7 && e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
            {
                ExtendedDataGridHelper.RecopierCelluleAuDessusEtDeplacerCelluleEnDessous(xMouvementControl.xListeMouvement);
            }
        }

        private void Module_DonnerFormatState(object sender, EventArgs e)
        {
            // Answers the module's request for the saved layout state of the statement control,
            // looked up by the control's Name; the module receives null if the stored state is not
            // a ContentControlFormatState.
            Module.FormatStateReleveBancaireControl = FormatStateManager.GetFormatState(xReleveBancaireControl.Name) as ContentControlFormatState;
        }


        /// <summary>
        /// Runs before the focus manager moves off a movement cell. In the "xMouvementLibelle"
        /// column, the tab is cancelled whenever TextBoxHelper.PositionnerCaracSuivant, called with
        /// the '_' character, returns true, so the caret stays inside the label text box.
        /// </summary>
        void xListeMouvement_PreviewTabFocusChanging(object sender, PreviewTabFocusChangingEventArgs e) {
            // Some Tab presses are flagged by the helper as not to be processed; those keep the
            // default behaviour.
            if (SaisieEcritureFormHelper.EstToucheTABAIgnorerPourTraitement()) { return; }

            var sourceControl = Keyboard.FocusedElement;
            if ((sourceControl is ExtendedTextBox) && e.NomColonne.Equals("xMouvementLibelle")) {
                var libelleTBX = sourceControl as ExtendedTextBox;
                if (libelleTBX != null) {
                    e.Annuler = TextBoxHelper.PositionnerCaracSuivant(libelleTBX, '_');
                }
            }
        }
		#endregion
		
		#region Evenements
        /// <summary>
        /// Undoes the UIFocusManager registrations made in the constructor before the module
        /// releases its own state.
        /// </summary>
        void SaisieReleveBancaireForm_Closed(object sender, EventArgs e) {
            UIFocusManager.RemoveAfterTabFocusChangingHandler(xReleveBancaireControl.xListeReleveBancaire, new AfterTabFocusChangingEventHandler(xListeReleveBancaire_AfterTabFocusChanging));
            UIFocusManager.RemoveAfterTabFocusChangingHandler(xMouvementControl.xListeMouvement, new AfterTabFocusChangingEventHandler(xListeMouvement_AfterTabFocusChanging));
			Module.Nettoyer();
        }

        #region Evenements de navigation
        /// <summary>
        /// The four generic navigation buttons map one to one onto the module's moves between bank
        /// accounts: last, next, previous, first.
        /// </summary>
        void xNavigationGenerique_Dernier(object sender, RoutedEventArgs e) {
            Module.NaviguerSurDernierCompteBancaire();
        }

        void xNavigationGenerique_Suivant(object sender, RoutedEventArgs e) {
            Module.NaviguerSurCompteBancaireSuivant();
        }

        void xNavigationGenerique_Precedent(object sender, RoutedEventArgs e) {
            Module.NaviguerSurCompteBancairePrecedent();
        }

        void xNavigationGenerique_Premier(object sender, RoutedEventArgs e) {
            Module.NaviguerSurPremierCompteBancaire();
        }
        #endregion

        void Module_FocusGrilleChange(object sender, FocusGrilleEventArgs e) {
            // For the entry grid, focus goes to the current row's "xMouvementCompteId" column,
            // found by name. Otherwise it goes to column index 1 of the movement grid, at the
            // current movement's position. That second branch needs a current entry in
            // Module.CurrentItems.
            if (e.Grille == SaisieEcritureGrille.Ecriture) {
                var column = xReleveBancaireControl.xListeReleveBancaire.GetColumnByName("xMouvementCompteId");
                UIFocusManager.SetFocusOnCell(xReleveBancaireControl.xListeReleveBancaire, Module.CurrentItems.CurrentPosition, column);
            } else {
                UIFocusManager.SetFocusOnCell(xMouvementControl.xListeMouvement, Module.CurrentItems.CurrentItem.ListeMouvement.CurrentPosition, 1);
            }
        }

        void Module_PositionnerFocusOperation(object sender, PositionnerFocusOperationEventArgs e) {
            // A null position leaves focus unchanged.
            if (e.PositionOperation != null) {
                // Queued at Input priority, which is lower than DataBind, Render and Loaded.
                // Pending binding and layout of the grid therefore run before the cell receives
                // focus.
                Dispatcher.BeginInvoke(new System.Action(() => {
                    this.AppliquerFocus(new PositionnementDatagridFocusReleveBancaire(e.PositionOperation));
                }), System.Windows.Threading.DispatcherPriority.Input);
            }
        }

        void Module_PositionnerFocusMouvement(object sender, PositionnerFocusMouvementEventArgs e) {
            if (e.PositionMouvement != null) {
                // Same deferral as for operations, but it targets the movement grid through a
                // movement positioning object.
                Dispatcher.BeginInvoke(new System.Action(() => {
                    this.AppliquerFocus(new PositionnementDatagridFocusMouvement(e.PositionMouvement));
                }), System.Windows.Threading.DispatcherPriority.Input);
            }
        }

        /// <summary>
        /// DonnerGrille resolves the grid, which throws for an unknown enum value. The row comes
        /// from Contexte, and the positioning object chooses the column against the resolved grid.
        /// </summary>
        void AppliquerFocus(ISaisieEcriturePositionnementFocus positionnement) {
            if (positionnement != null) {
                DataGrid grille = this.DonnerGrille(positionnement.DonnerEnumGrille());
                UIFocusManager.SetFocusOnCell(grille, positionnement.Contexte, positionnement.DonnerColonne(grille));
            }
        }
        
        #region events module
        /// <summary>
        /// Before parameters change, the form attaches itself to the module, which then loads the
        /// layout state of the bottom-of-page expander by its Name.
        /// </summary>
        void SaisieReleveBancaireForm_PrepareParamChanged(object sender, ParamChangeEventArgs e) {
            Module.BrancherVueModule(this);
            Module.ValoriserDonneesFormatState(this.xExpanderInfosBasPage.Name);
        }

        /// <summary>
        /// After the change, the view is attached again with no format-state reload.
        /// </summary>
        void SaisieReleveBancaireForm_ParamChanged(object sender, ParamChangeEventArgs e) {
            Module.BrancherVueModule(this);
        }

        void SaisieReleveBancaireForm_Loaded(object sender, RoutedEventArgs e) {
            // Once the window is loaded, reorders the statement grid's columns according to the
            // display order the module holds.
            Module.AppliquerOrdreAffichageColonnesreleveBancaire(this.xReleveBancaireControl.xListeReleveBancaire.Columns);
        }
        #endregion

        void xListeMouvement_GotFocus(object sender, RoutedEventArgs e) {
            Module.DepuisEcriture = false;
        }

        void xListeReleveBancaire_GotFocus(object sender, RoutedEventArgs e) {
            Module.DepuisEcriture = true;
        }

        public override bool IsScrollableDefault {
            get {
                // The window starts non-scrollable; SizeChanged switches scrolling on when the
                // window gets too small.
                return false;
            }
        }
        
		/// <summary>
		/// Méthode d'appel de la gestion métier de la tabulation pour la grille des écritures.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        void xListeReleveBancaire_AfterTabFocusChanging(object sender, FocusChangingEventArgs e) {
            // Tab moves whose source property is "FakeBinding" (case-insensitive) keep the focus
            // manager's default handling.
            if (e.SourceControlDescription != null && string.Equals(e.SourceControlDescription.Property, "FakeBinding", StringComparison.OrdinalIgnoreCase)) { return; }
            
            // The source cell may belong to one of four row types. Each test runs only if the
            // previous ones found nothing, and each climbs back to the owning entry while
            // recording which grid the Tab came from.
            EcritureUIView ecritureToFocus = null;
            TypeGrilleProvenanceFocus grilleProvenance = TypeGrilleProvenanceFocus.DataGridEcriture;
            ecritureToFocus = e.SourceControlDescription.Context as EcritureUIView;
            if (ecritureToFocus == null) {
                EcriUiInfosReleveBancaireView ecriUiInfosReleveBancaireView = e.SourceControlDescription.Context as EcriUiInfosReleveBancaireView;
                if (ecriUiInfosReleveBancaireView != null) {
                    // An entry's statement-info row: its parent is the entry itself, and the Tab
                    // still counts as coming from the entry grid.
                    ecritureToFocus = (EcritureUIView)ecriUiInfosReleveBancaireView.ParentView;
                    grilleProvenance = TypeGrilleProvenanceFocus.DataGridEcriture;
                }
            }
            if (ecritureToFocus == null) {
                MouvementUIView mouvementUIView = e.SourceControlDescription.Context as MouvementUIView;
                if (mouvementUIView != null) {
                    ecritureToFocus = (EcritureUIView)mouvementUIView.ParentView;
                    grilleProvenance = TypeGrilleProvenanceFocus.DataGridMouvement;
                }
            }
            if (ecritureToFocus == null) {
                MvtUiInfosReleveBancaireView mvtUiInfosReleveBancaireView = e.SourceControlDescription.Context as MvtUiInfosReleveBancaireView;
                if (mvtUiInfosReleveBancaireView != null) {
                    grilleProvenance = TypeGrilleProvenanceFocus.DataGridMouvement;
                    // A movement's statement-info row: the entry is two levels up, through the
                    // movement, and the Tab counts as coming from the movement grid.
                    ecritureToFocus = (EcritureUIView)((MouvementUIView)mvtUiInfosReleveBancaireView.ParentView).ParentView;
                }
            }
            // The source property name and grid of origin map to a focusable entry column; the
            // nullable result stays null when there is no match.
            SaisieReleveBancaireColonneFocalisableEcri? colonneDestinationFocus = CorrespondanceColonneReleveBancaireDataGridFocus.DonnerEnumColonne(e.SourceControlDescription.Property, grilleProvenance);
            // The module picks the target cell. The Shift flag is passed on, so Shift+Tab can be
            // resolved as a backward move.
            BusinessResult<ISaisieEcriturePositionnementFocus> result = Module.DeterminerFocusDepuisReleveBancaire(ecritureToFocus, colonneDestinationFocus, e.IsShiftKeyPressed);
			// If the module returns no position, the event args stay untouched.
			if (result.Value != null) {
				if (!result.Value.AnnulerTabulation) {
					e.TargetControlDescription = this.DonnerTargetDatagridDescription(result.Value);
					// When the target is a movement row, that row is also selected in the movement
					// grid, so the grid's selection follows the new cell.
					if (result.Value.DonnerEnumGrille() == SaisieEcritureGrille.Mouvement && result.Value.Contexte is MouvementUIView) {
						this.xMouvementControl.xListeMouvement.SelectedItem = result.Value.Contexte;
					}
					// Handled makes the focus manager use the target written above; Cancel keeps
					// focus where it is.
					e.Handled = true;
				} else {
					e.Cancel = true;
				}
			}
        }

        void xListeMouvement_AfterTabFocusChanging(object sender, FocusChangingEventArgs e) {
            if (e.SourceControlDescription != null && string.Equals(e.SourceControlDescription.Property, "FakeBinding", StringComparison.OrdinalIgnoreCase)) { return; }

            // A cell without a row object is resolved only in the movement-number column. There
            // the current row and the number property are written in, so the column mapping below
            // can recognise it.
            if (e.SourceControlDescription.Context == null) {
                try {

                    if ((xMouvementControl.xListeMouvement.CurrentColumn is IExtendedDataGridColumn)
                        && (String.Compare((xMouvementControl.xListeMouvement.CurrentColumn as IExtendedDataGridColumn).Name, xMouvementControl.xMouvementNumero.Name, StringComparison.Ordinal) == 0)) {
                        e.SourceControlDescription.Context = xMouvementControl.xListeMouvement.CurrentItem;
                        e.SourceControlDescription.Property = MouvementUIView.NumeroProperty.Name;
                    }
                }
                catch (InvalidCastException) {
                    //on a pas à gérer autre chose que les InvalidCastException sur les num d'écritures.
                }
            }
             
            // mvtToFocus is null when the context is not a movement; it is passed to the module as
            // is.
            MouvementUIView mvtToFocus = e.SourceControlDescription.Context as MouvementUIView;
            SaisieEcriColonneFocalisableMouvement? colonneDestinationFocus = CorrespondanceColonneMouvementDataGridFocus.DonnerEnumColonne(e.SourceControlDescription.Property);
            // Unlike the entry grid, the module returns the positioning directly here, with no
            // BusinessResult wrapper.
            ISaisieEcriturePositionnementFocus result = Module.DeterminerFocusDepuisMouvement(mvtToFocus, colonneDestinationFocus, e.IsShiftKeyPressed);
            if (result != null) {
                if (!result.AnnulerTabulation) {
                    e.TargetControlDescription = this.DonnerTargetDatagridDescription(result);
                    e.Handled = true;
                } else {
                    e.Cancel = true;
                }
            }
        }

        void SaisieReleveBancaireForm_SizeChanged(object sender, SizeChangedEventArgs e) {
            // Scrolling turns on when the height drops more than 51 below the minimum form height,
            // or the width drops below the minimum width. Both comparisons are strict: a height
            // exactly 51 below the minimum stays non-scrollable, and 52 below turns scrolling on.
            IsScrollable = ((e.NewSize.Height < (SaisieEcritureConstantes.HAUTEUR_MINIMALE_FORM_SAISIE - 51))
                || e.NewSize.Width < (SaisieEcritureConstantes.LARGEUR_MINIMALE_FORM_SAISIE));
        }

        void Module_FocusColonne(object sender, FocusColonneEventArgs e) {
            // Tells the module which column of the statement grid has focus. With no current
            // column, the "Pas de focus" placeholder falls into the default case.
            String columnName = (xReleveBancaireControl.xListeReleveBancaire.CurrentColumn != null) ? (xReleveBancaireControl.xListeReleveBancaire.CurrentColumn as IExtendedDataGridColumn).Name : "Pas de focus";
            switch (columnName) {
                case "xLibelleMouvement":
                    Module.ColonneFocus = NomColonneFocus.LibelleMouvement;
                    break;
                case "xMouvementCompteId":
                    Module.ColonneFocus = NomColonneFocus.CompteId;
                    break;
                case "xEcritureDateFacture":
                    Module.ColonneFocus = NomColonneFocus.DateFacture;
                    break;
                case "xEcritureNumeroPiece":
                    Module.ColonneFocus = NomColonneFocus.NumeroPiece;
                    break;
                // Any column other than the four listed is reported as MauvaiseColonne.
                default:
                    Module.ColonneFocus = NomColonneFocus.MauvaiseColonne;
                    break;
            }
        }

        void SaisieReleveBancaireForm_PreviewKeyDown(object sender, KeyEventArgs e) {
            this.GererControlEntree(e);
        }
		#endregion
		
		#region privées
        /// <summary>
        /// Turns a module positioning into the target the focus manager expects: the row object,
        /// the resolved grid and the column name the positioning gives for that grid.
        /// </summary>
        TargetDatagridDescription DonnerTargetDatagridDescription(ISaisieEcriturePositionnementFocus positionnementFocus) {
            DataGrid grille = this.DonnerGrille(positionnementFocus.DonnerEnumGrille());
            return new TargetDatagridDescription {
                Context = positionnementFocus.Contexte,
                Control = grille,
                ColumnName = positionnementFocus.DonnerNomColonne(grille)
            };
        }

        DataGrid DonnerGrille(SaisieEcritureGrille grille) {
            DataGrid datagrid;
            switch (grille) {
                case SaisieEcritureGrille.Ecriture:
                    datagrid = xReleveBancaireControl.xListeReleveBancaire;
                    break;
                case SaisieEcritureGrille.Mouvement:
                    datagrid = xMouvementControl.xListeMouvement;
                    break;
                default:
                    // Only the two grid kinds are supported; any other value throws.
                    throw new InvalidOperationException("SaisieSurPieceForm.DonneDataGrid : grille inconnue");
            }
            return datagrid;
        }

        void GererControlEntree(KeyEventArgs e) {
            if (e.Key == Key.Return || e.Key == Key.Tab) {
                // Ctrl+Return or Ctrl+Tab is swallowed when the statement grid's current column is
                // the account-number column, a row is selected and the module allows moving to the
                // next account number. The modifier test is exact, so Ctrl+Shift does not match.
                // Because of short-circuit evaluation, the module is called only after the column
                // and SelectedIndex checks pass.
                if (((e.KeyboardDevice.Modifiers == ModifierKeys.Control) && (this.xReleveBancaireControl.xListeReleveBancaire.CurrentColumn != null)
                    && (this.xReleveBancaireControl.xListeReleveBancaire.CurrentColumn == CorrespondanceColonneReleveBancaireDataGridFocus.DonnerColonne
                    (this.xReleveBancaireControl.xListeReleveBancaire, SaisieReleveBancaireColonneFocalisableEcri.EcritureNumeroCompte))
                    && this.xReleveBancaireControl.xListeReleveBancaire.SelectedIndex >= 0
                    && this.Module.EstFocusNumeroCompteSuivantPossible(this.xReleveBancaireControl.xListeReleveBancaire.SelectedIndex))) {

                    // Marking the event handled at window level stops the key before it reaches
                    // the grid.
                    e.Handled = true;
                }
            }
        }

        static string ObtenirAideSelonLicence() {
            string urlAide = "";
            // The Prestataire operating mode uses the "ReleveBancaire_Url" help key; every other
            // mode uses "ReleveBancaire_Url_Indiv".
            if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Prestataire) {
                urlAide = AideEnLigneRules.ConstruireAdresseVersionnee("ReleveBancaire_Url");
            }
            else {
                urlAide = AideEnLigneRules.ConstruireAdresseVersionnee("ReleveBancaire_Url_Indiv");
            }
            return urlAide;
        }
		#endregion
    }

    /// <summary>
    /// Carries the operation position for Module_PositionnerFocusOperation, which ignores the event
    /// when PositionOperation is null.
    /// </summary>
    public class PositionnerFocusOperationEventArgs : System.EventArgs
    {
        public PositionnementFocusReleveBancaire PositionOperation { get; set; }
    }
    
}
