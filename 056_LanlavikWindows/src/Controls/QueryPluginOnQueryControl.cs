/*
 * Connects a QueryPlugin's shared options to every QueryControl attached to it. AttachControl
 * records the control, subscribes to its query and grid-change events, copies the owner's options
 * onto it and refreshes the columns it may choose. OptionChanged later pushes selected option
 * changes to all recorded controls. When a control raises QueryExecute, the event is routed to the
 * abstract Execute that subclasses implement. AutocompletionWithCurrent feeds the grid's current
 * item back into a control's auto-completion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Microsoft.Windows.Controls;

using Lanlavik.Data.Query;
using Lanlavik.Data.Expressions;
using Lanlavik.Windows.Controls.Internal;

using System.Windows;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Windows.Controls;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using DataGrid = Microsoft.Windows.Controls.DataGrid;

namespace Lanlavik.Windows.Controls
{
  public abstract class QueryPluginOnQueryControl : QueryPluginBase<QueryControl>
  {
    /// <summary>
    /// Controls currently attached. AttachControl keeps the list free of duplicates, and option and
    /// column updates iterate over it.
    /// </summary>
    private readonly List<QueryControl> _controls = new List<QueryControl>();
    private readonly QueryPlugin _owner;

    protected abstract void Execute(QueryControl control, QueryControlExecuteEventArgs e);

    protected QueryPlugin Owner {
      get { return _owner; }
    }

    internal QueryPluginOnQueryControl(QueryPlugin owner)
    {
      _owner = owner;
    }

    protected List<QueryControl> Controls {
      get { return _controls; }
    }

		/// <summary>
		/// For each attached control, passes its DataContext as ILookupModule to
		/// LookupModuleHelper.ClearSelection. The value is null when the DataContext is not one.
		/// </summary>
		protected void ClearSelection()
		{
			foreach (QueryControl control in Controls) {
				ILookupModule module = control.DataContext as ILookupModule;
				LookupModuleHelper.ClearSelection(module);
			}
		}

    protected override void AttachControl(QueryControl control)
    {
      // Attaching the same control twice does nothing, so its handlers are never subscribed twice.
      if (_controls.Contains(control)) return;

      _controls.Add(control);

      control.QueryExecute += QueryExecute;

      // A grid already set before attaching is handled at once; later replacements arrive through
      // AttachedDataGridChanged.
      if (control.AttachedDataGrid != null)
        AttachDataGrid(control.AttachedDataGrid);
      control.AttachedDataGridChanged += control_AttachedDataGridChanged;

      control.AllowedOperators = Owner.AllowedOperators;
      control.Trigger = Owner.Trigger;
      control.AutoCompletion = Owner.AutoCompletion;
      // Operator is overwritten here unconditionally, while a later DefaultOperator change reaches
      // only controls whose Operator is 0.
      control.Operator = Owner.DefaultOperator;
      // SearchDelay is copied only when the control has no local value, so a delay set on the
      // control itself wins over the owner's.
      if (control.ReadLocalValue(QueryControl.SearchDelayProperty) == DependencyProperty.UnsetValue)
        control.SearchDelay = Owner.SearchDelay;

      RefreshColumnDescriptions();
    }

    protected override void DetachControl(QueryControl control)
    {
      _controls.Remove(control);

      control.QueryExecute -= QueryExecute;
      control.AttachedDataGridChanged -= control_AttachedDataGridChanged;
    }

    /// <summary>
    /// The old grid is detached before the new one is attached. Either side may be null when a grid
    /// is first set or removed.
    /// </summary>
    private void control_AttachedDataGridChanged(object sender, QueryControlAttachedDataGridChangedEventArgs e)
    {
      if (e.OldDataGrid != null)
        DetachDataGrid(e.OldDataGrid);
      if (e.NewDataGrid != null)
        AttachDataGrid(e.NewDataGrid);
    }

    protected internal virtual void AttachDataGrid(DataGrid grid)
    {
      RefreshColumnDescriptions();
    }
    protected void AutocompletionWithCurrent(QueryControl control, ItemCollection items)
    {
      string[] paths = GetCurrentPaths(control);
      // The current item is used only when exactly one default path exists. Example: with two
      // IsDefault columns, paths.Length is 2, so the else branch sends null with no selection.
      if (paths != null && paths.Length == 1 && items.CurrentItem != null)
      {
        object value = Lanlavik.Reflection.PropertyUtils.GetSourceValue(items.CurrentItem, paths[0]);
        // The value is converted to text with the current culture. The text is fully selected only
        // when the inner text box has focus.
        control.CallAutoCompletedValue(Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture)
          , control.InternalTextBox != null && control.InternalTextBox.IsFocused
              ? AutoCompletionSelectionMode.Full
              : AutoCompletionSelectionMode.None
          , true);
      }
      else
      {
        control.CallAutoCompletedValue(null, AutoCompletionSelectionMode.None, true);
      }
    }

    protected internal virtual void DetachDataGrid(DataGrid grid)
    {
      RefreshColumnDescriptions();
    }

    private void RefreshColumnDescriptions()
    {
      // Each control gets a deferred LINQ query over the owner's collection, so it sees later
      // column changes whenever it enumerates AllowedColumns.
      foreach (QueryControl control in Controls)
        control.AllowedColumns = _owner.ColumnDescriptions.Where(column => column.CanUserChoose);
    }

    #region Option Changed
    protected internal virtual void OptionChanged(DependencyProperty property, object newValue)
    {
      // At most one branch runs for each control, and a property without a branch leaves the
      // controls unchanged.
      foreach (QueryControl control in Controls) {

        #region Allowed Operators
        if (property == QueryPlugin.AllowedOperatorsProperty)
          control.AllowedOperators = Owner.AllowedOperators;
        #endregion Allowed Operators

        #region AutoCompletion
        else if (property == QueryPlugin.AutoCompletionProperty)
          control.AutoCompletion = Owner.AutoCompletion;
        #endregion AutoCompletion

        #region DefaultCriteria
        else if (property == QueryPlugin.DefaultCriteriaProperty) {
          // The default criteria fill only empty criteria, so text already in a control is kept.
          if (String.IsNullOrEmpty(control.Criteria) && !String.IsNullOrEmpty(Owner.DefaultCriteria))
            control.Criteria = Owner.DefaultCriteria;
        }
        #endregion DefaultCriteria

        #region DefaultOperator
        else if (property == QueryPlugin.DefaultOperatorProperty) {
          if (control.Operator == 0)
            control.Operator = Owner.DefaultOperator;
        }
        #endregion DefaultOperator

        #region SearchDelay
        else if (property == QueryPlugin.SearchDelayProperty) {
          if (control.ReadLocalValue(QueryControl.SearchDelayProperty) == DependencyProperty.UnsetValue)
            control.SearchDelay = Owner.SearchDelay;
        }
        #endregion SearchDelay

      }
    }
    #endregion Option Changed

    /// <summary>
    /// Returns the owner's default paths whichever control is passed.
    /// </summary>
    protected string[] GetCurrentPaths(QueryControl control)
    {
      return Owner.GetDefaultPaths();
    }

    private void QueryExecute(object sender, QueryControlExecuteEventArgs e)
    {
      // Events from a sender that is not a QueryControl are dropped before reaching Execute.
      QueryControl control = sender as QueryControl;
      if (control == null) return;

      Execute(control, e);
    }
  }
}
