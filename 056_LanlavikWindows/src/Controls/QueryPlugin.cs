/*
 * Holds the search options that one plugin shares across several controls and hands each control
 * to a type-specific implementation. GetRealPlugin chooses that implementation from the control's
 * runtime type, and AttachControl and DetachControl forward to it. Five of the option properties
 * register the static OptionChanged callback. That callback passes the changed property and its
 * new value to an overridable instance method. The column collection also tracks whether it was
 * filled through SetColumnDescriptions or by other means, and the lookup and query-control
 * implementations read the options and default paths from here.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using Microsoft.Windows.Controls;
using System.Collections.Specialized;

using Lanlavik.Data.Expressions;
using Lanlavik.Data.Query;
using Lanlavik.Windows.Controls.Internal;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Controls
{
	public abstract class QueryPlugin : QueryPluginBase
	{
		#region Dependency properties
		/// <summary>
		/// AllowedOperators, AutoCompletion, DefaultCriteria, DefaultOperator and SearchDelay
		/// register OptionChanged as their change callback. WithErrorMessage, Orientation and
		/// Trigger have none, so later changes to them never reach that method.
		/// </summary>
		public static readonly DependencyProperty AllowedOperatorsProperty =
			DependencyProperty.Register("AllowedOperators", typeof(OperatorType), typeof(QueryPlugin),
				new UIPropertyMetadata((OperatorType)32, OptionChanged));

		public static readonly DependencyProperty AutoCompletionProperty =
			DependencyProperty.Register("AutoCompletion", typeof(bool), typeof(QueryPlugin),
				new UIPropertyMetadata(true, OptionChanged));

		public static readonly DependencyProperty WithErrorMessageProperty = DependencyProperty.Register("WithErrorMessage", typeof(bool), typeof(QueryPlugin), new UIPropertyMetadata(true));

		public static readonly DependencyProperty DefaultCriteriaProperty =
			DependencyProperty.Register("DefaultCriteria", typeof(string), typeof(QueryPlugin),
				new UIPropertyMetadata(null, OptionChanged));

		public static readonly DependencyProperty DefaultOperatorProperty =
			DependencyProperty.Register("DefaultOperator", typeof(OperatorType), typeof(QueryPlugin),
				new UIPropertyMetadata((OperatorType)32, OptionChanged));

		public static readonly DependencyProperty OrientationProperty =
			DependencyProperty.Register("Orientation", typeof(SearchOrientation), typeof(QueryPlugin),
				new UIPropertyMetadata((SearchOrientation)4));

		public static readonly DependencyProperty SearchDelayProperty = DependencyProperty.Register("SearchDelay", typeof(int), typeof(QueryPlugin), new UIPropertyMetadata(800, OptionChanged));

		public static readonly DependencyProperty TriggerProperty = DependencyProperty.Register("Trigger", typeof(QueryTrigger), typeof(QueryPlugin), new UIPropertyMetadata(QueryTrigger.OptionChanged));
		#endregion Dependency Properties

		#region Properties
		public OperatorType AllowedOperators {
			get { return (OperatorType)GetValue(AllowedOperatorsProperty); }
			set { SetValue(AllowedOperatorsProperty, value); }
		}

		public bool AutoCompletion {
			get { return (bool)GetValue(AutoCompletionProperty); }
			set { SetValue(AutoCompletionProperty, value); }
		}

		public bool WithErrorMessage {
			get { return (bool)GetValue(WithErrorMessageProperty); }
			set { SetValue(WithErrorMessageProperty, value); }
		}

		public ObservableCollection<QueryColumnDescription> ColumnDescriptions {
			get { return _columnDescriptions; }
		}

		/// <summary>
		/// The collection is readonly and created with the instance, so the handler hooked in the
		/// constructor stays on the same collection for the plugin's whole lifetime.
		/// </summary>
		private readonly ObservableCollection<QueryColumnDescription> _columnDescriptions = new ObservableCollection<QueryColumnDescription>();

		public string DefaultCriteria {
			get { return (string)GetValue(DefaultCriteriaProperty); }
			set { SetValue(DefaultCriteriaProperty, value); }
		}

		public OperatorType DefaultOperator {
			get { return (OperatorType)GetValue(DefaultOperatorProperty); }
			set { SetValue(DefaultOperatorProperty, value); }
		}

		public SearchOrientation Orientation {
			get { return (SearchOrientation)GetValue(OrientationProperty); }
			set { SetValue(OrientationProperty, value); }
		}

		public int SearchDelay {
			get { return (int)GetValue(SearchDelayProperty); }
			set { SetValue(SearchDelayProperty, value); }
		}

		public QueryTrigger Trigger {
			get { return (QueryTrigger)GetValue(TriggerProperty); }
			set { SetValue(TriggerProperty, value); }
		}
		#endregion Properties

		public QueryPlugin()
		{
			ColumnDescriptions.CollectionChanged += new NotifyCollectionChangedEventHandler(ColumnDescriptions_CollectionChanged);
		}

		#region Get And Set Real Plugin
		protected abstract QueryPluginOnLookup OnLookup { get; }
		protected abstract QueryPluginOnQueryControl OnQueryControl { get; }

		/// <summary>
		/// Any Lookup or subclass gets OnLookup, and any QueryControl or subclass gets
		/// OnQueryControl. Every other control throws NotSupportedException instead of returning
		/// null.
		/// </summary>
		public override Internal.IQueryPlugin GetRealPlugin(UIElement control)
		{
			if (control is Lookup)
				return OnLookup;
			else if (control is QueryControl)
				return OnQueryControl;
			else
				throw new NotSupportedException("control not supported by this plugin");
		}

		protected override void AttachControl(UIElement control)
		{
			// If a subclass returns null from OnLookup or OnQueryControl, attaching is skipped
			// without error.
			IQueryPlugin priv = GetRealPlugin(control);
			if (priv != null)
				priv.AttachControl(control);
		}

		protected override void DetachControl(UIElement control)
		{
			IQueryPlugin priv = GetRealPlugin(control);
			if (priv != null)
				priv.DetachControl(control);
		}

		public override bool CanAttachControl(Type controlType)
		{
			// Accepts the exact types and their subclasses, the same set GetRealPlugin handles
			// with its is checks, so a type approved here will not make GetRealPlugin throw.
			if (controlType == typeof(Lookup) || controlType.IsSubclassOf(typeof(Lookup)) || controlType == typeof(QueryControl) || controlType.IsSubclassOf(typeof(QueryControl)))
				return true;

			return false;
		}
		#endregion Get And Set Real Plugin

		#region Helpers for real plugin
		internal string[] GetDefaultPaths()
		{
			// Returns the paths of columns marked IsDefault, in collection order. With none
			// marked, the array is empty rather than null.
			return ColumnDescriptions.Where(column => column.IsDefault).Select(column => column.Path).ToArray();
		}

		#region Option Changed
		/// <summary>
		/// Dispatches only when the sender is a QueryPlugin; any other sender is ignored.
		/// </summary>
		protected internal static void OptionChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			QueryPlugin plugin = sender as QueryPlugin;
			if (plugin == null) return;
			plugin.OptionChanged(e.Property, e.NewValue);
		}

		/// <summary>
		/// True once columns were added by anything other than SetColumnDescriptions, and false
		/// whenever the collection becomes empty.
		/// </summary>
		private bool _isColumnDescriptionsInitialize = false;
		internal bool IsColumnDescriptionsInitialize {
			get { return _isColumnDescriptionsInitialize; }
			set { _isColumnDescriptionsInitialize = value; }
		}
		private bool _isSettingColumnDescriptionsByCode = false;
		/// <summary>
		/// Replaces the whole collection. The flag stops ColumnDescriptions_CollectionChanged from
		/// counting these additions as an initialization, and the finally block clears it even if
		/// enumerating columns throws. Because Clear runs first and empties the collection,
		/// IsColumnDescriptionsInitialize is false after this call. A null argument leaves the
		/// collection empty.
		/// </summary>
		internal void SetColumnDescriptions(System.Collections.Generic.IEnumerable<QueryColumnDescription> columns)
		{
			try {
				this._isSettingColumnDescriptionsByCode = true;
				this.ColumnDescriptions.Clear();
				if (columns != null)
					foreach (QueryColumnDescription column in columns)
						this.ColumnDescriptions.Add(column);
			} finally {
				this._isSettingColumnDescriptionsByCode = false;
			}
		}
		/// <summary>
		/// Runs on every change, including each Add and the Clear inside SetColumnDescriptions.
		/// Example: adding one column from markup gives Count 1 with the code flag off, so the flag
		/// becomes true; a later Clear gives Count 0 and sets it back to false.
		/// </summary>
		private void ColumnDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (this.ColumnDescriptions.Count > 0) {
				if (!this._isSettingColumnDescriptionsByCode)
					this.IsColumnDescriptionsInitialize = true;
			} else
				this.IsColumnDescriptionsInitialize = false;
		}

		/// <summary>
		/// Empty hook that overrides can fill; it receives the property and its new value once the
		/// static callback has checked the sender.
		/// </summary>
		protected virtual void OptionChanged(DependencyProperty property, object newValue) { }
		#endregion Option Changed

		#region DataGrid Management
		protected virtual void AttachDataGrid(DataGrid grid) { }
		protected virtual void DetachDataGrid(DataGrid grid) { }
		#endregion DataGrid Management
		#endregion Helpers for real Plugin
	}
}
