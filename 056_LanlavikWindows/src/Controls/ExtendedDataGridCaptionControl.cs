/*
 * Shows a grid's captions in a popup anchored to a given element. Each call creates a new Popup
 * that holds a caption control wrapped in ExtendedDataGridCaptionPopupControl, with its items
 * bound to the grid's Captions.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
	public class ExtendedDataGridCaptionControl : ItemsControl
	{
		internal static void ShowPopup(UIElement placementTarget, ExtendedDataGrid parentDataGrid)
		{
			Popup popup = new Popup();
			popup.PlacementTarget = placementTarget;
			// With StaysOpen false, the popup closes when the user clicks outside it.
			popup.StaysOpen = false;

			ExtendedDataGridCaptionControl extendedDataGridCaptionControl = new ExtendedDataGridCaptionControl();
			Binding binding = new Binding("Captions");
			binding.Source = parentDataGrid;

			extendedDataGridCaptionControl.SetBinding(ItemsControl.ItemsSourceProperty, binding);

			ExtendedDataGridCaptionPopupControl extendedDataGridCaptionPopupControl = new ExtendedDataGridCaptionPopupControl();

			extendedDataGridCaptionPopupControl.Content = extendedDataGridCaptionControl;

			popup.Child = extendedDataGridCaptionPopupControl;

			popup.IsOpen = true;
		}
	}
}
