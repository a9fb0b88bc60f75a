using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Rights;
using Microsoft.Windows.Controls;
using DataGrid = Microsoft.Windows.Controls.DataGrid;
using DataGridBoundColumn = Microsoft.Windows.Controls.DataGridBoundColumn;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using DataGridColumn = Microsoft.Windows.Controls.DataGridColumn;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Class which contains attached properties for extended datagrid and its children
	/// </summary>
	public static class ExtendedDataGridHelper
	{
		#region NameProperty
		/// <summary>
		/// Identifies the Name attached dependency property
		/// </summary>
		public static readonly DependencyProperty NameProperty =
			DependencyProperty.RegisterAttached("Name", typeof(string), typeof(ExtendedDataGridHelper),
			new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.None, new PropertyChangedCallback(NameChangedCallBack), null, true),
																									new ValidateValueCallback(ExtendedDataGridUtils.NameValidationHelper.NameValidationCallback));


		/// <summary>
		/// Used to get the Name attached dependency property
		/// </summary>
		/// <param name="obj">The source dependency object</param>
		/// <returns>The Name property value</returns>
		public static string GetName(DependencyObject obj)
		{
			// as it has a string type as property type, there is no issue on the return type.
			return (string)obj.GetValue(NameProperty);
		}

		/// <summary>
		/// Used to set the Name attached dependency property
		/// </summary>
		/// <param name="obj">The source dependency object</param>
		/// <param name="value">The value to assign</param>
		public static void SetName(DependencyObject obj, string value)
		{
			// Setting the value runs the validation callback, so a name it rejects throws here.
			obj.SetValue(NameProperty, value);
		}

		/// <summary>
		/// Callback for the Name Attached property, used to fill values into a dependency object
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <param name="e">The event arguments</param>
		private static void NameChangedCallBack(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// Name changes matter only on columns owned by an ExtendedDataGrid; on other objects
			// the value is just stored.
			DataGridColumn column = obj as DataGridColumn;
			if (column != null)
			{
				ExtendedDataGrid dataGrid = column.DataGridOwner as ExtendedDataGrid;
				if (dataGrid != null)
				{
					foreach (ExtendedDataGridColumnGroup columnGroup in dataGrid.ColumnGroups)
					{
						// Each column group reloads the column so a group that refers to it by
						// name sees the new name.
						columnGroup.ReloadColumn(column as IExtendedDataGridColumn);
					}

					// The over columns are refreshed only once the display index map exists;
					// before that there is nothing to refresh.
					if (dataGrid.InternalColumns.DisplayIndexMapInitialized)
					{
						//Refresh the over Columns
						ExtendedDataGridUtils.RefreshOverColumns(dataGrid);
					}

					dataGrid.ExtendedNotifyPropertyChanged(column, e, NotificationTarget.Columns);
				}
			}
		}
		#endregion

		#region CanUserFilterProperty

		/// <summary>
		/// CanUserDisplay and CanUserGroup have no change callback, so changing them has no
		/// immediate effect on the grid.
		/// </summary>
		public static readonly DependencyProperty CanUserDisplayProperty = DependencyProperty.RegisterAttached("CanUserDisplay", typeof(bool), typeof(ExtendedDataGridHelper), new UIPropertyMetadata(true));
		public static readonly DependencyProperty CanUserGroupProperty = DependencyProperty.RegisterAttached("CanUserGroup", typeof(bool), typeof(ExtendedDataGridHelper), new UIPropertyMetadata(true));
		public static readonly DependencyProperty CanUserFilterProperty = DependencyProperty.RegisterAttached("CanUserFilter", typeof(bool), typeof(ExtendedDataGridHelper), new UIPropertyMetadata(true, OnCanUserFilterPropertyChanged));

		/// <summary>
		/// Called when [can user filter property changed].
		/// </summary>
		/// <param name="d">The d.</param>
		/// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnCanUserFilterPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			//Apply filer, the canAccess of the column will be taken into account when getting the data
			DataGridColumn dataGridColumn = d as DataGridColumn;
			// Changing the filter permission on a column re-runs the grid's filter so the column's
			// filter is taken into account or ignored.
			if (dataGridColumn != null)
			{
				ExtendedDataGrid extendedDataGrid = dataGridColumn.DataGridOwner as ExtendedDataGrid;
				if (extendedDataGrid != null)
				{
					extendedDataGrid.ApplyColumnParamFilter();
				}
			}
		}

		#endregion

		#region IsCellReadOnly

		/// <summary>
		/// Identifies the IsCellReadOnly attached dependency property
		/// </summary>
		public static readonly DependencyProperty IsCellReadOnlyProperty =
			DependencyProperty.RegisterAttached("IsCellReadOnly", typeof(bool), typeof(ExtendedDataGridHelper),
			new UIPropertyMetadata(false, IsCellReadOnlyPropertyChangedCallback, IsCellReadOnlyCoerceValueCallback));

		/// <summary>
		/// Used to get the IsCellReadOnly attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <returns>The IsCellReadOnly dependency property value</returns>
		public static bool GetIsCellReadOnly(DependencyObject obj)
		{
			//We force the IsReadOnly of the cell to true if the column is frozen and readOnly
			//We cannot do this in the coerceCallback of isReadOnly because isFrozen is set after the IsReadOnly.
			DataGridCell dataGridCell = obj as DataGridCell;
			// A frozen column marked IsFrozenReadOnly always reads as read-only, whatever value is
			// stored on the cell.
			if (dataGridCell != null)
			{
				IExtendedDataGridColumn extendedDataGridColumn = dataGridCell.Column as IExtendedDataGridColumn;
				if (dataGridCell.Column != null &&
					dataGridCell.Column.IsFrozen &&
					extendedDataGridColumn != null &&
					extendedDataGridColumn.IsFrozenReadOnly)
				{
					return true;
				}
			}

			// as it has a boolean type as property type, there is no issue on the return type.
			return (bool)obj.GetValue(IsCellReadOnlyProperty);
		}

		/// <summary>
		/// Callback for the IsCellReadOnly Attached property, used to fill values into a dependency object
		/// </summary>
		/// <param name="d">The source Dependency Object</param>
		/// <param name="e">The event arguments</param>
		/// <remarks>This handler has nothing in it. It is as place holder code.</remarks>
		public static void IsCellReadOnlyPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
		}

		/// <summary>
		/// Callback, used to coerce values into a dependency object
		/// </summary>
		/// <param name="d">Source dependency object</param>
		/// <param name="baseValue">Base value to be coerced</param>
		/// <returns>Coerced<para>True if (Column.IsReadOnly or CellOverrideRightType is not Visible)</para></returns>
		public static object IsCellReadOnlyCoerceValueCallback(DependencyObject d, object baseValue)
		{
			// Objects that are not cells keep their base value unchanged.
			DataGridCell dataGridCell = d as DataGridCell;
			if (dataGridCell != null)
			{
				//Synchronisation mode
				bool sourceIsReadOnly = (bool)dataGridCell.GetValue(Lanlavik.Windows.Data.Internal.UIElementUtils.SourceIsReadOnlyProperty);
				// A read-only source makes the cell read-only before the column or rights are
				// checked.
				if (sourceIsReadOnly)
				{
					return true;
				}

				//Column ReadOnly
				DataGridColumn dataGridColumn = dataGridCell.Column;
				// A read-only column, or a read-only grid when the column inherits parent rights,
				// makes the cell read-only. Column is assumed to be non-null here.
				if (dataGridColumn.IsReadOnly ||
					(FunctionManager.GetInheritParentsRights(dataGridColumn) && dataGridColumn.DataGridOwner != null && dataGridColumn.DataGridOwner.IsReadOnly))
				{
					return true;
				}

				// When the base value is already true it is returned as is, so the frozen and
				// rights checks are only needed to turn false into true.
				if (!(bool)baseValue)
				{
					//column FrozenReadOnly
					IExtendedDataGridColumn extendedDataGridColumn = dataGridColumn as IExtendedDataGridColumn;
					if (extendedDataGridColumn != null && extendedDataGridColumn.IsFrozenReadOnly)
					{
						return true;
					}

					//Rights management
					RightType? visualRightType = FunctionManager.GetVisualRightTypeMoreRestrictive(dataGridCell);
					// A cell is editable only when both the most restrictive visual right and the
					// cell's own override right are Visible; no visual right at all counts as no
					// restriction.
					if (visualRightType.HasValue && visualRightType.Value != RightType.Update)
					{
						return true;
					}

					RightType cellOverrideRightType = GetCellOverrideRightType(dataGridCell);
					if (cellOverrideRightType != RightType.Update)
					{
						return true;
					}
				}
			}

			// as it has a boolean type as property type, there is no issue on the return type.
			return baseValue;
		}

		#endregion

		#region CellContentError

		/// <summary>
		/// Identifies the CellContentError attached dependency property
		/// </summary>
		internal static readonly DependencyProperty CellContentErrorProperty =
			DependencyProperty.RegisterAttached("CellContentError", typeof(object), typeof(ExtendedDataGridHelper),
			new UIPropertyMetadata(null));

		#endregion

		#region CellOverrideRightType

        /// <summary>
        /// Identifies the CellOverrideRightType attached dependency property
        /// </summary>
        public static readonly DependencyProperty CellOverrideRightTypeProperty =
            DependencyProperty.RegisterAttached("CellOverrideRightType", typeof(RightType), typeof(ExtendedDataGridHelper),
            new UIPropertyMetadata(RightType.Update, CellOverrideRightTypeChanged));

		/// <summary>
		/// Used to get the CellOverrideRightType attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <returns>The CellOverrideRightType dependency property value</returns>
		public static RightType GetCellOverrideRightType(DependencyObject obj)
		{
			// The default is Visible, which is the only value that leaves a cell editable.
			return (RightType)obj.GetValue(CellOverrideRightTypeProperty);
		}

		/// <summary>
		/// Used to set the CellOverrideRightType attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <param name="value">The value to assign</param>
		public static void SetCellOverrideRightType(DependencyObject obj, RightType value)
		{
			obj.SetValue(CellOverrideRightTypeProperty, value);
		}

        /// <summary>
        /// Callback for the CellOverrideRightType Attached property, used to fill values into a dependency object
        /// </summary>
        /// <param name="d">The source Dependency Object</param>
        /// <param name="e">The event arguments</param>
        public static void CellOverrideRightTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            DataGridCell dataGridCell = d as DataGridCell;
            if (dataGridCell != null)
            {
                RightType newRightType = (RightType)e.NewValue;
                //Apply the right type on the content
                ExtendedDataGridUtils.ApplyCellRightType(dataGridCell, newRightType);

				// Restoring Visible on a read-only column refreshes its components so they show
				// the column's read-only state again.
				if (newRightType == RightType.Update)
				{
					// This assumes the cell has a column once its right type changes.
					if (dataGridCell.Column.IsReadOnly)
					{
						//To force the refresh of managers
						FunctionManager.RefreshComponent(dataGridCell.Column);
					}
				}
            }
        }

		#endregion

		#region IsFrozenReadOnly

		/// <summary>
		/// Identifies the IsFrozenReadOnly attached dependency property
		/// </summary>
		public static readonly DependencyProperty IsFrozenReadOnlyProperty =
			DependencyProperty.RegisterAttached("IsFrozenReadOnly", typeof(bool), typeof(ExtendedDataGridHelper),
			new UIPropertyMetadata(false, IsFrozenReadOnly_PropertyChanged));

		/// <summary>
		/// Used to get the IsFrozenReadOnly attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <returns>The IsFrozenReadOnly dependency property value</returns>
		public static bool GetIsFrozenReadOnly(DependencyObject obj)
		{
			// as it has a boolean type as property type, there is no issue on the return type.
			return (bool)obj.GetValue(IsFrozenReadOnlyProperty);
		}

		/// <summary>
		/// Used to set the IsFrozenReadOnly attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <param name="value">The value to assign</param>
		public static void SetIsFrozenReadOnly(DependencyObject obj, bool value)
		{
			// The change callback re-coerces IsCellReadOnly on the same object so the read-only
			// state follows the new value.
			obj.SetValue(IsFrozenReadOnlyProperty, value);
		}

		/// <summary>
		/// Callback for the IsFrozenReadOnly Attached property, used to fill values into a dependency object
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <param name="e">The event arguments</param>
		private static void IsFrozenReadOnly_PropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			//invoke a get
			obj.CoerceValue(IsCellReadOnlyProperty);
		}
		#endregion

		#region LongHeaderProperty
		/// <summary>
		/// Identifies the LongHeader attached dependency property
		/// </summary>
		public static readonly DependencyProperty LongHeaderProperty = DependencyProperty.RegisterAttached("LongHeader", typeof(string), typeof(ExtendedDataGridHelper), new FrameworkPropertyMetadata(null));
		#endregion

		#region HeaderTextWrapping

		/// <summary>
		/// Identifies the HeaderTextWrapping attached dependency property
		/// </summary>
		public static readonly DependencyProperty HeaderTextWrappingProperty =
			DependencyProperty.RegisterAttached("HeaderTextWrapping", typeof(TextWrapping), typeof(ExtendedDataGridHelper),
			new UIPropertyMetadata(TextBlock.TextWrappingProperty.DefaultMetadata.DefaultValue));

		/// <summary>
		/// Used to get the HeaderTextWrapping attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <returns>The HeaderTextWrapping dependency property value</returns>
		public static bool GetHeaderTextWrapping(DependencyObject obj)
		{
			//The property holds a TextWrapping value; any wrapping mode other than NoWrap reads as true.
			return (TextWrapping)obj.GetValue(HeaderTextWrappingProperty) != TextWrapping.NoWrap;
		}

		/// <summary>
		/// Used to set the HeaderTextWrapping attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <param name="value">The value to assign</param>
		public static void SetHeaderTextWrapping(DependencyObject obj, bool value)
		{
			//The bool value is mapped to the TextWrapping type the property is registered with.
			obj.SetValue(HeaderTextWrappingProperty, value ? TextWrapping.Wrap : TextWrapping.NoWrap);
		}
		#endregion

		#region HeaderImageSource

		/// <summary>
		/// Identifies the HeaderImageSource attached dependency property
		/// </summary>
		public static readonly DependencyProperty HeaderImageSourceProperty = DependencyProperty.RegisterAttached("HeaderImageSource", typeof(string), typeof(ExtendedDataGridHelper), new UIPropertyMetadata(null));

		/// <summary>
		/// Used to get the HeaderImageSource attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <returns>The HeaderImageSource dependency property value</returns>
		public static string GetHeaderImageSource(DependencyObject obj)
		{
			// as it has a string type as property type, there is no issue on the return type.
			return (string)obj.GetValue(HeaderImageSourceProperty);
		}

		/// <summary>
		/// Used to set the HeaderImageSource attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <param name="value">The value to assign</param>
		public static void SetHeaderImageSource(DependencyObject obj, string value)
		{
			obj.SetValue(HeaderImageSourceProperty, value);
		}
		#endregion

		#region HeaderHorizontalAlignment

		/// <summary>
		/// Identifies the HeaderHorizontalAlignment attached dependency property
		/// </summary>
		public static readonly DependencyProperty HeaderHorizontalAlignmentProperty =
			DependencyProperty.RegisterAttached("HeaderHorizontalAlignment", typeof(HorizontalAlignment), typeof(ExtendedDataGridHelper),
			new UIPropertyMetadata(HorizontalAlignment.Center));

		/// <summary>
		/// Used to get the HeaderHorizontalAlignment attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <returns>The HeaderHorizontalAlignment dependency property value</returns>
		public static HorizontalAlignment GetHeaderHorizontalAlignment(DependencyObject obj)
		{
			// as it has a HorizontalAlignment type as property type, there is no issue on the return type.
			return (HorizontalAlignment)obj.GetValue(HeaderHorizontalAlignmentProperty);
		}

		/// <summary>
		/// Used to set the HeaderHorizontalAlignment attached dependency property
		/// </summary>
		/// <param name="obj">The source Dependency Object</param>
		/// <param name="value">The value to assign</param>
		public static void SetHeaderHorizontalAlignment(DependencyObject obj, HorizontalAlignment value)
		{
			obj.SetValue(HeaderHorizontalAlignmentProperty, value);
		}
		#endregion

		#region CanCopyClipboard

		/// <summary>
		/// Identifies the CanCopyClipboard attached dependency property
		/// </summary>
		public static readonly DependencyProperty CanCopyClipboardProperty = DependencyProperty.RegisterAttached("CanCopyClipboard", typeof(bool), typeof(ExtendedDataGridHelper), new UIPropertyMetadata(true));

		/// <summary>
		/// Defaults to true, so clipboard copy is allowed unless turned off.
		/// </summary>
		public static void SetCanCopyClipboard(DependencyObject component, bool value)
		{
			component.SetValue(CanCopyClipboardProperty, value);
		}

		public static bool GetCanCopyClipboard(DependencyObject component)
		{
			return (bool)component.GetValue(CanCopyClipboardProperty);
		}
		#endregion

		#region ClipboardHeaderContent
		/// <summary>
		/// Content used for the column header when copying to the clipboard; null by default.
		/// </summary>
		public static readonly DependencyProperty ClipboardHeaderContentProperty = DependencyProperty.RegisterAttached("ClipboardHeaderContent", typeof(object), typeof(ExtendedDataGridHelper), new PropertyMetadata(null));

		public static object GetClipboardHeaderContent(DependencyObject obj)
		{
			// Unlike the other accessors, null throws ArgumentNullException here instead of a null
			// reference failure.
			if (obj == null)
				throw new global::System.ArgumentNullException("obj");
			return obj.GetValue(ClipboardHeaderContentProperty);
		}

		public static void SetClipboardHeaderContent(DependencyObject obj, object value)
		{
			if (obj == null)
				throw new global::System.ArgumentNullException("obj");
			obj.SetValue(ClipboardHeaderContentProperty, value);
		}
		#endregion

		#region IsMarkedAsRequired

		/// <summary>
		/// The asterisk is applied only when the value changes; a later Header change alone does
		/// not redo it.
		/// </summary>
		public static readonly DependencyProperty IsMarkedAsRequiredProperty = DependencyProperty.RegisterAttached("IsMarkedAsRequired", typeof(bool),
			typeof(ExtendedDataGridHelper),
			new UIPropertyMetadata((bool)false, OnIsMarkedAsRequiredPropertyChanged));

		/// <summary>
		/// Display a header prefixed with a *
		/// Rule IW005.08.1 : SET "*" before the Name of the field
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void OnIsMarkedAsRequiredPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			IExtendedDataGridColumn extendedColumn = d as IExtendedDataGridColumn;
			DataGridColumn column = d as DataGridColumn;

			if (extendedColumn != null && column != null)
			{
				// Only string headers get the asterisk; a header of any other type, or an empty
				// one, is shown unchanged.
				string htmlHeader = column.Header as string;

				if (extendedColumn.IsMarkedAsRequired && !string.IsNullOrEmpty(htmlHeader))
				{
					extendedColumn.DisplayHeader = RequiredFieldHelper.ConcatAsterisk(htmlHeader);
				}
				else
				{
					extendedColumn.DisplayHeader = column.Header;
				}
			}
		}


		/// <summary>
		/// Identifies the DisplayHeader attached dependency property
		/// </summary>
		public static readonly DependencyProperty DisplayHeaderProperty = DependencyProperty.RegisterAttached("DisplayHeader", typeof(object), typeof(ExtendedDataGridHelper), new FrameworkPropertyMetadata(null));

		#endregion

		#region Internal Methods

		/// <summary>
		/// Each extended column type calls this to share these properties; IsReadOnly metadata is
		/// overridden per owner type, and calling it twice for the same type throws.
		/// </summary>
		internal static void RegisterDependencyProperty(Type ownerType)
		{
			ToolTipService.ToolTipProperty.AddOwner(ownerType);

			IsCellReadOnlyProperty.AddOwner(ownerType);
			CellOverrideRightTypeProperty.AddOwner(ownerType);

			LongHeaderProperty.AddOwner(ownerType);
			IsFrozenReadOnlyProperty.AddOwner(ownerType);

			HeaderTextWrappingProperty.AddOwner(ownerType);
			HeaderImageSourceProperty.AddOwner(ownerType);
			HeaderHorizontalAlignmentProperty.AddOwner(ownerType);

			NameProperty.AddOwner(ownerType);

			CanUserDisplayProperty.AddOwner(ownerType);
			CanUserGroupProperty.AddOwner(ownerType);

			IsMarkedAsRequiredProperty.AddOwner(ownerType);

			DisplayHeaderProperty.AddOwner(ownerType);
			ClipboardHeaderContentProperty.AddOwner(ownerType);

			// Makes a column's IsReadOnly change re-coerce the grid's IsReadOnly.
			DataGridColumn.IsReadOnlyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(DataGridColumn_IsReadOnlyChanged));
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Returns true when there is nothing to commit; false only when pushing the values to the
		/// source leaves a WPF or application validation error.
		/// </summary>
		internal static bool CommitCellEdit(FrameworkElement editingElement)
		{
			if (ExtendedDataGridUtils.NeedUpdateBindingExpression(editingElement))
			{
				BindingExpression[] bindingExpressions = BindingBehavior.GetBindingExpressions(editingElement);
				if (bindingExpressions != null && bindingExpressions.Any())
				{
					bool forceErrorInSource;
					BindingHelper.UpdateSource(bindingExpressions, out forceErrorInSource);
					// An element with a WPF validation error returns false here, skipping the
					// application validation check; otherwise application errors return false.
					if (!Validation.GetHasError(editingElement))
					{
						return !Lanlavik.Windows.Data.ValidationManager.GetHasError(editingElement);
					}

					return false;
				}
			}

			return true;
		}

		#endregion

		#region DataLink
		/// <summary>
		/// Lookup columns are refused here; other column types get the binding assigned to the
		/// matching binding property, and any other type throws.
		/// </summary>
		public static BindingBase SetDataLink(this IExtendedDataGridColumn column, Lanlavik.Windows.Data.DataLink dataLink)
		{
			if (column is ExtendedDataGridLookupColumn)
			{
				throw new NotSupportedException("You have to take the methods with parameter");
			}

			// The binding is built for the column before its type is known, so an unsupported
			// column still has the binding created before the exception.
			Binding binding = dataLink.GetBinding((DependencyObject)column);

			ExtendedDataGridComboBoxColumn comboBoxColumn = column as ExtendedDataGridComboBoxColumn;
			if (comboBoxColumn != null)
			{
				comboBoxColumn.SelectedItemBinding = binding;
			}
			else
			{
				ExtendedDataGridDynamicColumn dynamicColumn = column as ExtendedDataGridDynamicColumn;
				if (dynamicColumn != null)
				{
					dynamicColumn.Binding = binding;
				}
				else
				{
					DataGridBoundColumn dataGridBoundColumn = column as DataGridBoundColumn;
					if (dataGridBoundColumn != null)
					{
						dataGridBoundColumn.Binding = binding;
					}
					else
					{
						throw new NotSupportedException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "The column of type {0} is not supported", column.GetType()));
					}
				}
			}

			return binding;
		}

		#endregion

		#region Cell navigation
		/// <summary>
		/// Copies into the current cell the value of the cell above it (same column, previous row),
		/// then makes the cell below the current one. Nothing is done on the first row or on a
		/// column without binding path.
		/// </summary>
		public static void RecopierCelluleAuDessusEtDeplacerCelluleEnDessous(ExtendedDataGrid dataGrid)
		{
			Requires.NotNull(dataGrid, "dataGrid");

			Microsoft.Windows.Controls.DataGridCellInfo currentCell = dataGrid.CurrentCell;
			DataGridColumn column = currentCell.Column;
			int index = dataGrid.Items.IndexOf(currentCell.Item);
			if (column == null || index <= 0 || column.IsReadOnly)
			{
				return;
			}

			string path = column.GetBindingPath();
			object itemAbove = dataGrid.Items[index - 1];
			if (string.IsNullOrEmpty(path) || itemAbove == CollectionView.NewItemPlaceholder)
			{
				return;
			}

			// The edit of the cell is left first, so the copied value is not overwritten by it.
			dataGrid.CommitEdit(Microsoft.Windows.Controls.DataGridEditingUnit.Cell, true);
			Lanlavik.Reflection.PropertyUtils.SetValueProperty(currentCell.Item, path, Lanlavik.Reflection.PropertyUtils.GetSourceValue(itemAbove, path));

			if (index + 1 < dataGrid.Items.Count)
			{
				object itemBelow = dataGrid.Items[index + 1];
				dataGrid.ScrollIntoView(itemBelow, column);
				dataGrid.CurrentCell = new Microsoft.Windows.Controls.DataGridCellInfo(itemBelow, column);
				dataGrid.SelectedItem = itemBelow;
			}
		}

		/// <summary>
		/// Makes <paramref name="item"/> the current row of <paramref name="dataGrid"/> and puts in edit
		/// mode its cell in the current column (else in its first editable column).
		/// </summary>
		public static void MettreFocusCelluleEnModification<T>(T item, ExtendedDataGrid dataGrid)
		{
			Requires.NotNull(dataGrid, "dataGrid");
			if (item == null)
			{
				return;
			}

			DataGridColumn column = dataGrid.CurrentCell.Column;
			if (column == null || column.Visibility != Visibility.Visible)
			{
				int columnIndex = dataGrid.GetFirstTabColumnIndexFromItem(item);
				column = columnIndex >= 0 && columnIndex < dataGrid.Columns.Count ? dataGrid.ColumnFromDisplayIndex(columnIndex) : null;
			}
			if (column == null)
			{
				return;
			}

			FocusCell(dataGrid, item, column, true);
		}

		/// <summary>
		/// Makes current the first editable cell of the first row of <paramref name="dataGrid"/>, and
		/// puts it in edit mode when <paramref name="beginEdit"/> is true.
		/// </summary>
		/// <returns>true when a cell is selected, false when no row has an editable cell, null when
		/// the grid is read-only (nothing is changed).</returns>
		public static bool? SelectionnerPremiereCelluleEditable(this ExtendedDataGrid dataGrid, bool beginEdit = true)
		{
			Requires.NotNull(dataGrid, "dataGrid");
			if (dataGrid.IsReadOnly)
			{
				return null;
			}

			foreach (object item in dataGrid.Items)
			{
				if (item == CollectionView.NewItemPlaceholder)
				{
					continue;
				}
				for (int columnIndex = 0; columnIndex < dataGrid.Columns.Count; columnIndex++)
				{
					if (dataGrid.GetIsCellReadWrite(item, columnIndex))
					{
						FocusCell(dataGrid, item, dataGrid.ColumnFromDisplayIndex(columnIndex), beginEdit);
						return true;
					}
				}
			}
			return false;
		}

		private static void FocusCell(ExtendedDataGrid dataGrid, object item, DataGridColumn column, bool beginEdit)
		{
			dataGrid.ScrollIntoView(item, column);
			dataGrid.SelectedItem = item;
			dataGrid.CurrentCell = new Microsoft.Windows.Controls.DataGridCellInfo(item, column);
			DataGridCell cell = dataGrid.TryFindCell(item, column);
			if (cell != null)
			{
				cell.Focus();
				if (beginEdit)
				{
					dataGrid.BeginEdit();
				}
			}
		}
		#endregion

		#region UI callbacks
		/// <summary>
		/// Only a column IsReadOnly value that differs from the grid's makes the grid re-coerce its
		/// own IsReadOnly.
		/// </summary>
		private static void DataGridColumn_IsReadOnlyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			// The direct cast holds because the metadata is only overridden for column types
			// registered in RegisterDependencyProperty.
			DataGridColumn dataGridColumn = (DataGridColumn)obj;
			bool isReadOnlyColumn = (bool)e.NewValue;
			DataGrid parentDataGrid = dataGridColumn.DataGridOwner;
			if (dataGridColumn.DataGridOwner != null)
			{
				if ((!parentDataGrid.IsReadOnly && isReadOnlyColumn) ||
					(parentDataGrid.IsReadOnly && !isReadOnlyColumn))
				{
					parentDataGrid.CoerceValue(DataGrid.IsReadOnlyProperty);
				}
			}
		}

		#endregion
	}
}
