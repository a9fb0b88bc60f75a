/*
 * Multi-value converter that gives a DataGridCell, passed as values[0], the border thickness
 * outlining the focused cell, a focused row or the selected row. Nothing is drawn unless the cell
 * belongs to a grid that has a selected item. Cell focus or a validation error template takes
 * priority over row focus, which in turn takes priority over selection.
 */
using System;
using System.Windows;
using System.Windows.Data;

using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
	public class DataGridCellToThicknessConverter : IMultiValueConverter
	{
		#region IMultiValueConverter Members

		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (values == null)
			{
				return null;
			}

			Thickness result = new Thickness(0);

			DataGridCell dataGridCell = (DataGridCell)values[0];

			if (dataGridCell.DataGridOwner != null
              && dataGridCell.DataGridOwner.SelectedItem != null)
			{
				// The Essential201803 theme always counts as single selection, which enables the
				// left edge on the first column.
				bool singleSelectionMode = dataGridCell.DataGridOwner.SelectionMode == DataGridSelectionMode.Single || Themes.ThemeHelper.Theme == Themes.ThemeIds.Essential201803;

				if (dataGridCell.IsKeyboardFocusWithin
               || !String.IsNullOrEmpty(Data.ValidationManager.GetErrorTemplateName(dataGridCell)))
				{
					// Target the cell
					result = new Thickness(2);
				}
				else if (dataGridCell.RowOwner.IsKeyboardFocusWithin)
				{
					// Target the row
					result = new Thickness(0, 0, 0, 2);
				}
				else if (dataGridCell.RowOwner.IsSelected)
				{
					// Only the row holding SelectedItem is outlined, so other selected rows in
					// extended mode get zero. Neighbouring cells form one rectangle: with three
					// columns in single mode the first gets (2,2,0,2), the middle (0,2,0,2) and
					// the last (0,2,2,2); a lone column gets 2 on every side.
					if (dataGridCell.DataContext == dataGridCell.DataGridOwner.SelectedItem)
					{
						// Target the row selected if it is the last column
						if (ExtendedDataGridUtils.IsLastColumn(dataGridCell.DataGridOwner, new  DataGridCellInfo(dataGridCell)))
						{
							if (singleSelectionMode && ExtendedDataGridUtils.IsFirstColumn(dataGridCell.DataGridOwner, new DataGridCellInfo(dataGridCell)))
							{
								result = new Thickness(2, 2, 2, 2);
							}
							else
							{
								result = new Thickness(0, 2, 2, 2);
							}
						}
						// Target the row selected if it is the first column and singleSelectionMode is activated
						else if (ExtendedDataGridUtils.IsFirstColumn(dataGridCell.DataGridOwner, new DataGridCellInfo(dataGridCell)) && singleSelectionMode)
						{
							result = new Thickness(2, 2, 0, 2);
						}
						// Target the row selected
						else
						{
							result = new Thickness(0, 2, 0, 2);
						}
					}
				}
			}

			return result;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		#endregion
	}
}
