/*
 * Searches the rows of an attached DataGrid, or a list found in the DataContext, and acts as the
 * search resolver for its own SearchPlugin. The static constructor overrides inherited metadata so
 * that auto-completion, the trigger and the search-button visibility all follow
 * WithIncrementalSearch through coercion. The plugin is created lazily with its operator, trigger,
 * orientation and auto-completion bound to this control, and it is attached on the first Loaded
 * event. Search column descriptions are rebuilt from the grid's visible columns when the grid is
 * first set, when its column collection changes, or when an extended column's visibility changes.
 * A search fills functions into the parameters and then hands the items to QueryHelper.Search.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Collections.Specialized;
using System.Windows.Input;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Data.Query;
using Microsoft.Windows.Controls;
using Lanlavik.Data.Query.Internal;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Expressions;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Classe permettant de réaliser une recherche
	/// </summary>
	public class SearchControl : QueryControl, ISearchResolver
	{
		#region Constructeur
		static SearchControl()
		{
			//On associe la classe QueryControl à un style fourni dans les ressources
			System.Type ctrlType = typeof(SearchControl);
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(ctrlType,
				new FrameworkPropertyMetadata(ctrlType));

			// AttachedDataGrid_Changed builds the column descriptions and wires the column events
			// whenever a grid is assigned.
			AttachedDataGridProperty.OverrideMetadata(ctrlType, new UIPropertyMetadata(null, AttachedDataGrid_Changed));
			// The default is false, but the coercion callback ignores the value that is set, so
			// the effective value tracks WithIncrementalSearch.
			AutoCompletionProperty.OverrideMetadata(ctrlType, new UIPropertyMetadata(false, null, AutoCompletionPropertyCoerce));
			// ButtonClicked is only the base default: when incremental search is on, the coercion
			// replaces it with OptionChanged.
			TriggerProperty.OverrideMetadata(ctrlType, new UIPropertyMetadata(QueryTrigger.ButtonClicked, null, TriggerPropertyCoerce));
			ExecuteNoActionOnNotFoundProperty.OverrideMetadata(ctrlType, new UIPropertyMetadata(true));
			OperatorProperty.OverrideMetadata(ctrlType, new UIPropertyMetadata(OperatorType.StartWith));
		}
		//Indique si chaque changement de caractère dans la barre de recherche
		//doit provoquer une recherche
		private static object AutoCompletionPropertyCoerce(DependencyObject component, object baseValue)
		{
			// baseValue is discarded, so AutoCompletion can only equal WithIncrementalSearch after
			// each coercion.
			SearchControl ctrl = (SearchControl)component;
			bool completionValue = ctrl.WithIncrementalSearch;
			return completionValue;
		}

		private static object TriggerPropertyCoerce(DependencyObject component, object baseValue)
		{
			SearchControl ctrl = (SearchControl)component;
			QueryTrigger triggerValue = (QueryTrigger)baseValue;

			//Le deuxième test sert à ne pas biaiser l'exécution de la commande lorsqu'on active / désactive la recherche au fur et à mesure
			if (ctrl.WithIncrementalSearch && triggerValue != QueryTrigger.OptionChanged)
			{
				triggerValue = QueryTrigger.OptionChanged;
			}
			return triggerValue;
		}

		public SearchControl()
		{
			// Pressing Enter in the control runs the execute command, so a search can still be
			// started when the buttons are hidden.
			this.InputBindings.Add(new KeyBinding(QueryManager.ExecuteCommand, new KeyGesture(Key.Enter)));
			// Attaching the plugin waits for Loaded; the handler unsubscribes itself, so later
			// Loaded events do not attach the plugin again.
			Loaded += new RoutedEventHandler(SearchControl_Loaded);
		}

		#region DisplayMessageWhenEndSearchReached

		/// <summary>
		/// When true, each Search call shows a message on reaching the end and cancels the restart
		/// from the beginning.
		/// </summary>
		public static readonly DependencyProperty DisplayMessageWhenEndSearchReachedProperty = DependencyProperty.Register("DisplayMessageWhenEndSearchReached",
			typeof(bool), typeof(SearchControl), new UIPropertyMetadata(false));

		public bool DisplayMessageWhenEndSearchReached
		{
			get { return (bool)GetValue(DisplayMessageWhenEndSearchReachedProperty); }
			set { SetValue(DisplayMessageWhenEndSearchReachedProperty, value); }
		}
		#endregion

		#region SearchPlugin, ColumnDescriptions

		private SearchPlugin _searchPlugin;

		/// <summary>
		/// plugin de recherche du SearchControl
		/// </summary>
		private SearchPlugin SearchPlugin
		{
			get
			{
				// Created on first use. The ColumnDescriptions getter also goes through here, so
				// reading the columns, for example in AttachedDataGrid_Changed, creates the
				// plugin.
				if (_searchPlugin == null)
				{
					InitSearchPlugin();
				}
				return _searchPlugin;
			}
		}

		private void InitSearchPlugin()
		{
			_searchPlugin = new SearchPlugin();
			// With the resolver set to this control, the plugin's searches end in
			// ISearchResolver.Search below.
			_searchPlugin.Resolver = this;
			// Each binding uses this control as its source, so the plugin's operator, trigger,
			// orientation and auto-completion follow the control's properties of the same names.
			_searchPlugin.SetBinding(QueryPlugin.DefaultOperatorProperty,
				new System.Windows.Data.Binding(OperatorProperty.Name) { Source = this });
			_searchPlugin.SetBinding(QueryPlugin.TriggerProperty,
				new System.Windows.Data.Binding(TriggerProperty.Name) { Source = this });
			_searchPlugin.SetBinding(QueryPlugin.OrientationProperty,
				new System.Windows.Data.Binding(OrientationProperty.Name) { Source = this });
			_searchPlugin.SetBinding(QueryPlugin.AutoCompletionProperty,
				new System.Windows.Data.Binding(AutoCompletionProperty.Name) { Source = this });
		}
		#endregion

		#region SearchOperator

		/// <summary>
		/// The default is read from OperatorProperty's registered metadata. Field initializers run
		/// before the static constructor body, so the StartWith override has not been applied yet
		/// when this is read.
		/// </summary>
		public static readonly DependencyProperty SearchOperatorProperty =
			DependencyProperty.Register("SearchOperator", typeof(OperatorType), typeof(SearchControl),
			new UIPropertyMetadata((OperatorType)OperatorProperty.DefaultMetadata.DefaultValue, SearchOperatorChanged));

		public OperatorType SearchOperator
		{
			get { return (OperatorType)GetValue(SearchOperatorProperty); }
			set { SetValue(SearchOperatorProperty, value); }
		}

		/// <summary>
		/// This runs only on an actual change, so if SearchOperator is never set, Operator keeps
		/// its own overridden default.
		/// </summary>
		private static void SearchOperatorChanged(DependencyObject component, DependencyPropertyChangedEventArgs e)
		{
			SearchControl ctrl = (SearchControl)component;
			ctrl.Operator = ctrl.SearchOperator;
		}
		#endregion

		#region ColumnDescriptions

		/// <summary>
		/// colonnes de recherche du SearchControl
		/// </summary>
		public ObservableCollection<QueryColumnDescription> ColumnDescriptions
		{
			get { return SearchPlugin.ColumnDescriptions; }
		}
		#endregion

		#region Orientation
		public static readonly DependencyProperty OrientationProperty =
			DependencyProperty.Register("Orientation", typeof(SearchOrientation), typeof(SearchControl),
			new UIPropertyMetadata(SearchOrientation.StartAtBeginning));

		public SearchOrientation Orientation
		{
			get { return (SearchOrientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}

		/// <summary>
		/// A non-null orientation from the base class takes precedence; only null falls back to
		/// deducing it from the parameter.
		/// </summary>
		protected override SearchOrientation? DefineOrientation(object parameter)
		{
			SearchOrientation? orientation = base.DefineOrientation(parameter);
			if (orientation == null)
			{
				orientation = DeductOrientation(parameter);
			}

			return orientation;
		}

		private SearchOrientation DeductOrientation(object parameter)
		{
			SearchOrientation orientation = Orientation;
			// Navigation other than forward runs against the configured orientation, so it is reversed; for
			// example, StartAtBeginning becomes ContinueToEnd. Any other parameter keeps the
			// configured orientation.
			if (parameter is NavigationRelativeToSearchOrientation && (NavigationRelativeToSearchOrientation)parameter != NavigationRelativeToSearchOrientation.Forward)
			{
				orientation = ReverseOrientation(Orientation);
			}
			return orientation;
		}

		/// <summary>
		/// Swaps each pair, StartAtBeginning with ContinueToEnd and Ascending with Descending; a
		/// value that no case matches is returned as is.
		/// </summary>
		private static SearchOrientation ReverseOrientation(SearchOrientation orientation)
		{
			SearchOrientation result = orientation;
			switch (orientation)
			{
				#region SearchOrientation.ContinueToEnd
				case SearchOrientation.ContinueToEnd:
					result = SearchOrientation.StartAtBeginning;
					break;
				#endregion
				#region SearchOrientation.StartAtBeginning
				case SearchOrientation.StartAtBeginning:
					result = SearchOrientation.ContinueToEnd;
					break;
				#endregion
				#region SearchOrientation.Descending
				case SearchOrientation.Descending:
					result = SearchOrientation.Ascending;
					break;
				#endregion
				#region SearchOrientation.Ascending
				case SearchOrientation.Ascending:
					result = SearchOrientation.Descending;
					break;
				#endregion
				#region SearchOrientation.Loop
				// Loop has no opposite; the result stays Loop.
				case SearchOrientation.Loop:
					//Rien à faire
					break;
				#endregion
			}
			return result;
		}
		#endregion

		#region IncrementalSearch
		public static readonly DependencyProperty WithIncrementalSearchProperty =
			DependencyProperty.Register("WithIncrementalSearch", typeof(bool), typeof(SearchControl),
			new UIPropertyMetadata(true, WithIncrementalSearch_Changed));

		public bool WithIncrementalSearch
		{
			get { return (bool)GetValue(WithIncrementalSearchProperty); }
			set { SetValue(WithIncrementalSearchProperty, value); }
		}

		/// <summary>
		/// Coerces three properties so that each one re-reads the new WithIncrementalSearch value;
		/// without this they would keep values computed from the old setting.
		/// </summary>
		private static void WithIncrementalSearch_Changed(DependencyObject element, DependencyPropertyChangedEventArgs e)
		{
			SearchControl ctrl = (SearchControl)element;

			//Il faut que l'AutoCompletion se déclenche sur un événement
			ctrl.CoerceValue(TriggerProperty);

			//Il faut que le bouton de validation cesse d'être visible
			ctrl.CoerceValue(SearchButtonsVisibilityInternalProperty);

			ctrl.CoerceValue(AutoCompletionProperty);
		}

		/// <summary>
		/// Visibility of the search buttons, used internally. It defaults to Collapsed and is
		/// coerced to Visible when incremental search is off.
		/// </summary>
		internal static readonly DependencyProperty SearchButtonsVisibilityInternalProperty =
			DependencyProperty.Register("SearchButtonsVisibilityInternal", typeof(Visibility), typeof(SearchControl),
			new UIPropertyMetadata(Visibility.Collapsed, null, SearchButtonsVisibilityInternalCoerce));

		private Visibility SearchButtonsVisibilityInternal
		{
			get { return (Visibility)GetValue(SearchButtonsVisibilityInternalProperty); }
			set { SetValue(SearchButtonsVisibilityInternalProperty, value); }
		}

		/// <summary>
		/// Example: with WithIncrementalSearch false, Collapsed becomes Visible; with it true, the
		/// base value is kept.
		/// </summary>
		private static object SearchButtonsVisibilityInternalCoerce(DependencyObject component, object baseValue)
		{
			SearchControl ctrl = (SearchControl)component;
			Visibility coerce = (Visibility)baseValue;
			if (!ctrl.WithIncrementalSearch)
			{
				coerce = Visibility.Visible;
			}
			return coerce;
		}
		#endregion

		#region MaxLength

		public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register(
			  "MaxLength", typeof(int), typeof(SearchControl), new PropertyMetadata(default(int)));

		public int MaxLength
		{
			get { return (int)GetValue(MaxLengthProperty); }
			set { SetValue(MaxLengthProperty, value); }
		}
		#endregion

		#region DataSourcePropertyName

		/// <summary>
		/// Nom de la propriété du contexte de données qui porte la liste sur laquelle porte la
		/// recherche ; à défaut, la recherche porte sur les lignes de la grille attachée.
		/// </summary>
		public static readonly DependencyProperty DataSourcePropertyNameProperty = DependencyProperty.Register(
			  "DataSourcePropertyName", typeof(string), typeof(SearchControl), new PropertyMetadata(null));

		public string DataSourcePropertyName
		{
			get { return (string)GetValue(DataSourcePropertyNameProperty); }
			set { SetValue(DataSourcePropertyNameProperty, value); }
		}
		#endregion

		#region DisableInternalMargin

		/// <summary>
		/// Modifier cette propriété afin de Ne pas appliquer un margin Left: 10 à l'intérieur de 
		/// la boîte de texte à l'intérieur du searchControl
		/// </summary>
		public static readonly DependencyProperty DisableInternalMarginProperty = DependencyProperty.Register(
			  "DisableInternalMargin", typeof(bool), typeof(SearchControl), new PropertyMetadata(false));

		public bool DisableInternalMargin
		{
			get { return (bool)GetValue(DisableInternalMarginProperty); }
			set { SetValue(DisableInternalMarginProperty, value); }
		}
		#endregion
		#endregion

		#region Méthodes

		#region Déclenchement/Résolution Query
		/// <summary>
		/// Rebuilds the list from scratch: clears every existing description, including declared
		/// ones, then adds one per column whose Visibility is Visible. Hidden and Collapsed columns
		/// are left out, and with no grid the list ends up empty.
		/// </summary>
		private void DefineColumnsToSearch()
		{
			if (ColumnDescriptions.Any())
			{
				ColumnDescriptions.Clear();
			}

			if (AttachedDataGrid != null)
			{
				foreach (DataGridColumn c in AttachedDataGrid.Columns)
				{
					if (c.Visibility == Visibility.Visible)
					{
						ColumnDescriptions.Add(new QueryColumnDescription(c));
					}
				}
			}
		}

		/// <summary>
		/// The plugin calls through this interface; the call is forwarded to the protected method.
		/// </summary>
		object ISearchResolver.Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
		{
			return Search(param, options, out autocompletion);
		}

		/// <summary>
		/// Returns null with an empty autocompletion when there are no criteria or the grid holds
		/// no real item.
		/// </summary>
		protected object Search(QuerySearchParams param, QuerySearchOptions options, out string autocompletion)
		{
			object result = null;
			autocompletion = string.Empty;
			if (param.Criteria != null && DataGridHasItems())
			{
				if (DisplayMessageWhenEndSearchReached)
				{
					// The handler is subscribed only for this call and removed in the finally
					// block, so it stays off once the search ends, even if the search throws.
					QueryHelper.PreviewRestartSearchFromBeginning += QueryHelper_PreviewRestartSearchFromBeginning;
				}

				try
				{
					//calcul en fonction des options de la recherche
					SearchControlFunctionFiller passeFonction = new SearchControlFunctionFiller(this);

					// The filler derives the functions from this control's options and returns the
					// parameters to use in place of the originals.
					param = passeFonction.SetFunctionInParam(param);
					// options.WithAutoCompletion decides whether QueryHelper is asked to produce
					// auto-completion text.
					result = QueryHelper.Search(ElementsRecherches(), param, options.WithAutoCompletion, out autocompletion);
				}
				finally
				{
					if (DisplayMessageWhenEndSearchReached)
					{
						QueryHelper.PreviewRestartSearchFromBeginning -= QueryHelper_PreviewRestartSearchFromBeginning;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Éléments parcourus : la liste nommée par DataSourcePropertyName, dans l'ordre de la grille
		/// quand celle-ci la présente (sinon dans l'ordre de sa vue par défaut) ; à défaut les lignes
		/// de la grille attachée.
		/// </summary>
		private System.Collections.IEnumerable ElementsRecherches()
		{
			// An attached grid is required: Search calls this only after DataGridHasItems has read
			// AttachedDataGrid.Items.
			if (!string.IsNullOrEmpty(DataSourcePropertyName))
			{
				System.Collections.IEnumerable liste = Lanlavik.Reflection.PropertyUtils.GetSourceValue(DataContext, DataSourcePropertyName) as System.Collections.IEnumerable;
				// If the named list is the grid's own ItemsSource, the grid's Items are used
				// instead, so the search follows the grid's current order. A separate list is
				// searched through its default view.
				if (liste != null && !ReferenceEquals(AttachedDataGrid.ItemsSource, liste))
				{
					return System.Windows.Data.CollectionViewSource.GetDefaultView(liste);
				}
			}
			return AttachedDataGrid.Items;
		}

		private bool DataGridHasItems()
		{
			// Only the first item is checked. A grid whose first row is a NamedObject item, such
			// as WPF's new-item placeholder, counts as empty. A placeholder that sits after real
			// rows does not.
			if (AttachedDataGrid.Items.Count > 0)
			{
				if (!AttachedDataGrid.Items[0].GetType().Name.Equals("NamedObject"))
				{
					return true;
				}
			}
			return false;
		}
		#endregion

		#region Execution méthodes Commandes  (Get/Set)

		protected override void ExecuteRequestCanExecute(object sender, CanExecuteRoutedEventArgs e)
		{
			// An empty or null criterion disables the command; the base check is consulted only
			// when there is text.
			e.CanExecute = !string.IsNullOrEmpty(Criteria);
			if (e.CanExecute)
			{
				base.ExecuteRequestCanExecute(sender, e);
			}
		}

		internal override bool CanExecuteRequestTrigger(QueryTrigger? trigger)
		{
			bool canExecuteTrigger = base.CanExecuteRequestTrigger(trigger);

			//test pour prendre en compte la valeur par défaut qui dépend de la valeur de SearchButtonsVisibility
			if (!canExecuteTrigger && trigger == null)
			{
				// When no trigger is given and the base refuses, execution is still allowed in
				// incremental mode, where Trigger has been coerced to OptionChanged.
				canExecuteTrigger = Trigger == QueryTrigger.OptionChanged;
			}
			return canExecuteTrigger;
		}

		#endregion

		#endregion

		#region Evénements
		void SearchControl_Loaded(object sender, RoutedEventArgs e)
		{
			Loaded -= SearchControl_Loaded;

			AttachPlugin(SearchPlugin);
		}

		void QueryHelper_PreviewRestartSearchFromBeginning(object sender, CancelWeakEventArgs e)
		{
			// Shows the localized end-of-search message; setting Cancel stops the search from
			// wrapping back to the beginning.
			DialogBox.ShowMessage(ApplicationResources.Instance.GetString("Controls.SearchControlEndSearchReached"), MessageBoxButton.OK);
			e.Cancel = true;
		}

		private static void AttachedDataGrid_Changed(object sender, DependencyPropertyChangedEventArgs e)
		{
			SearchControl ctrl = (SearchControl)sender;
			DataGrid oldDataGrid = (DataGrid)e.OldValue;
			DataGrid newDataGrid = (DataGrid)e.NewValue;

			// This branch runs only when no descriptions exist yet. The list is built from the new
			// grid, which is already the AttachedDataGrid value, and the column events are moved
			// from the old grid to the new one.
			if (ctrl.ColumnDescriptions.IsEmpty())
			{
				//Initialisation des colonnes avec le DataGrid
				ctrl.DefineColumnsToSearch();

				if (oldDataGrid != null)
				{
					// Only columns implementing IInternalExtendedDataGridColumn raise
					// VisibilityChanged, so other columns are skipped when unsubscribing and
					// subscribing.
					oldDataGrid.Columns.CollectionChanged -= ctrl.DataGrid_Columns_CollectionChanged;
					foreach (DataGridColumn c in oldDataGrid.Columns)
					{
						IInternalExtendedDataGridColumn c2 = c as IInternalExtendedDataGridColumn;
						if (c2 != null)
						{
							c2.VisibilityChanged -= ctrl.Column_VisibilityChanged;
						}
					}
				}

				if (newDataGrid != null)
				{
					newDataGrid.Columns.CollectionChanged += ctrl.DataGrid_Columns_CollectionChanged;
					foreach (DataGridColumn c in newDataGrid.Columns)
					{
						IInternalExtendedDataGridColumn c2 = c as IInternalExtendedDataGridColumn;
						if (c2 != null)
						{
							c2.VisibilityChanged += ctrl.Column_VisibilityChanged;
						}
					}
				}
			}
			else if (newDataGrid != null)
			{
				//Tentative d'associe ColumnDescription à des DataGridColumn (si la propriété Column n'est pas déjà définie)
				foreach (QueryColumnDescription d in ctrl.ColumnDescriptions)
				{
					// Descriptions that already exist, whether declared or built from an earlier
					// grid, are not rebuilt here and no events are wired. Only descriptions
					// without a Column are matched against the new grid's columns.
					if (d.Column == null)
					{
						QueryColumnDescriptionHelper.TryToFindColumn(newDataGrid, d);
					}
				}
			}
		}

		private void Column_VisibilityChanged(object sender, ColumnVisibilityChangedEventArgs e)
		{
			// Any visibility change rebuilds the whole list, so a column that becomes hidden drops
			// out of the search.
			DefineColumnsToSearch();
		}

		void DataGrid_Columns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// Removed columns are unsubscribed and added ones subscribed before the rebuild, so
			// later visibility changes on the new columns also trigger a rebuild.
			if (e.OldItems != null)
			{
				foreach (object o in e.OldItems)
				{
					IInternalExtendedDataGridColumn c2 = o as IInternalExtendedDataGridColumn;
					if (c2 != null)
					{
						c2.VisibilityChanged -= Column_VisibilityChanged;
					}
				}
			}

			if (e.NewItems != null)
			{
				foreach (object o in e.NewItems)
				{
					IInternalExtendedDataGridColumn c2 = o as IInternalExtendedDataGridColumn;
					if (c2 != null)
					{
						c2.VisibilityChanged += Column_VisibilityChanged;
					}
				}
			}
			DefineColumnsToSearch();
		}
		#endregion
	}
}
