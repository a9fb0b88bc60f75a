/*
 * Moves keyboard focus to a data grid cell and, when the cell can be edited, starts editing and
 * focuses the editor. SetFocus builds a focus context through the behavior registered for
 * DataGridCell and hands it to RestoreContext. RestoreContext first re-finds the live cell when
 * the given one has no grid owner; if no cell is realized yet, it retries at Render priority after
 * scrolling to it.
 */
using System;
using System.Windows;
using Lanlavik.Windows.Controls;
using Microsoft.Windows.Controls;

#pragma warning disable IDE0046, IDE0090, IDE1006

namespace Lanlavik.Windows
{
	public class DataGridCellFocusManagerBehavior : FrameworkElementFocusManagerBehavior
	{
		protected override Type InternalGetType() => typeof(DataGridCell);

		internal static bool SetFocus(DataGridCell cell)
		{
			if (cell == null)
			{
				throw new ArgumentNullException(nameof(cell));
			}
			FocusManagerBehavior behavior = Controls.Internal.FocusManagerBehaviorFactory.GetBehavior(typeof(DataGridCell));
			Controls.Internal.FocusManagerContext context = behavior.GetContext(cell);
			return behavior.RestoreContext(context, out cell);
		}

		/// <summary>
		/// Returns true for any DataGridCell context, even when focus is only scheduled or does not
		/// succeed; returns false only when the context element is not a cell.
		/// </summary>
		public override bool RestoreContext<TUIElement>(Controls.Internal.FocusManagerContext context, out TUIElement nextVisualElement)
		{
			if (context == null)
			{
				throw new ArgumentNullException(nameof(context));
			}
			DataGridCell cell = context.Element as DataGridCell;
			nextVisualElement = default(TUIElement);
			if (cell == null)
			{
				return false;
			}
			if (!cell.IsKeyboardFocusWithin)
			{
				DataGridCell cell1 = cell;
				// A cell without a grid owner is replaced by the cell that the column's grid holds
				// for the same row item and column.
				if (cell.DataGridOwner == null)
				{
					DataGrid dataGrid = cell.Column.DataGridOwner;
					if (dataGrid != null)
					{
						cell1 = dataGrid.TryFindCell(cell.RowDataItem, cell.Column);
						if (cell1 == null)
						{
							// The cell is not available yet, so the queued work scrolls to it and
							// restores focus through the behavior registered for its runtime type.
							dataGrid.Dispatcher.BeginInvoke((Action)(() =>
							{
								dataGrid.ScrollIntoView(cell.RowDataItem, cell.Column);
								UIElement cell2 = dataGrid.TryFindCell(cell.RowDataItem, cell.Column);
								if (cell2 != null)
								{
									FocusManagerBehavior behavior = Controls.Internal.FocusManagerBehaviorFactory.GetBehavior(cell2.GetType());
									Controls.Internal.FocusManagerContext context2 = behavior.GetContext(cell2);
									behavior.RestoreContext(context2, out cell2);
								}
							}), System.Windows.Threading.DispatcherPriority.Render);
						}
					}
				}
				if (cell1 != null)
				{
					if (cell1.Column.DataGridOwner != null)
					{
						cell1.Column.DataGridOwner.SelectedItem = cell1.RowDataItem;
					}
					// Editable cells in an ExtendedDataGrid become the current cell and enter edit
					// mode; after BeginEdit, the cell content is focused only if focus is not
					// already inside it.
					if (!cell1.IsEditing && !ExtendedDataGridHelper.GetIsCellReadOnly(cell1))
					{
						ExtendedDataGrid dataGrid = cell1.Column.DataGridOwner as ExtendedDataGrid;
						if (dataGrid != null)
						{
							dataGrid.CurrentCell = new DataGridCellInfo(cell1);
							DataGridCell dataGridCell = dataGrid.CurrentCellContainerFromBase;
							if (dataGridCell != null)
							{
								dataGridCell.Focus();
							}
							dataGrid.BeginEdit(new RoutedEventArgs());
							if (dataGridCell != null)
							{
								UIElement ctrl = dataGridCell.Content as UIElement;
								if (ctrl != null && !ctrl.IsKeyboardFocusWithin)
								{
									ctrl.Focus();
								}
							}
						}
					}
					else if (cell1.EditingElement != null && (cell1.EditingElement.Focusable || cell1.EditingElement is ExtendedDatePicker))
					{
						// Reached for a cell that is editing or read-only; a DynamicControl editor
						// passes focus to its inner content control when that control is
						// focusable.
						DynamicControl dynCtrl = cell1.EditingElement as DynamicControl;
						if (dynCtrl != null)
						{
							FrameworkElement fe = dynCtrl.GetContentControl();
							if (fe != null && fe.Focusable)
							{
								fe.Focus();
							}
							else
							{
								dynCtrl.Focus();
							}
						}
						else
						{
							cell1.EditingElement.Focus();
						}
					}
					else
					{
						cell1.Focus();
					}
				}
			}
			else
			{
				// Focus is already inside the cell, so the cell is only scrolled into view.
				cell.BringIntoView();
			}
			return true;
		}

		public override bool Focus(DependencyObject visualElement)
		{
			// Anything other than a DataGridCell reaches the call as null; the result is true
			// regardless.
			UIFocusManager.SetFocusOnCellInternal(visualElement as DataGridCell);
			return true;
		}
	}
}
