/*
 * Holds the filter state of one column in an extended DataGrid: whether its filter is active,
 * whether its popup is open, and the typed filter parameter that builds the row predicate.
 * ValueColumnParam attaches an instance to a column and picks the kind of filter parameter from
 * the column's declared data type. ShowPopupCommand first fills the filter parameter with one
 * element per row that passes the grid's ItemsSource filter and the other columns' filters, then
 * shows a reused form. FilterCommand validates, sets IsActive, closes the form and asks the grid
 * to reapply column filters, while closing the popup hands the form's dialog result to the filter
 * parameter.
 */
using Lanlavik.Reflection;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Microsoft.Windows.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
  /// <summary>
  /// Custom set of parameters for display and treatment of the filter for a DataGrid
  /// </summary>
  public class ExtendedDataGridColumnParam : DependencyObject
  {
    /// <summary>
    /// Weak reference, so this object does not keep the column alive; Column returns null once the
    /// column has been collected.
    /// </summary>
    private WeakReference _columnRef = null;
    /// <summary>
    /// Created on the first popup shown with a non-null placement target and reused afterwards; its
    /// DialogResult is read when IsOpen turns false and is written by FilterCommand.
    /// </summary>
    private ExtendedDataGridColumnParamForm _form = null;

    public ExtendedDataGridColumnParam(DataGridColumn column)
    {
      this.Column = column;
    }

    /// <summary>
    /// Returns early for columns that do not implement IExtendedDataGridColumnWithParam, and clears
    /// the param when the owner is not an ExtendedDataGrid or disallows column filtering. An
    /// existing param is kept as is, so a later call with another path does not rebuild
    /// FilterParam.
    /// </summary>
    internal static void ValueColumnParam(DataGridColumn column, string path)
    {
      if (!(column is IExtendedDataGridColumnWithParam icolumn))
        return;
      var dg = column.DataGridOwner as ExtendedDataGrid;
      if (dg == null)
      {
        icolumn.ColumnParam = null;
        return;
      }
      if (!dg.CanUserFilterColumns)
      {
        icolumn.ColumnParam = null;
        return;
      }

      if (icolumn != null && icolumn.ColumnParam == null)
      {
        // The param is assigned before the path check; a null or empty path sets it back to null,
        // so such a column gets no filter at all.
        icolumn.ColumnParam = new ExtendedDataGridColumnParam(column);
        if (string.IsNullOrEmpty(path))
        {
          icolumn.ColumnParam = null;
        }
        else
        {

          // Columns that declare no data type use the list filter, and any enum value not matched
          // below also falls to the list filter in the default branch.
          var dataTypeForFilter = DataTypeForFilter.StringOrList;
          if (column is IColumnWithDataTypeForFilter icolumnWithDataTypeForFilter)
          {
            dataTypeForFilter = icolumnWithDataTypeForFilter.DataTypeForFilter;
          }
          switch (dataTypeForFilter)
          {
            case DataTypeForFilter.StringOrList:
              icolumn.ColumnParam.FilterParam = FilterParamFactory.CreateFilterParam<ListFilterParam>(path, icolumn.ColumnParam);
              break;
            case DataTypeForFilter.Boolean:
              icolumn.ColumnParam.FilterParam = FilterParamFactory.CreateFilterParam<BooleanFilterParam>(path, icolumn.ColumnParam);
              break;
            case DataTypeForFilter.Numeric:
              icolumn.ColumnParam.FilterParam = FilterParamFactory.CreateFilterParam<NumericFilterParam>(path, icolumn.ColumnParam);
              break;
            case DataTypeForFilter.Date:
              icolumn.ColumnParam.FilterParam = FilterParamFactory.CreateFilterParam<DateTimeFilterParam>(path, icolumn.ColumnParam);
              break;
            case DataTypeForFilter.Time:
              icolumn.ColumnParam.FilterParam = FilterParamFactory.CreateFilterParam<TimeFilterParam>(path, icolumn.ColumnParam);
              break;
            default :
              icolumn.ColumnParam.FilterParam = FilterParamFactory.CreateFilterParam<ListFilterParam>(path, icolumn.ColumnParam);
              break;
          }
        }
      }
    }

    public DataGridColumn Column
    {
      // Null both before any assignment and after the referenced column has been collected.
      get { return _columnRef != null ? (_columnRef.Target as DataGridColumn) : null; }
      set
      {
        // A new WeakReference is allocated only when the target differs, so assigning the same
        // column again changes nothing.
        if (this._columnRef == null || this._columnRef.Target != (object)value)
          this._columnRef = new WeakReference(value);
      }
    }

    public ExtendedDataGrid DataGridOwner
    {
      // Null when the column is gone or its owner is not an ExtendedDataGrid.
      get { return this.Column != null ? this.Column.DataGridOwner as ExtendedDataGrid : null; }
    }

    /// <summary>
    /// Defaults to false, so GetFilterPredicate ignores FilterParam until a Filter action sets it
    /// to true.
    /// </summary>
    public static readonly DependencyProperty IsActiveProperty =
      DependencyProperty.Register("IsActive", typeof(bool), typeof(ExtendedDataGridColumnParam), new PropertyMetadata(false));

    /// <summary>
    /// Indicates that the filter on this column is activated
    /// </summary>
    public bool IsActive
    {
      get { return (bool)GetValue(IsActiveProperty); }
      set { SetValue(IsActiveProperty, value); }
    }

    public static readonly DependencyProperty IsOpenProperty =
      DependencyProperty.Register("IsOpen", typeof(bool), typeof(ExtendedDataGridColumnParam), new PropertyMetadata(false, OnIsOpenPropertyChanged));

    /// <summary>
    /// Indicates that the popup must be open or close
    /// </summary>
    public bool IsOpen
    {
      get { return (bool)GetValue(IsOpenProperty); }
      set { SetValue(IsOpenProperty, value); }
    }

    /// <summary>
    /// Does nothing while FilterParam is null. A change from false to true calls OnShow; from true
    /// to false it takes the form's DialogResult (None if no form was ever created), moves focus to
    /// the form's first input, then calls OnClose with that result.
    /// </summary>
    private static void OnIsOpenPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      var form = d as ExtendedDataGridColumnParam;
      if (form.FilterParam == null)
        return;
      var oldValue = (bool)e.OldValue;
      var newValue = (bool)e.NewValue;
      if (!oldValue && newValue)
      {
        form.FilterParam.OnShow();
      }
      else if (oldValue && !newValue)
      {
        DialogResult dialogResult = DialogResult.None;
        if (form._form != null)
          dialogResult = form._form.DialogResult;

        if (form._form != null)
          form._form.FocusFirstInputElement();

        form.FilterParam.OnClose(dialogResult);
      }
    }

    public static readonly DependencyProperty FilterParamProperty =
        DependencyProperty.Register("FilterParam", typeof(FilterParamBase), typeof(ExtendedDataGridColumnParam), new PropertyMetadata(null, FilterParamChanged));

    public FilterParamBase FilterParam
    {
      get { return (FilterParamBase)GetValue(FilterParamProperty); }
      set { SetValue(FilterParamProperty, value); }
    }

    /// <summary>
    /// FilterCommand's CanExecute depends on FilterParam.HasViolation, so it is re-evaluated
    /// whenever the parameter object is replaced.
    /// </summary>
    private static void FilterParamChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
      ExtendedDataGridColumnParam columnParam = d as ExtendedDataGridColumnParam;
      columnParam.FilterCommand.RaiseCanExecuteChanged();
    }

    /// <summary>
    /// Null means this column adds no condition, both when the filter is inactive and when there is
    /// no FilterParam.
    /// </summary>
    internal Predicate<object> GetFilterPredicate()
    {
      if (!this.IsActive || this.FilterParam == null)
        return null;
      return this.FilterParam.GetFilterPredicate();
    }

    private DelegateCommand<UIElement> _showPopupCommand;
    public DelegateCommand<UIElement> ShowPopupCommand
    {
      get
      {
        if (_showPopupCommand == null)
        {
          _showPopupCommand = new DelegateCommand<UIElement>("ShowPopupCommand", typeof(ExtendedDataGridColumnParam), ShowPopupCommand_Executed, ShowPopupCommand_CanExecute);
        }
        return _showPopupCommand;
      }
    }

    private void ShowPopupCommand_Executed(UIElement placementTarget)
    {
      // The data list is rebuilt on every popup request, even with a null placement target, so it
      // reflects the current items and the other columns' filters.
      this.InitFilterParamDataList();
      if (placementTarget != null)
      {
        if (_form == null)
        {
          _form = new ExtendedDataGridColumnParamForm(placementTarget);
        }
        else
        {
          _form.PlacementTarget = placementTarget;
        }
        _form.Show(this);
      }
    }

    internal void InitFilterParamDataList()
    {
      // Requires the column to be attached to an ExtendedDataGrid; when ItemsSource is null the
      // previous data list is left untouched.
      if (this.DataGridOwner.ItemsSource != null)
      {
        List<FilterParamElement> list = new List<FilterParamElement>();
        if (this.FilterParam != null)
        {
          FilterParamElement currentFilterMenuItem = null;
          ExtendedDataGridLookupColumn icolumnLookup = this.Column as ExtendedDataGridLookupColumn;
          try
          {
            // The lookup manager's flag is switched on only during enumeration; the finally block
            // resets it even when GetVisualValue throws or the early return below is taken.
            if (icolumnLookup != null)
              icolumnLookup.Manager.KeyToItemInCache = true;

            DataGridBoundColumn icolumnBound = this.Column as DataGridBoundColumn;
            // Since FilterParam is non-null here, its Path wins when set; otherwise the bound
            // column's binding path is used, else an empty string.
            string sourcePath = this.FilterParam != null && this.FilterParam.Path != null ? this.FilterParam.Path : icolumnBound != null ? (icolumnBound.Binding as Binding).Path.Path : string.Empty;

            //prepare items from DataGrid while applying filter parameters from ListView
            ICollectionView itemsToDisplay = this.GetItemsToDisplayFromCurrentColumn();

            //prepare items from DataGrid
            IExtendedDataGridColumnWithParam icolumn = this.Column as IExtendedDataGridColumnWithParam;
            // Returning here still runs the finally block, but SetDataList is not called, so the
            // filter keeps its earlier list.
            if (icolumn == null)
              return;

            foreach (object dataItem in itemsToDisplay)
            {
              //Ignores new placeholder item
              if (dataItem == CollectionView.NewItemPlaceholder)
                continue;

              //Retrieves unique original value and other visual value if any...
              currentFilterMenuItem = new FilterParamElement();
              // One element is made per visible row with no deduplication here; three rows holding
              // "A" give three elements, each with a single entry in OriginalValues.
              object originalValue = PropertyUtils.GetSourceValue(dataItem, sourcePath);
              currentFilterMenuItem.OriginalValue = originalValue;
              currentFilterMenuItem.OriginalValues.Add(originalValue);
              currentFilterMenuItem.VisualValue = icolumn.GetVisualValue(dataItem, originalValue);

              //Add to list,
              list.Add(currentFilterMenuItem);
            }
          }
          finally
          {
            if (icolumnLookup != null)
              icolumnLookup.Manager.KeyToItemInCache = false;
          }
          this.FilterParam.SetDataList(list);
        }
      }
    }

    /// <summary>
    /// Uses the column's IDataReportProvider text when it yields a non-null report; otherwise,
    /// including for columns without that interface, returns an empty string.
    /// </summary>
    internal static string GetDefaultVisualValue(DataGridColumn column, object data)
    {
      if (column is IDataReportProvider)
      {
        object visualValue = ((IDataReportProvider)column).GetDataReport(data, DataReportTarget.Unspecified);
        if (visualValue != null)
        {
          return visualValue.ToString();
        }
      }
      return String.Empty;
    }

    /// <summary>
    /// Prefers the value at the ClipboardContentBinding path; when that binding is missing or
    /// yields null, falls back to originalValue.ToString(), e.g. original 5 gives "5", and a null
    /// original gives an empty string.
    /// </summary>
    internal static string GetClipboardContentVisualValue(DataGridColumn column, object data, object originalValue)
    {
      string blankContent = originalValue != null ? originalValue.ToString() : string.Empty;
      Binding bindingClipboard = column.ClipboardContentBinding as Binding;
      if (bindingClipboard != null && bindingClipboard.Path != null)
      {
        object visualValue = PropertyUtils.GetSourceValue(data, bindingClipboard.Path.Path);
        if (visualValue != null)
        {
          return visualValue.ToString();
        }
      }
      return blankContent;
    }

    /// <summary>
    /// The rows offered are those passing the ListView filter and every other column's filter but
    /// not this column's own, so the popup can still list values that its current filter hides.
    /// </summary>
    private ICollectionView GetItemsToDisplayFromCurrentColumn()
    {
      //prepare items from DataGrid while applying filters prepared by DataGrid
      //apply filters from parent ListView
      Predicate<object> predicateToApplyFromListView = this.DataGridOwner.GetItemsSourceFilterPredicate();

      //and apply filters from other columns except current one
      int nbActiveFilters = 0;
      // The current column is passed as the exclusion list so its own predicate is left out of the
      // combined one.
      Predicate<object> predicateToApplyFromColumns = this.DataGridOwner.GetColumnsPredicate(new List<DataGridColumn>() { this.Column }, out nbActiveFilters);

      //we have now filtered ItemsSource, let's create a filtered view dedicated to filtered parameters.
      IList itemsSource = this.DataGridOwner.ItemsSource as IList;
      // Sources that are not an IList are copied into a list so a separate view can be built
      // without touching the grid's own view.
      if (itemsSource == null)
        itemsSource = new List<object>(this.DataGridOwner.ItemsSource.OfType<object>());
      ICollectionView itemsToDisplay = new ExtendedListCollectionView(itemsSource);
      itemsToDisplay.Filter = item =>
      {
        //Ignores new placeholder item
        if (item == CollectionView.NewItemPlaceholder)
          return false;
        return (predicateToApplyFromListView(item) && predicateToApplyFromColumns(item));
      };
      return itemsToDisplay;
    }

    private bool ShowPopupCommand_CanExecute(UIElement placementTarget)
    {
      return true;
    }

    private DelegateCommand<string> _filterCommand;
    public DelegateCommand<string> FilterCommand
    {
      get
      {
        if (_filterCommand == null)
        {
          _filterCommand = new DelegateCommand<string>("FilterCommand", typeof(ExtendedDataGridColumnParam), FilterCommand_Executed, FilterCommand_CanExecute);
        }
        return _filterCommand;
      }
    }

    /// <summary>
    /// A Filter request whose parameters fail validation returns without changing anything, leaving
    /// the popup open. Actions other than Filter or Clear skip the switch but still close the form
    /// and reapply filters.
    /// </summary>
    private void FilterCommand_Executed(string action)
    {
      if (string.Equals(action, "Filter", StringComparison.OrdinalIgnoreCase) && !this.FilterParam.Validate())
        return;

      switch (action)
      {
        case "Filter":
          this.IsActive = true;
          // Recorded on the form so that the close transition of IsOpen can pass it to OnClose.
          this._form.DialogResult = DialogResult.Yes;
          break;
        case "Clear":
          this.IsActive = false;
          this._form.DialogResult = DialogResult.No;
          this.FilterParam.ClearViolations();
          break;
      }
      if (_form != null)
        this._form.Close();

      // The grid rebuilds its filtering from all columns, now using this column's updated
      // IsActive.
      if (this.DataGridOwner != null)
      {
        //Add filter to current grid
        this.DataGridOwner.ApplyColumnParamFilter();
      }
    }

    /// <summary>
    /// Filter is disabled while the parameters have violations; every other action is always
    /// enabled.
    /// </summary>
    private bool FilterCommand_CanExecute(string action)
    {
      if ("Filter".Equals(action))
        return !this.FilterParam.HasViolation;
      else
        return true;
    }
  }
}
