using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ConsultationExercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Listes;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using Microsoft.Windows.Controls.Primitives;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.UIControls
{
	/// <summary>
	/// TypeSaisieDate est un type de saisie
	/// </summary>
	public enum TypeSaisieDate
	{
		///<summary>
		/// Intervalle : DtDeb et DtFin sont visibles
		///</summary>
		IntervalleDate,
		///<summary>
		/// Juste Date de fin
		///</summary>
		DateFin,
		///<summary>
		/// Juste date de début
		///</summary>
		DateDebut
	}

	/// <summary>
	/// Logique d'interaction pour DateExerciceControl.xaml.
	/// </summary>
	[SuppressMessage("Lanlavik.Contraintes", "DP002Rule:PropertyArgumentNamedCorrectly", Justification = "AfficherSpinButtons : est différent de AfficherSpinButtonsCumulés.")]
	public partial class DateExerciceControl : UIControl
	{
		#region Variables
		/// <summary>
		/// Lookup helper for the fiscal-year list. It is rebuilt on every Loaded, so an instance
		/// never outlives a load/unload cycle of the control.
		/// </summary>
		private LookupHelper _lookupHelperExercice;
		#endregion

		#region DependencyProperty
		/// <summary>
		/// attribut DtDeb
		/// </summary>
		public static readonly DependencyProperty DtDebProperty = DependencyProperty.Register("DtDeb", typeof(DateTime?), typeof(DateExerciceControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		/// <summary>
		/// attribut DtFin
		/// </summary>
		public static readonly DependencyProperty DtFinProperty = DependencyProperty.Register("DtFin", typeof(DateTime?), typeof(DateExerciceControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		/// <summary>
		/// Indique si l'état de modification d'une des 2 dates et en cours (propriété interne neutre)
		/// </summary>
		public static readonly DependencyProperty EtatModificationEnCoursDtDebDtFinProperty = DependencyProperty.Register("EtatModificationEnCoursDtDebDtFin", typeof(bool?), typeof(DateExerciceControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
		/// <summary>
		/// Propriété sur la visibilité de la première date avec intervalle ou non
		/// </summary>
		public static readonly DependencyProperty TypeSaisieDateProperty = DependencyProperty.Register("TypeSaisieDate", typeof(TypeSaisieDate), typeof(DateExerciceControl), new PropertyMetadata(TypeSaisieDate.DateFin, TypeSaisieDateProperty_Changed));
		/// <summary>
		/// Orientation
		/// </summary>
		public static readonly DependencyProperty OrientationProperty = DependencyProperty.Register("Orientation", typeof(System.Windows.Controls.Orientation), typeof(DateExerciceControl), new PropertyMetadata(System.Windows.Controls.Orientation.Horizontal));
		/// <summary>
		/// Affciher les boutons de spin
		/// </summary>
		public static readonly DependencyProperty AfficherSpinButtonsProperty = DependencyProperty.Register("AfficherSpinButtons", typeof(bool), typeof(DateExerciceControl), new PropertyMetadata(false, AfficherSpinButtonsProperty_Changed));
		/// <summary>
		/// Bouttons à afficher sur le controle date
		/// </summary>
		public static readonly DependencyProperty DateButtonKindsProperty = DependencyProperty.Register("DateButtonKinds", typeof(ButtonKinds), typeof(DateExerciceControl), new PropertyMetadata(ButtonKinds.AlwaysClear | ButtonKinds.List));
		/// <summary>
		/// Visibilité de la dtDeb
		/// </summary>
		public static readonly DependencyProperty DtDebVisibiliteProperty = DependencyProperty.Register("DtDebVisibilite",
																				typeof(Visibility),
																				typeof(DateExerciceControl),
																				new PropertyMetadata(Visibility.Collapsed));
		/// <summary>
		/// Visibilité de la dtFin
		/// </summary>
		public static readonly DependencyProperty DtFinVisibiliteProperty = DependencyProperty.Register("DtFinVisibilite",
																			typeof(Visibility),
																			typeof(DateExerciceControl),
																			new PropertyMetadata(Visibility.Visible));
		/// <summary>
		/// Visibilité du border
		/// </summary>
		public static readonly DependencyProperty BorderVisibiliteProperty = DependencyProperty.Register("BorderVisibilite",
																			typeof(Visibility),
																			typeof(DateExerciceControl),
																			new PropertyMetadata(Visibility.Collapsed));
		/// <summary>
		///	Context
		/// </summary>
		public static readonly DependencyProperty ContextProperty = DependencyProperty.Register("Context", typeof(IObjectProvider), typeof(DateExerciceControl), new PropertyMetadata());
		/// <summary>
		///   Identifiant de l'entreprise courante utilisée pour le filtre dans la lookup
		/// </summary>
		public static readonly DependencyProperty FiltreEntrepriseIdProperty = DependencyProperty.Register("FiltreEntrepriseId", typeof(Guid), typeof(DateExerciceControl), new PropertyMetadata(Guid.Empty));
		/// <summary>
		/// Indique l'état par défaut des exercices à charger.<para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public static readonly DependencyProperty FiltreEtatExerciceProperty = DependencyProperty.Register("FiltreEtatExercice", typeof(FiltreEtatExercice?), typeof(DateExerciceControl), new PropertyMetadata());
		/// <summary>
		///	Indique l'état par défaut des exercices Contrat à charger.<para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public static readonly DependencyProperty FiltreEtatExerciceContratProperty = DependencyProperty.Register("FiltreEtatExerciceContrat", typeof(FiltreEtatExercice?), typeof(DateExerciceControl), new PropertyMetadata());
		/// <summary>
		///	Indique l'état par défaut des exercices Emprunt à charger.<para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public static readonly DependencyProperty FiltreEtatExerciceEmpruntProperty = DependencyProperty.Register("FiltreEtatExerciceEmprunt", typeof(FiltreEtatExercice?), typeof(DateExerciceControl), new PropertyMetadata());
		/// <summary>
		///	Indique l'état par défaut des exercices Immo à charger.<para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public static readonly DependencyProperty FiltreEtatExerciceImmoProperty = DependencyProperty.Register("FiltreEtatExerciceImmo", typeof(FiltreEtatExercice?), typeof(DateExerciceControl), new PropertyMetadata());
		/// <summary>
		///	Indique l'état par défaut des exercices Stock à charger.<para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public static readonly DependencyProperty FiltreEtatExerciceStockProperty = DependencyProperty.Register("FiltreEtatExerciceStock", typeof(FiltreEtatExercice?), typeof(DateExerciceControl), new PropertyMetadata());
		#endregion

		#region Évènements
		/// <summary>
		/// Creates the helper from Context when one is set, so the lookup resolves its data through
		/// the same provider as the screen. Without a Context it falls back to the default helper.
		/// It is single selection, which the code reading SelectedKeys.First() relies on.
		/// </summary>
		private void InitialiserLookupHelperExercice()
		{
			if (Context != null)
			{
				_lookupHelperExercice = LookupHelper.CreateHelper(Context);
			}
			else
			{
				_lookupHelperExercice = LookupHelper.CreateHelper();
			}

			_lookupHelperExercice.KindId = "CO.Periodes.ExerciceLookupKind";
			_lookupHelperExercice.IsMultiSelection = false;
		}
		#endregion

		#region DependencyProperty
		/// <summary>
		/// Date de début
		/// </summary>
		public DateTime? DtDeb
		{
			get
			{
				return (DateTime?)GetValue(DtDebProperty);
			}
			set
			{
				SetValue(DtDebProperty, value);
			}
		}

		/// <summary>
		///   Date de fin
		/// </summary>
		public DateTime? DtFin
		{
			get
			{
				return (DateTime?)GetValue(DtFinProperty);
			}
			set
			{
				SetValue(DtFinProperty, value);
			}
		}

		/// <summary>
		/// Etat de modification (interne)
		/// </summary>
		public bool? EtatModificationEnCoursDtDebDtFin
		{
			get
			{
				return (bool?)GetValue(EtatModificationEnCoursDtDebDtFinProperty);
			}
			set
			{
				SetValue(EtatModificationEnCoursDtDebDtFinProperty, value);
			}
		}

		/// <summary>
		/// Visibilité de dtDeb / Intervalle? Checkbox sélectionnée
		/// </summary>
		public TypeSaisieDate TypeSaisieDate
		{
			get
			{
				return (TypeSaisieDate)GetValue(TypeSaisieDateProperty);
			}
			set
			{
				SetValue(TypeSaisieDateProperty, value);
			}
		}

		/// <summary>
		///   Orientation du panneau (Horizontal par défaut)
		/// </summary>
		public System.Windows.Controls.Orientation Orientation
		{
			get { return (System.Windows.Controls.Orientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}

		/// <summary>
		///   Flag d'affichage des spinButtons
		/// </summary>
		public bool AfficherSpinButtons
		{
			get { return (bool)GetValue(AfficherSpinButtonsProperty); }
			set { SetValue(AfficherSpinButtonsProperty, value); }
		}

		/// <summary>
		/// Bouttons à afficher sur le controle date
		/// </summary>
		public ButtonKinds DateButtonKinds
		{
			get { return (ButtonKinds)GetValue(DateButtonKindsProperty); }
			set { SetValue(DateButtonKindsProperty, value); }
		}

		/// <summary>
		/// Visibilité de la date de début
		/// </summary>
		public Visibility DtDebVisibilite
		{
			get
			{
				return (Visibility)GetValue(DtDebVisibiliteProperty);
			}
			set
			{
				SetValue(DtDebVisibiliteProperty, value);
			}
		}

		/// <summary>
		/// Visibilité de la date de fin
		/// </summary>
		public Visibility DtFinVisibilite
		{
			get
			{
				return (Visibility)GetValue(DtFinVisibiliteProperty);
			}
			set
			{
				SetValue(DtFinVisibiliteProperty, value);
			}
		}
		/// <summary>
		/// Visibilité du border
		/// </summary>
		public Visibility BorderVisibilite
		{
			get
			{
				return (Visibility)GetValue(BorderVisibiliteProperty);
			}
			set
			{
				SetValue(BorderVisibiliteProperty, value);
			}
		}

		/// <summary>
		/// Le contexte pour les lookups
		/// </summary>
		public IObjectProvider Context
		{
			get { return (IObjectProvider)GetValue(ContextProperty); }
			set { SetValue(ContextProperty, value); }
		}

		/// <summary>
		///   Identifiant de l'entreprise courante utilisée pour le filtre dans la lookup
		/// </summary>
		public Guid FiltreEntrepriseId
		{
			get { return (Guid)GetValue(FiltreEntrepriseIdProperty); }
			set { SetValue(FiltreEntrepriseIdProperty, value); }
		}

		/// <summary>
		/// Indique l'état par défaut des exercices à charger. <para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public FiltreEtatExercice? FiltreEtatExercice
		{
			get { return (FiltreEtatExercice?)GetValue(FiltreEtatExerciceProperty); }
			set { SetValue(FiltreEtatExerciceProperty, value); }
		}

		/// <summary>
		/// Indique l'état par défaut des exercices Contrat à charger.<para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public FiltreEtatExercice? FiltreEtatExerciceContrat
		{
			get { return (FiltreEtatExercice?)GetValue(FiltreEtatExerciceContratProperty); }
			set { SetValue(FiltreEtatExerciceContratProperty, value); }
		}

		/// <summary>
		/// Indique l'état par défaut des exercices Emprunt à charger. <para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public FiltreEtatExercice? FiltreEtatExerciceEmprunt
		{
			get { return (FiltreEtatExercice?)GetValue(FiltreEtatExerciceEmpruntProperty); }
			set { SetValue(FiltreEtatExerciceEmpruntProperty, value); }
		}

		/// <summary>
		/// Indique l'état par défaut des exercices Immo à charger. <para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public FiltreEtatExercice? FiltreEtatExerciceImmo
		{
			get { return (FiltreEtatExercice?)GetValue(FiltreEtatExerciceImmoProperty); }
			set { SetValue(FiltreEtatExerciceImmoProperty, value); }
		}

		/// <summary>
		/// Indique l'état par défaut des exercices Stock à charger. <para/>
		/// Renvoi tous les états si cette propriété (et les autres) n'est pas renseignée.
		/// </summary>
		public FiltreEtatExercice? FiltreEtatExerciceStock
		{
			get { return (FiltreEtatExercice?)GetValue(FiltreEtatExerciceStockProperty); }
			set { SetValue(FiltreEtatExerciceStockProperty, value); }
		}
		#endregion

		#region Évènements
		/// <summary>
		/// Construteur
		/// </summary>
		public DateExerciceControl()
		{
			InitializeComponent();
			// The data links below bind to this control's own properties by name. They only
			// resolve because the inner panel's DataContext is the control itself, not whatever
			// DataContext the host gives.
			xStackPanel.DataContext = this;
			CreateDataLink(xStackPanelDtDeb, FunctionManager.OverrideVisibilityProperty, "DtDebVisibilite");
			CreateDataLink(xBorderEspace, FunctionManager.OverrideVisibilityProperty, "BorderVisibilite");
			// "Au" is shown only together with the start date, since a lone end date needs no "to"
			// label.
			CreateDataLink(xETBLibAu, FunctionManager.OverrideVisibilityProperty, "DtDebVisibilite");
			CreateDataLink(xStackPanelDtFin, FunctionManager.OverrideVisibilityProperty, "DtFinVisibilite");
			// "Du" follows the end date's visibility, not the start date's. In IntervalleDate both
			// are visible; in DateDebut the start date shows without its "Du" label.
			CreateDataLink(xETBLibDu, FunctionManager.OverrideVisibilityProperty, "DtFinVisibilite");
			CreateDataLink(xStackPanel, System.Windows.Controls.StackPanel.OrientationProperty, "Orientation");
			CreateDataLink(xDtDeb, ExtendedDatePicker.ButtonKindsProperty, "DateButtonKinds");
			CreateDataLink(xDtFin, ExtendedDatePicker.ButtonKindsProperty, "DateButtonKinds");
			// SelectedDate is linked to DtDeb/DtFin, which bind two-way by default. Typing in a
			// picker therefore flows out to the host's bound source.
			CreateDataLink(xDtDeb, DatePicker.SelectedDateProperty, "DtDeb");
			CreateDataLink(xDtFin, DatePicker.SelectedDateProperty, "DtFin");
			Loaded += DateExerciceControl_Loaded;
			Unloaded += DateExerciceControl_Unloaded;
		}

		/// <summary>
		/// Chargement
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">parametres</param>
		private void DateExerciceControl_Loaded(object sender, RoutedEventArgs e)
		{
			InitialiserLookupHelperExercice();
			if (_lookupHelperExercice != null)
			{
				// Subscribes to the lookup's Initialize event so the list is filtered by the
				// current company and state filters each time it opens. The handler must be
				// removed in Unloaded with the same helper instance, since LookupEvents is keyed
				// by helper.
				UILookupModuleBase<ExerciceLookupModule, Exercice, ExerciceView, Guid, FiltreExercice, EntityViewBase<FiltreExercice>>.LookupEvents[_lookupHelperExercice].Initialize += DateExerciceControl_Initialize;
			}

			// Puts focus on the start date even when TypeSaisieDate collapses its panel.
			xDtDeb.Focus();
		}

		/// <summary>
		/// Libération
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">params</param>
		private void DateExerciceControl_Unloaded(object sender, RoutedEventArgs e)
		{
			// Loaded replaces the helper each time, so a control loaded again subscribes a new
			// helper. Only the latest one is unsubscribed here.
			if (_lookupHelperExercice != null)
			{
				UILookupModuleBase<ExerciceLookupModule, Exercice, ExerciceView, Guid, FiltreExercice, EntityViewBase<FiltreExercice>>.LookupEvents[_lookupHelperExercice].Initialize -= DateExerciceControl_Initialize;
			}
		}

		/// <summary>
		/// Clic sur le bouton de liste sur le controle date
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">parametres</param>
		private void xDt_ListButtonClick(object sender, RoutedEventArgs e)
		{
			// The ListButtonClick sender is taken as a DatePickerTextBox; any other sender type
			// makes the click do nothing.
			var xDatePicker = sender as DatePickerTextBox;
			if (xDatePicker != null)
			{
				OuvertureListeExercice(xDatePicker.Text);

			}
		}

		/// <summary>
		/// Ouvre la liste des exercices
		/// </summary>
		private void xDt_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			// F4 alone opens the list. Alt+F4 and Ctrl+F4 are left to the window so closing still
			// works. The event is marked handled only when the list was actually opened.
			if (e.Key == Key.F4 && (e.KeyboardDevice.Modifiers & (ModifierKeys.Alt | ModifierKeys.Control)) == 0)
			{
				var xDatePicker = sender as ExtendedDatePicker;
				if (xDatePicker != null)
				{
					OuvertureListeExercice(xDatePicker.Text);
					e.Handled = true;
				}
			}
		}
		#endregion

		#region Méthodes
		/// <summary>
		///   Sélection d'un exercice dans la liste
		/// </summary>
		/// <param name="dateParam">date saisie</param>
		private void OuvertureListeExercice(string dateParam)
		{
			var reponseLecture = new BusinessResult<Exercice>();
			DateTime date;

			// Text is parsed only in the exact dd/MM/yyyy form, culture independent. Empty text or
			// other formats skip preselection, and the list still opens with no year preselected.
			if (DateTime.TryParseExact(dateParam,
								"dd/MM/yyyy",
								CultureInfo.InvariantCulture,
								DateTimeStyles.None,
								out date))
			{
				var filtre = new FiltreExercice
				{
					DossierId = FiltreEntrepriseId,
					EtatExercice = FiltreEtatExercice,
					EtatExerciceContrat = FiltreEtatExerciceContrat,
					EtatExerciceEmprunt = FiltreEtatExerciceEmprunt,
					EtatExerciceImmo = FiltreEtatExerciceImmo,
					EtatExerciceStock = FiltreEtatExerciceStock
				};
				// Dates outside the SQL date range are not sent to the query. They get the same
				// handling as unparseable text.
				if (DateHelper.SqlDateTimeValidate(date))
				{
					reponseLecture = ExerciceDataProvider.ChargerExerciceParDate(filtre, date);
					var list = new System.Collections.Generic.List<Guid>();
					// The year containing the typed date is preselected only when the read
					// succeeded and returned a non-empty id. Otherwise SelectedKeys keeps whatever
					// it held from a previous opening.
					if (reponseLecture.IsSuccess && reponseLecture.Value != null && !GuidHelper.IsNullOrEmpty(reponseLecture.Value.Id))
					{
						list.Add(reponseLecture.Value.Id);
						_lookupHelperExercice.SelectedKeys = list;
					}
				}
			}

			// The dialog opens whatever the parse result was. Cancelling, or validating with
			// nothing selected, leaves both dates untouched.
			if (_lookupHelperExercice.ShowDialog() == DialogResult.OK && _lookupHelperExercice.SelectedKeys.Count > 0)
			{
				// SelectedKeys is cast to List<Guid>, so this path assumes the helper hands back
				// that concrete type.
				Guid id = ((System.Collections.Generic.List<Guid>)_lookupHelperExercice.SelectedKeys).First();
				// The chosen year is reloaded by id rather than taken from the list row, so the
				// dates come from a fresh read. A failed read changes nothing.
				reponseLecture = ExerciceDataProvider.ChargerExercice(FiltreEntrepriseId, id);
				if (reponseLecture.IsSuccess && reponseLecture.Value != null)
				{
					// Puts any host binding into edit state before the dates are overwritten, so
					// the change is recorded as an edit of the bound item.
					BindingExpression bindingExpression = BindingOperations.GetBindingExpression(this, DtDebProperty);
					if (bindingExpression != null)
					{
						BindingHelper.EditOnBindingExpression(new[] { bindingExpression });
					}
					bindingExpression = BindingOperations.GetBindingExpression(this, DtFinProperty);
					if (bindingExpression != null)
					{
						BindingHelper.EditOnBindingExpression(new[] { bindingExpression });
					}
					// The flag is raised only when both the start and the end day differ from the
					// selected year. A missing date counts as DateTime's default value here.
					// Changing a single bound changes it while the flag is off.
					if (!DateHelper.IsEqualTo(DtDeb.GetValueOrDefault(), reponseLecture.Value.DtDeb, DateComparisonType.DateOnly)
						&& !DateHelper.IsEqualTo(DtFin.GetValueOrDefault(), reponseLecture.Value.DtFin, DateComparisonType.DateOnly))
					{
						EtatModificationEnCoursDtDebDtFin = true;
					}
					// The flag is cleared in finally, so an exception while setting DtDeb cannot
					// leave it stuck true. It is cleared before DtFin changes, so the flag covers
					// the DtDeb assignment only.
					try
					{
						// Setting null first makes a change notification fire even when the new
						// date equals the current one. Bound sources and dependents then always
						// see the reselection.
						DtDeb = null;
						DtDeb = reponseLecture.Value.DtDeb;
					}
					finally
					{
						if (EtatModificationEnCoursDtDebDtFin == true)
						{
							EtatModificationEnCoursDtDebDtFin = false;
						}
					}
					DtFin = null;
					DtFin = reponseLecture.Value.DtFin;
				}
			}
		}

		private void DateExerciceControl_Initialize(object sender, InitializeLookupModuleEventArgs<FiltreExercice> e)
		{
			// Runs each time the lookup initialises. It copies the current filter values so that
			// the list and the preselection query in OuvertureListeExercice use the same criteria.
			e.Params.DossierId = FiltreEntrepriseId;
			e.Params.EtatExercice = FiltreEtatExercice;
			e.Params.EtatExerciceContrat = FiltreEtatExerciceContrat;
			e.Params.EtatExerciceEmprunt = FiltreEtatExerciceEmprunt;
			e.Params.EtatExerciceImmo = FiltreEtatExerciceImmo;
			e.Params.EtatExerciceStock = FiltreEtatExerciceStock;
		}

		#endregion

		#region Évenements sur dependance property
		/// <summary>
		/// Evènements sur DependencyProperty TypeSaisieDateProperty
		/// </summary>
		/// <param name="d">UIElement</param>
		/// <param name="e">Propriété et la valeur</param>
		private static void TypeSaisieDateProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var ctrl = d as DateExerciceControl;
			// Any value other than IntervalleDate or DateFin, including DateDebut, falls to the
			// start-date-only branch. The spacer border is shown only in interval mode.
			var typeSaisieDate = e.NewValue as TypeSaisieDate?;
			if (typeSaisieDate == TypeSaisieDate.IntervalleDate)
			{
				// The registered defaults (start collapsed, end visible, border collapsed) match
				// DateFin. This callback therefore only has to run when the type changes from that
				// default.
				ctrl.DtDebVisibilite = Visibility.Visible;
				ctrl.DtFinVisibilite = Visibility.Visible;
				ctrl.BorderVisibilite = Visibility.Visible;
			}
			else if (typeSaisieDate == TypeSaisieDate.DateFin)
			{
				ctrl.DtDebVisibilite = Visibility.Collapsed;
				ctrl.DtFinVisibilite = Visibility.Visible;
				ctrl.BorderVisibilite = Visibility.Collapsed;
			}
			else
			{
				ctrl.DtDebVisibilite = Visibility.Visible;
				ctrl.DtFinVisibilite = Visibility.Collapsed;
				ctrl.BorderVisibilite = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Evènements sur DependencyProperty AfficherSpinButtonsProperty
		/// </summary>
		/// <param name="d">UIElement</param>
		/// <param name="e">Propriété et la valeur</param>
		private static void AfficherSpinButtonsProperty_Changed(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			var ctrl = d as DateExerciceControl;
			// Rewrites DateButtonKinds as a whole. Any custom kinds set directly on
			// DateButtonKinds are lost whenever this flag changes.
			if ((bool)e.NewValue == true)
			{
				ctrl.DateButtonKinds = ButtonKinds.AlwaysClear | ButtonKinds.List | ButtonKinds.SpinButtons;
			}
			else
			{
				ctrl.DateButtonKinds = ButtonKinds.AlwaysClear | ButtonKinds.List;
			}
		}

		/// <summary>
		/// Obtient l'objet <see cref="ExerciceDataProvider"/>
		/// </summary>
		/// <returns>Instance de l'objet.</returns>
		private ExerciceDataProvider ExerciceDataProvider
		{
			get
			{
				// Resolved from Context on every access. Context must be set before the list is
				// opened, since there is no fallback as in InitialiserLookupHelperExercice.
				return Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);
			}
		}
		#endregion
	}
}
