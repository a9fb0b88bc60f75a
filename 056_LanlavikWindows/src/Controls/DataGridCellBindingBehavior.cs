/*
 * Binding behavior for DataGrid cells that builds focus-change event data describing the cell: the
 * control, its data item and its column's binding path, plus whether Shift was held.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
	internal class DataGridCellBindingBehavior : ControlBindingBehavior
	{
		protected override Type InternalGetType()
		{
			return typeof (Microsoft.Windows.Controls.DataGridCell);
		}

		protected override FocusChangingEventArgs CreateFocusChangingEventArgs(Control source, ModifierKeys modifierKeys)
		{
			FocusChangingEventArgs focusChangingEventArgs = new FocusChangingEventArgs();
			Microsoft.Windows.Controls.DataGridCell dataGridCell = source as Microsoft.Windows.Controls.DataGridCell;
			focusChangingEventArgs.SourceControlDescription = new SourceControlDescription
				{
					Control = source,
					Context = dataGridCell.DataContext,
					Property = DataGridColumnHelper.GetBindingPath(dataGridCell.Column)
				};
			// Masks only the Shift bit, so Shift with Ctrl still counts as pressed while Ctrl
			// alone does not.
			focusChangingEventArgs.IsShiftKeyPressed = (modifierKeys & ModifierKeys.Shift) == ModifierKeys.Shift;
			return focusChangingEventArgs;
		}
	}
}
