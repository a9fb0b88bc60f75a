using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Custom DataGridColumn to display comments with special formatting.
	/// </summary>
	public class DisplayDataCommentColumn : ExtendedDataGridCommentColumn, IDisplayDataColumn, IExtendedDataGridColumn, IComponentFunction
	{
		/// <summary>
		/// Prepares the data tooltip
		/// </summary>
		/// <returns>The realized data tooltip</returns>
		FrameworkElement IDisplayDataColumn.PrepareTypeTooltip()
		{
			// The tooltip reuses the column's own binding, so it shows the same text as the cell.
			ExtendedTextBlock textBlock = new ExtendedTextBlock();
			textBlock.HorizontalAlignment = HorizontalAlignment.Left;
			textBlock.Foreground = (System.Windows.Media.Brush)Application.Current.Resources["FontColor23"];
			// With no binding, the text block is still returned, but empty.
			if (Binding != null)
			{
				textBlock.SetBinding(System.Windows.Controls.TextBlock.TextProperty, Binding);
			}

			return textBlock;
		}

		/// <summary>
		/// Explicit implementation that forwards to the base column's sort flag.
		/// </summary>
		bool IExtendedDataGridColumn.CanUserSort
		{
			get { return base.CanUserSort; }
			set { base.CanUserSort = value; }
		}
	}
}
