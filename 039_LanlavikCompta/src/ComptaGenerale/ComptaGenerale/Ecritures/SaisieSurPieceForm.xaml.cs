using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Lanlavik;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIControls;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.UIControls;
using Microsoft.Windows.Controls;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;
using Lanlavik.Data.FormatState;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Classe de la form de saisie des écritures.
	/// </summary>
	public partial class SaisieSurPieceForm : Lanlavik.Progiciel.Windows.UIForm
	{
		#region Attributs

		private const int WmKeyDown = 0x0100;

		private bool _estNouvelleOuverture;
		private bool _enCoursFermeture;
		private bool _estFormeActive;
		private ISaisieEcriturePositionnementFocus _positionnementFocus;
		private bool _estSaisiePositionneeJournalMaitre;
		private MainFormatState _formatStateInitial;

		#endregion

		#region Propriétés

		/// <summary>
		/// Module associé à la form.
		/// </summary>
		public SaisieSurPieceModule Module
		{
			get { return (SaisieSurPieceModule)this.InternalModule; }
			set { this.InternalModule = value; }
		}

		/// <summary>
		/// Méthode permettant de savoir si la saisie doit afficher les scroll bar par défaut
		/// </summary>
		public override bool IsScrollableDefault
		{
			get
			{
				return false;
			}
		}

        /// <summary>
        /// Indique si nous sommes en train de des tests sur la form proxy ou la vue
        /// </summary>
        private bool _testUiFormProxy;

		#endregion

		/// <summary>
		/// Initialise une nouvelle instance de la classe SaisieSurPieceForm.
		/// </summary>
		public SaisieSurPieceForm()
		{
			this.InitializeComponent();

			this.Closed += SaisieSurPieceForm_Closed;
			this.AfterClosed += SaisieSurPieceForm_AfterClosed;

			this._estNouvelleOuverture = true;
			this._estFormeActive = true;

			this.SizeChanged += this.FrameworkElement_SizeChanged;
			this.PrepareParamChanged += this.SaisieSurPieceForm_PrepareParamChanged;
			this.ParamChanged += this.SaisieSurPieceForm_ParamChanged;

			this.DialogButtonClick += this.SaisieSurPieceForm_DialogButtonClick;

			this.xEcritureControl.xListeEcriture.PreviewTabFocusChanging += this.xListe_PreviewTabFocusChanging;
			this.xEcritureControl.xListeEcriture.PreviewKeyDownExecuted += this.XListeEcriture_PreviewKeyDownExecuted;
			this.xMouvementControl.xListeMouvement.PreviewTabFocusChanging += this.xListe_PreviewTabFocusChanging;

			UIFocusManager.AddAfterTabFocusChangingHandler(this.xEcritureControl.xListeEcriture, this.XListeEcriture_AfterTabFocusChanging);
			UIFocusManager.AddAfterTabFocusChangingHandler(this.xMouvementControl.xListeMouvement, this.XListeMouvement_AfterTabFocusChanging);
			UIFocusManager.AddAfterTabFocusChangingHandler(this.xComposantJournalMaitre, this.XComposantJournalMaitre_AfterTabFocusChanging);
			UIFocusManager.AddAfterTabFocusChangingHandler(this.x_RecapTVA, this.XRecapTVA_AfterTabFocusChanging);

			this.xComposantJournalMaitre.PreviewKeyDown += (XComposantJournalMaitre_PreviewKeyDown);
			this.xMouvementControl.xListeMouvement.PreviewKeyDown += this.xListeMouvement_PreviewKeyDown;

            this.xMouvementControl.xListeMouvement.PreviewKeyDownExecuted += this.XListeMouvement_PreviewKeyDownExecuted;
			this.xEcritureControl.xListeEcriture.CurrentCellChanged += this.xListeEcriture_CurrentCellChanged;
			this.xEcritureControl.PreviewLostKeyboardFocus += this.xEcritureControl_PreviewLostKeyboardFocus;
			this.xDocAssocieImage.MouseLeftButtonDown += this.xDocAssocieImage_MouseLeftButtonDown;
			this.GotFocus += this.SaisieSurPieceForm_GotFocus;
			this.Activated += this.SaisieSurPieceForm_Activated;
			this.Deactivated += this.SaisieSurPieceForm_Deactivated;
		}

        /// <summary>
        /// Gérer le flag de saisie des lignes mouvements 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XListeMouvement_PreviewKeyDownExecuted(object sender, PreviewKeyDownEventArgs e)
        {
            // The flag is set when Down is pressed before the grid has handled it, and cleared
            // once it has run, so the module sees a movement-line Down in progress in between.
            if (e.CurrentKey == Key.Down && Module != null &&
                Module.CurrentItems != null && Module.CurrentItems.CurrentItem != null &&
                Module.CurrentItems.CurrentItem.ListeMouvement != null)
            {
                if (!e.IsKeyDownExecuted && !Module.States.IsActive(Module.PreviewKeyDownMvtEnCours))
                {
                    Module.States.Include(Module.PreviewKeyDownMvtEnCours);
                }
                if (e.IsKeyDownExecuted && Module.States.IsActive(Module.PreviewKeyDownMvtEnCours))
                {
                    Module.States.Exclude(Module.PreviewKeyDownMvtEnCours);
                }
            }
        }

        /// <summary>
        /// Gérer le flag de saisie des lignes écritures
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XListeEcriture_PreviewKeyDownExecuted(object sender, PreviewKeyDownEventArgs e)
        {
            if (Module != null
                && e.CurrentKey == Key.Down && Module.CurrentItems != null)
            {
                // For voucher lines the flag is set only when the current item is the last one,
                // where Down can go past the end of the list.
                if (!e.IsKeyDownExecuted
                    && !Module.States.IsActive(Module.PreviewKeyDownEnCours)
                    && Module.CurrentItems.CurrentPosition == Module.CurrentItems.Count - 1)
                {
                    Module.States.Include(Module.PreviewKeyDownEnCours);
                }
                if (e.IsKeyDownExecuted && Module.States.IsActive(Module.PreviewKeyDownEnCours))
                {
                    Module.States.Exclude(Module.PreviewKeyDownEnCours);
                }
            }
        }

        /// <summary>
        /// Initialisation interne de la SaisieSurPieceForm pour la BDD de test
        /// </summary>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult SaisieSurPieceFormTestOuverture()
        {
            BusinessResult resultat = new BusinessResult();

            try
            {
                ContexteSaisieEcriture contexte = new ContexteSaisieEcriture();
                contexte.MasqueSaisieEcriture = MasqueSaisieEcriture.ModificationEcriture;
                InitialiserSaisieSurPieceModule(contexte);
            }
            catch
            {
                resultat.AddError(101, "SaisieSurPieceFormTestOuverture() : Erreur lors de l'initialisation du test d'ouverture de la form.");
            }

            return resultat;
        }

		

		

		#region Handlers sur l'activation / désactivation de la form en cours (m-focus en dehors de la window, etc.)

		private void SaisieSurPieceForm_Deactivated(object sender, EventArgs e)
		{
			this._estFormeActive = false;
		}

		private void SaisieSurPieceForm_Activated(object sender, EventArgs e)
		{
			this._estFormeActive = true;

			// Applies a focus target held back while the window was inactive. It is cleared after
			// use so it is applied only once; while the session is closed it is kept, not applied.
			if (this._positionnementFocus != null
				&& !ApplicationHelper.EstSessionFermee())
			{
				this.AppliquerFocus(this._positionnementFocus);
				this._positionnementFocus = null;
			}

			// Messages received while the window was inactive are processed on every activation,
			// whether or not a focus target was pending.
			Module.TraiterMessagesRecus();
         }

		#endregion

		#region Handlers spécifiques

        private void SaisieSurPieceForm_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // The attached document list opens at most once: the handler unsubscribes itself
            // before running the command. It is skipped while a viewer instance exists, while this
            // form is shown as a dialog, and in proxy test mode.
            if (!VisualisationDocumentFormProxy.Instance.HasInstance()
                && !UIManager.Instance.IsDialogShowing(this)
                && Module.EstAffichageDocumentAttache && !this._testUiFormProxy)
            {
                this.GotFocus -= SaisieSurPieceForm_GotFocus;
                if (this.Module.ConsulterDetacherListeDocumentEcritureCommand.CanExecute(null))
                {
                    this.Module.ConsulterDetacherListeDocumentEcritureCommand.Execute(null);
                }

                // When focus has been sent to the journal lookup, the current form is set at once,
                // so the user can type the journal code straight away.
                if (this._estSaisiePositionneeJournalMaitre)  // obligation de rendre la main à l'utilisateur pour qu'il saisisse son code journal 
                {
                    UIManager.Instance.CurrentForm = this;
                }
                else
                {
                    // Otherwise the current form is set at Background priority, after pending
                    // input and rendering have been processed.
                    ApplicationBase.Current.Dispatcher.BeginInvoke(
                        new Action(
                            () =>
                            {
                                UIManager.Instance.CurrentForm = this;
                            }
                        ), System.Windows.Threading.DispatcherPriority.Background, null
                        );
                }
            }
        }

        /// <summary>
        /// Handler du PreviewLostKeyboardFocus de la EcritureControl afin de gérer les Kendo -> ne pas perdre le focus au moment du changement d'exercice
        /// </summary>
        private void xEcritureControl_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // While the fiscal year is being changed, the entry control keeps keyboard focus by
            // cancelling every focus loss.
            if (this.Module != null && this.Module.ChangementExoEnCours)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handler du CurrentCellChanged de la grille des écritures afin de gérer les Kendo -> ne pas perdre le focus au moment du changement d'exercice
        /// </summary>
        private void xListeEcriture_CurrentCellChanged(object sender, EventArgs e)
        {
            // While the fiscal year is being changed, the current column is forced back to the
            // voucher date column; the inequality check prevents this handler from re-entering.
            if (this.Module != null && this.Module.ChangementExoEnCours && this.xEcritureControl.xListeEcriture.CurrentColumn != this.xEcritureControl.xEcritureDatePiece)
            {
                this.xEcritureControl.xListeEcriture.CurrentColumn = this.xEcritureControl.xEcritureDatePiece;
            }
        }

		/// <summary>
		/// Handler de l'évènement MouseLeftButtonDown de l'image correspondant au doc attache
		/// </summary>
		/// <param name="sender">L'appelant</param>
		/// <param name="e">Les infos sur l'évènement</param>
		private void xDocAssocieImage_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			if (e.ClickCount == 2
                && this.Module.ConsulterDetacherListeDocumentEcritureCommandRightType == RightType.Update)
			{
                if (this.Module.CurrentItems != null && this.Module.CurrentItems.CurrentItem != null
                    && this.Module.CurrentItems.CurrentItem.VisibiliteDocumentAssocie == Visibility.Visible)
                {
                    if (this.Module.ConsulterDetacherListeDocumentEcritureCommand.CanExecute(null))
                    {
                        this.Module.ConsulterDetacherListeDocumentEcritureCommand.Execute(null);
                    }
                }
			}
		}

		private void SaisieSurPieceForm_Closed(object sender, EventArgs e)
		{
            UIFocusManager.RemoveAfterTabFocusChangingHandler(this.xEcritureControl.xListeEcriture, this.XListeEcriture_AfterTabFocusChanging);
            UIFocusManager.RemoveAfterTabFocusChangingHandler(this.xMouvementControl.xListeMouvement, this.XListeMouvement_AfterTabFocusChanging);
            UIFocusManager.RemoveAfterTabFocusChangingHandler(this.xComposantJournalMaitre, this.XComposantJournalMaitre_AfterTabFocusChanging);
            UIFocusManager.RemoveAfterTabFocusChangingHandler(this.x_RecapTVA, this.XRecapTVA_AfterTabFocusChanging);

			this.Module.Nettoyer();
			this.Module.NotificationManager.RetirerNotification();
		}

		private void SaisieSurPieceForm_AfterClosed(Object sender, EventArgs e)
		{
			this.Module.ActualiserContexteApresSaisieSurDocument();
		}

		void FrameworkElement_SizeChanged(Object sender, System.Windows.SizeChangedEventArgs e)
		{
			// Below 401 x 760 the form becomes scrollable; this matches the forced dialog size 400
			// x 760 set in InitialiserVisuel.
			this.IsScrollable = ((e.NewSize.Height < 401 || e.NewSize.Width < 761) == true);
		}

		#endregion

		#region Handlers de gestion du focus

		private void XListeEcriture_AfterTabFocusChanging(object sender, FocusChangingEventArgs e)
		{
           
			// Tab navigation out of the entry grid is cancelled during a fiscal year change,
			// matching the focus lock above.
			if (this.Module != null && this.Module.ChangementExoEnCours)
			{
				e.Cancel = true;
				return;
			}

			this.AfterTabFocusChanging<EcritureUIView, SaisieEcriColonneFocalisableEcriture>(e, CorrespondanceColonneEcritureDataGridFocus.DonnerEnumColonne, this.Module.DeterminerFocusDepuisEcriture);
            
		}

		private void xListe_PreviewTabFocusChanging(object sender, PreviewTabFocusChangingEventArgs e)
		{
			
			// The column-name check applies only to the two label columns. On these, Tab moves the
			// caret to the next '_' in the text, and the tab is cancelled when
			// PositionnerCaracSuivant returns true.
			if (SaisieEcritureFormHelper.EstToucheTABAIgnorerPourTraitement())
			{
				return;
			}

			IInputElement focusedElement = Keyboard.FocusedElement;
			ExtendedTextBox txt;

			if (focusedElement is ExtendedTextBox)
			{
                if (e.NomColonne.Equals("xEcritureLibellePiece")
                    || e.NomColonne.Equals("xMouvementLibelle"))
				{
					txt = focusedElement as ExtendedTextBox;
					if (txt != null)
					{
						e.Annuler = TextBoxHelper.PositionnerCaracSuivant(txt, '_');
					}
				}
			}
		}

		private void XListeMouvement_AfterTabFocusChanging(object sender, FocusChangingEventArgs e)
		{
            
			this.AfterTabFocusChanging<MouvementUIView, SaisieEcriColonneFocalisableMouvement>(e, CorrespondanceColonneMouvementDataGridFocus.DonnerEnumColonne, this.Module.DeterminerFocusDepuisMouvement);
           
		}

		private void XComposantJournalMaitre_AfterTabFocusChanging(object sender, FocusChangingEventArgs e)
		{
			// Only forward Tab from the journal lookup is redirected; Shift+Tab is blocked in its
			// PreviewKeyDown handler.
			if (!e.IsShiftKeyPressed)
			{
                
				this.AfterTabFocusChanging<EcritureUIView, SaisieEcriColonneFocalisableEcriture>(e, CorrespondanceColonneEcritureDataGridFocus.DonnerEnumColonne, this.Module.DeterminerFocusDepuisComposantJournalMaitre);
                
			}
		}

		private void XRecapTVA_AfterTabFocusChanging(object sender, FocusChangingEventArgs e)
		{
            
			// Only forward Tab leaving the amount column of the VAT summary is redirected into the
			// entry grid; other columns keep the default order.
			if (!e.IsShiftKeyPressed && e.SourceControlDescription != null && !String.IsNullOrWhiteSpace(e.SourceControlDescription.Property) && string.Equals(e.SourceControlDescription.Property, EcritureRecapTVAView.MontantRecapTVAProperty.Name, System.StringComparison.OrdinalIgnoreCase))
			{
                
				this.AfterTabFocusChanging<EcritureUIView, SaisieEcriColonneFocalisableEcriture>(e, CorrespondanceColonneEcritureDataGridFocus.DonnerEnumColonne, this.Module.DeterminerFocusDepuisRecapTVA);
                
			}
		}

		/// <summary>
		/// Evenement du PreviewKeyDown sur le composant journal maitre
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void XComposantJournalMaitre_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
                MSG message;
                message = new MSG();
                message.message = WmKeyDown;
                message.wParam = new IntPtr((int)KeyInterop.VirtualKeyFromKey(Key.Tab));
                // Enter in the journal lookup is replayed as a Tab key-down message on the thread,
                // so it follows the same tab navigation as Tab; the Return itself is marked
                // handled so it does nothing else.
                ComponentDispatcher.RaiseThreadMessage(ref message);
			    e.Handled = true;
				return;
			}
			// Shift+Tab is swallowed only when Shift is the sole modifier, so focus cannot go
			// backwards out of the journal lookup; Ctrl+Shift+Tab is left alone.
			if (e.Key == Key.Tab
				&& e.KeyboardDevice.Modifiers.Equals(ModifierKeys.Shift))
			{
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Handler de l'évènement AfterTabFocusChanging. 
		/// </summary>
		/// <typeparam name="TContexte">Le type de l'objet sur lequel le focus va être positionné "après" navigation.</typeparam>
		/// <typeparam name="TEnum">Le type d'enum associé à TContexte</typeparam>
		/// <param name="e">Les paramètres de l'évènement.</param>
		/// <param name="donnerEnumColonne">Donne l'enum colonne pour le nom de propriété passé</param>
		/// <param name="determinerFocus">Méthode permettant de déterminer le focus à positionner</param>
		/// <remarks>Utilisé par XListeEcritures_AfterTabFocusChanging</remarks>
		private void AfterTabFocusChanging<TContexte, TEnum>(FocusChangingEventArgs e, Func<String, TEnum?> donnerEnumColonne, Func<TContexte, TEnum?, Boolean, ISaisieEcriturePositionnementFocus> determinerFocus)
			where TContexte : class
			where TEnum : struct
		{
			// When the Tab key is to be ignored, or the source is bound to "FakeBinding", the
			// event is left unhandled so the default navigation applies.
			if (SaisieEcritureFormHelper.EstToucheTABAIgnorerPourTraitement()
				|| e.SourceControlDescription != null && String.Equals(e.SourceControlDescription.Property, "FakeBinding", StringComparison.OrdinalIgnoreCase))
			{
				e.Handled = false;
				return;
			}

			// Context may not be of type TContexte, and then entite is null; determinerFocus
			// receives that null as is.
			TContexte entite = e.SourceControlDescription.Context as TContexte;
			TEnum? colonne = donnerEnumColonne.Invoke(e.SourceControlDescription.Property);
			ISaisieEcriturePositionnementFocus enumPositionnement = determinerFocus.Invoke(entite, colonne, e.IsShiftKeyPressed);

			// Once Module_FermerSaisie has set _enCoursFermeture, no target is computed, so no
			// focus is moved onto grids of a closing form.
			if (enumPositionnement != null && !this._enCoursFermeture)
			{
				if (!enumPositionnement.AnnulerTabulation)
				{
					// While the window is inactive, the target is kept in _positionnementFocus and
					// applied by the Activated handler. The event is still marked handled, so the
					// tab does not go to its default target in the meantime.
					if (this._estFormeActive)
					{
						e.TargetControlDescription = this.DonnerTargetDatagridDescription(enumPositionnement);
						e.Handled = true;
					}
					else
					{
						this._positionnementFocus = enumPositionnement;
						e.Handled = true;
					}
				}
				else
				{
					// AnnulerTabulation cancels the move outright, which differs from leaving it
					// unhandled.
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Donne la description de la target grille pour le positionnement passé
		/// </summary>
		/// <param name="positionnementFocus">Positionnement de focus</param>
		/// <returns>Infos sur la cible</returns>
		private TargetDatagridDescription DonnerTargetDatagridDescription(ISaisieEcriturePositionnementFocus positionnementFocus)
		{
			DataGrid grille = this.DonnerGrille(positionnementFocus.DonnerEnumGrille());
			return new TargetDatagridDescription()
			{
				Context = positionnementFocus.Contexte,
				Control = grille,
				ColumnName = positionnementFocus.DonnerNomColonne(grille),
			};
		}

		/// <summary>
		/// Donne l'instance de DataGrid correspondant à l'enum passé
		/// </summary>
		/// <param name="seGrille">Enum pointant sur une grille de saisie</param>
		/// <returns>L'instance de la grille</returns>
		private DataGrid DonnerGrille(SaisieEcritureGrille seGrille)
		{
			DataGrid result;
			switch (seGrille)
			{
				case SaisieEcritureGrille.Ecriture:
					result = this.xEcritureControl.xListeEcriture;
					break;

				case SaisieEcritureGrille.Mouvement:
					result = this.xMouvementControl.xListeMouvement;
					break;
				default:
					throw new InvalidOperationException("SaisieSurPieceForm.DonneDataGrid : grille inconnue");
			}

			return result;
		}

		#endregion

		private void SaisieSurPieceForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
		{
			if (e.Action == DialogHostFlags.Custom1)
			{
				this.Module.DupliquerEcritureCommand.Execute(this);
			}
			else if (e.Action == DialogHostFlags.Custom2)
			{
				this.Module.CreerModeleEcritureCommand.Execute(this);
			}
			else if (e.Action == DialogHostFlags.Custom3)
			{
				this.Module.ImprimerEcritureCommand.Execute(this);
			}
			else if (e.Action == DialogHostFlags.Custom4)
			{
				this.Module.ModifierEcritureCommand.Execute(this);
			}
		}

		#region Méthodes privées

		/// <summary>
		/// Permet d'initialiser la saisie sur pièce.
		/// </summary>
		/// <param name="sender">Appelant.</param>
		/// <param name="e">Evénement déclenché.</param>
		private void SaisieSurPieceForm_PrepareParamChanged(Object sender, Lanlavik.Windows.ParamChangeEventArgs e)
		{
            // The module is created only once. A later parameter change does not replace it, and
            // an absent context is an error.
            if (this.Module == null)
            {
				if (e.Param != null)
				{
					ContexteSaisieEcriture contexte = (ContexteSaisieEcriture)e.Param;
					if (contexte.ModeAffichage == ModeAffichageSaisieEcriture.ModificationEcriture)
					{
						// When editing a voucher, the default dialog result becomes the action
						// that saves the change (ActionCustome4, handled in DialogButtonClick).
						this.DefaultResult = DialogHostFlags.Custom4;
					}

					this.InitialiserSaisieSurPieceModule(contexte);
				}
				else
				{
					throw new ArgumentException(String.Format(CultureInfo.CurrentCulture,
						"Le contexte de saisie n'est pas renseigné lors de l'ouverture de la saisie"));
				}
            }
        }

		/// <summary>
		/// Déclenché lors de l'affichage de la form : permet d'initialiser le module et les contrôles.
		/// </summary>
		/// <param name="sender">Appelant.</param>
		/// <param name="e">Evénement déclenché.</param>
		private void SaisieSurPieceForm_ParamChanged(Object sender, Lanlavik.Windows.ParamChangeEventArgs e)
		{
			// In a critical state (module not initialised), no visual initialisation or focus
			// placement is attempted.
			if (!this.Module.IsCriticalState)
			{
				if (this._estNouvelleOuverture)
				{
					// InitialiserApresVisuel runs only on the first ParamChanged after
					// construction.
					this.Module.InitialiserApresVisuel();
				}

				this._estNouvelleOuverture = false;
				ContexteSaisieEcriture cse = (ContexteSaisieEcriture)e.Param;

				if (cse != null && cse.ModeAffichage == ModeAffichageSaisieEcriture.NouvelleSaisie)
				{
					// Positionner le focus sur la première ligne de grille
					ISaisieEcriturePositionnementFocus focus = PositionnementDatagridBuilder.CreerPositionnementEcriture(
						this.Module.CurrentItems.CurrentItem,
						SaisieEcriColonneFocalisableEcriture.EcritureDatePiece);
					// For a new entry, focus goes on the date column of the current voucher only
					// when there is a current item.
					if (focus.Contexte != null)
					{
						this.AppliquerFocus(focus);
					}
				}

				if (!this.Module.ContexteSaisieCourant.MvtIdASelectionner.IsNullOrEmpty() && this.Module.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.ModificationMouvement)
				{
					// With a movement to select, focus goes on its debit column if a debit amount
					// is set, otherwise on credit.
					MouvementUIView mvtConcerne = this.Module.CurrentItems.CurrentItem.ListeMouvement.FirstOrDefault(
						m => m.Id.IsEqual(this.Module.ContexteSaisieCourant.MvtIdASelectionner));

					if (mvtConcerne != null)
					{
						// Positionner le focus sur le mouvement concerné
						SaisieEcriColonneFocalisableMouvement colParDefaut = mvtConcerne.MontantDebit.HasValue
							? SaisieEcriColonneFocalisableMouvement.MouvementDebit
							: SaisieEcriColonneFocalisableMouvement.MouvementCredit;

						ISaisieEcriturePositionnementFocus focus = PositionnementDatagridBuilder.CreerPositionnementMouvement(
							mvtConcerne,
							colParDefaut);

						this.AppliquerFocus(focus);
					}
				}
				
			}
		}

		/// <summary>
		/// Gestionnaire de l'évènement FermerSaisie.
		/// </summary>
		/// <param name="sender">Appelant.</param>
		/// <param name="e">Arguments éventuels de l'évènement.</param>
		private void Module_FermerSaisie(Object sender, EventArgs e)
		{
			// The flag is set after Close. Tab handlers raised during the close itself can still
			// see it as false.
			this.Close();
			this._enCoursFermeture = true;
		}

		/// <summary>
		/// Crée le module de saisie puis (si successif) s'y abonne
		/// </summary>
		/// <param name="contexte">Contexte de la saisie</param>
		private void InitialiserSaisieSurPieceModule(ContexteSaisieEcriture contexte)
		{
			// Appel de la factory qui retourne le module adéquat en fonction du contexte
			SaisieSurPieceModule module = SaisieEcrituresModuleFactory.CreerInstanceModule(contexte) as SaisieSurPieceModule;
			// When the module is not initialised, it is still assigned, so Module is not null; it
			// is flagged critical and no events are subscribed.
			if (module.EstModuleInitialise)
			{
				this.Module = module;
				// Subscribed before BrancherVueModule and Refresh, so requests for focus on the
				// journal lookup raised during initialisation are received.
				this.Module.PositionnerFocusJournalMaitre += this.Module_PositionnerFocusJournalMaitre;

				this.Module.BrancherVueModule(this);

				this.Module.VueModule.ConstruireFormatStateAvantSauvegarde += this.VueModule_ConstruireFormatStateAvantSauvegarde;

				// The default view is captured before any resize, for the dialog size test and for
				// restoring the layout when saving.
				this._formatStateInitial = this.Module.VueModule.DonnerVueParDefaut();
				this.InitialiserVisuel();

				if (this.Module.RafraichirSaisie)
				{
					this.Module.Refresh();
				}

				this.Module.FermerSaisie += this.Module_FermerSaisie;
				
				this.Module.PositionnerFocusEcriture += this.Module_PositionnerFocusEcriture;
				this.Module.PositionnerFocusMouvement += this.Module_PositionnerFocusMouvement;

				this.Module.FocusGrilleCourante += this.Module_FocusGrilleCourante;
			}
			else
			{
				this.Module = module;
				this.Module.IsCriticalState = true;
			}
		}

		/// <summary>
		/// Handler de l'évènement FocusGrilleCourante
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Module_FocusGrilleCourante(object sender, FocusGrilleCouranteEventArgs e)
		{
			// Reports whether this form is current, and which grid holds keyboard focus; both grid
			// fields stay unset when focus is in neither grid.
			e.EstSaisieActive = Lanlavik.Windows.Host.UIManager.Instance.CurrentForm == this;
			if (VisualHelper.EstEnfantDe(Keyboard.FocusedElement as DependencyObject, this.xEcritureControl.xListeEcriture))
			{
				e.GrilleCourante = SaisieEcritureGrille.Ecriture;
				e.EstSurColonneCompte = this.xEcritureControl.xListeEcriture.CurrentColumn == this.xEcritureControl.xEcritureCptContrepartie;
			}
			else if (VisualHelper.EstEnfantDe(Keyboard.FocusedElement as DependencyObject, this.xMouvementControl.xListeMouvement))
			{
				e.GrilleCourante = SaisieEcritureGrille.Mouvement;
				e.EstSurColonneCompte = this.xMouvementControl.xListeMouvement.CurrentColumn == this.xMouvementControl.xMouvementCompteId;
			}
		}

		/// <summary>
		/// Initialisation du visuel
		/// </summary>
		private void InitialiserVisuel()
		{

			// A default GridLength is 1 star, so the row is not hidden here; only the MinHeight
			// differs between the two cases.
			if (this.Module.RecapTVAVisibilite == Visibility.Collapsed)
			{
				// Aucun besoin que le grid soit visible
				this.xGridLigneRecapTVA.Height = new GridLength();
			}
			else
			{
				// Mettre la taille min conseillée
				// Elle existe pour le MinHeight (et pas pour le Height)
				this.xGridLigneRecapTVA.MinHeight = 80;
			}

			if (this.Module.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.ModificationEcriture ||
				this.Module.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.ModificationMouvement ||
				this.Module.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.NouvelleSaisie ||
				this.Module.ContexteSaisieCourant.ModeAffichage == ModeAffichageSaisieEcriture.Dupplication ||
				this.Module.ContexteSaisieCourant.TypeSaisieEcriture == TypeSaisieEcriture.CreationFonds)
			{
				// Harmoniser la forme entre le cas par défaut et le cas création de fonds
				// On empêche les tabs, alors pas besoin d'espace, et on retire le "saisie directe"
				this.xGridLigneEntete.MinHeight = 50;
				// Header row height is its minimum plus 20, that is 70.
				this.xGridLigneEntete.Height = new GridLength(xGridLigneEntete.MinHeight + 20);

				// The header grid holds one voucher: rows cannot be added or deleted there.
				this.xEcritureControl.xListeEcriture.CanUserAddRows = false;
				this.xEcritureControl.xListeEcriture.CanUserDeleteRows = false;
			}

			
			if (UIManager.Instance.IsDialogShowing(this))
			{
				// Hors dépla, on permet le resize
				this.ResizeMode = ResizeMode.CanResizeWithGrip;

				// En cas dépla, on force la taille presque à 100% de l'écran
				if (this._formatStateInitial == null
					|| this._formatStateInitial.FormatStates.Count > 0
					&& this._formatStateInitial.FormatStates[0] is UIFormFormatState
					&& double.IsNaN((this._formatStateInitial.FormatStates[0] as UIFormFormatState).Width))
				{
					this.Height = 400;
					this.Width = 760;
				}
			}

			this.Module.ValoriserDonneesFormatState(this.xExpanderInfosBasPage.Name);
		}

		/// <summary>
		/// Implémente le comportement de la vue à appliquer lorsque la form s'apprête à être sauvegardée.
		/// </summary>
		/// <remarks>Le comportement de la saisie sur pièce est exceptionnel pour le format state dans la mesure où l'on ne
		/// souhaite pas conserver les informations du FormatState dans le cas où il s'agit d'un dépla, autre que "IsMaximized = true".</remarks>
		/// <param name="sender">Objet déclencheur de l'évènement. Ici, la vue du module.</param>
		/// <param name="e">Arguments de l'évènement. Avec l'ancien FormatState, le FormatState courant et le futur FormatState.</param>
		private void VueModule_ConstruireFormatStateAvantSauvegarde(Object sender, ConstruireFormatStateAvantSauvegardeEventArgs e)
		{
			// When not shown as a dialog, the saved window state is reset to the initial one, so
			// only the grid parts of the current layout are kept.
			if (!UIManager.Instance.IsDialogShowing(this) && this._formatStateInitial != null
				&& !this._formatStateInitial.FormatStates.IsNullOrEmpty() && e.MfCourant.FormatStates.Count > 0)
			{
				e.MfCourant.FormatStates[0] = this._formatStateInitial.FormatStates[0];
			}

			e.FormatStateASauvegarder = e.MfCourant;
		}

		/// <summary>
		/// Méthode appelée lorsque le module où le positionnement du focus est nécessaire
		/// </summary>
		/// <param name="sender">Objet déclencheur</param>
		/// <param name="e">Arguments de l'évènement</param>
		private void Module_PositionnerFocusEcriture(object sender, PositionnerFocusEcritureEventArgs e)
		{
			if (e.PositionEcriture != null)
			{
				// Focus is applied at Input priority, after pending layout, so the target row
				// exists in the grid.
				this.Dispatcher.BeginInvoke(new Action(() =>
				{
					this.AppliquerFocus(new PositionnementDatagridFocusEcriture(e.PositionEcriture));
				}), System.Windows.Threading.DispatcherPriority.Input);
			}
		}

		/// <summary>
		/// Méthode appelée lorsque le module où le positionnement du focus est nécessaire
		/// </summary>
		/// <param name="sender">Objet déclencheur</param>
		/// <param name="e">Arguments de l'évènement</param>
		private void Module_PositionnerFocusMouvement(object sender, PositionnerFocusMouvementEventArgs e)
		{
			if (e.PositionMouvement != null)
			{
				this.Dispatcher.BeginInvoke(new Action(() =>
				{
					this.AppliquerFocus(new PositionnementDatagridFocusMouvement(e.PositionMouvement));
				}), System.Windows.Threading.DispatcherPriority.Input);
			}
		}

		/// <summary>
		/// Méthode appelée lorsque le module commande le positionnement du focus sur le journal maitre
		/// </summary>
		/// <param name="sender">Objet déclencheur</param>
		/// <param name="e">Arguments de l'évènement</param>
		private void Module_PositionnerFocusJournalMaitre(object sender, EventArgs e)
		{
			this.Dispatcher.BeginInvoke(new Action(() =>
			{
				UIFocusManager.SetFocus(this.xLookupJournalMaitre);
			}), System.Windows.Threading.DispatcherPriority.Input);

			// The flag is set before the queued focus call runs; GotFocus reads it to choose
			// whether to set the current form at once.
			this._estSaisiePositionneeJournalMaitre = true;
		}

		/// <summary>
		/// Défini le focus dans la zone cible spécifiée
		/// </summary>
		/// <param name="positionnement">Focus à appliquer</param>
		private void AppliquerFocus(ISaisieEcriturePositionnementFocus positionnement)
		{
			if (positionnement != null)
			{
				var grille = this.DonnerGrille(positionnement.DonnerEnumGrille());
				// The grid enum value can only be Ecriture or Mouvement; DonnerGrille throws on
				// any other value.
				UIFocusManager.SetFocusOnCell(grille, positionnement.Contexte, positionnement.DonnerColonne(grille));
			}
		}

		#endregion

        #region Gestions des raccourcis clavier Ps71

        private void xSaisieSurPieceForm_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // F6 inside either grid is left to the grid. Elsewhere it moves focus forward, or
            // backward with Shift, as Tab would.
            if (e.Key == Key.F6)
            {
                if (VisualHelper.EstEnfantDe(Keyboard.FocusedElement as DependencyObject, this.xEcritureControl.xListeEcriture))
                {
                    return;
                }
                if (VisualHelper.EstEnfantDe(Keyboard.FocusedElement as DependencyObject, this.xMouvementControl.xListeMouvement))
                {
                    return;
                }

                FrameworkElement focusedElement = Keyboard.FocusedElement as FrameworkElement;

                if (focusedElement != null)
                {
                    if ((e.KeyboardDevice.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
                    {
                        if (VisualHelper.EstEnfantDe(Keyboard.FocusedElement as DependencyObject, this.xLookupJournalMaitre))
                        {
                            // Shift+F6 from inside the lookup steps back from the lookup as a
                            // whole, not from its inner text box.
                            focusedElement = this.xLookupJournalMaitre;
                        }
                        focusedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                    }
                    else
                    {
                        focusedElement.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                    }
                    e.Handled = true;
                }


            }
            else if (e.Key == Key.F4
                && e.KeyboardDevice.Modifiers == ModifierKeys.Shift
                && VisualHelper.EstEnfantDe(Keyboard.FocusedElement as DependencyObject, this.xLookupJournalMaitre))
            {
                // Shift+F4 in the journal lookup loads a template when allowed, otherwise creates
                // one. The key is consumed even if neither command can run.
                if (this.Module.ChargerModeleEcritureCommand.CanExecute(this))
                {
                    this.Module.ChargerModeleEcritureCommand.Execute(this);
                }
                else if (this.Module.CreerModeleEcritureCommand.CanExecute(this))
                {
                    this.Module.CreerModeleEcritureCommand.Execute(this);
                }
                e.Handled = true;
            }

        }

        #endregion

        private void xListeMouvement_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (Module != null)
            {
                if (e.Key == Key.Back || e.Key == Key.Delete)
                {
                    // Erasing in the activity column is blocked when
                    // ControlerModificationAnalytique returns false.
                    if (this.xMouvementControl.xListeMouvement.CurrentCell.Column == xMouvementControl.xMouvementActivite)
                    {
                        e.Handled = !this.Module.ControlerModificationAnalytique();
                    }
                }
            }
        }

        /// <summary>
        /// Initialisation interne de la uiform proxy de la saisie sur pièce
        /// </summary>
        [UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult result = new BusinessResult();

            // In proxy test mode, the attached document list is not opened when the form gets
            // focus.
            this._testUiFormProxy = true;

            return result;
        }
    }
}
