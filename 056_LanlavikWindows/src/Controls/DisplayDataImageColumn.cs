/*
 * Image column that either uses its own Binding or takes the ImagePathBinding of its
 * DisplayDataItemsControl. The tooltip image is built from the column's own binding only, and no
 * element is returned while the parent binding is in use.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Represents a custom column which will display an image in grid.
	/// </summary>
	public class DisplayDataImageColumn : ExtendedDataGridImageColumn, IDisplayDataColumn, IExtendedDataGridColumn, IComponentFunction
	{
		#region Fields

		private bool _shouldUseParentImagePathBinding = false;
		private DisplayDataItemsControl _itemsControl = null;

		#endregion

		#region Properties

		/// <summary>
		/// Autorise l'utilisation de l'ImagePathBinding défini sur le DataGridItemsControl.
		/// </summary>
		public bool ShouldUseParentImagePathBinding
		{
			get
			{
				return _shouldUseParentImagePathBinding;
			}
			set
			{
				// On any change of the flag, when an items control is known, the column's Binding
				// is replaced by that control's ImagePathBinding.
				if (value != _shouldUseParentImagePathBinding)
				{
					_shouldUseParentImagePathBinding = value;
					if (ItemsControl != null)
					{
						Binding = ItemsControl.ImagePathBinding;
					}
				}
			}
		}

		internal DisplayDataItemsControl ItemsControl
		{
			get
			{
				return _itemsControl;
			}
			set
			{
				// On a new value, the Binding is refreshed from the column's DataGridOwner, cast
				// to DisplayDataItemsControl, when the parent-binding flag is set.
				if (value != _itemsControl)
				{
					_itemsControl = value;
					DisplayDataItemsControl dataGrid = (DisplayDataItemsControl)DataGridOwner;
					if (dataGrid != null && ShouldUseParentImagePathBinding)
					{
						Binding = dataGrid.ImagePathBinding;
					}
				}
			}
		}

		#endregion

		#region IDisplayDataColumn members

		/// <summary>
		/// Prepares the data tooltip
		/// </summary>
		/// <returns>The realized data tooltip</returns>
		FrameworkElement IDisplayDataColumn.PrepareTypeTooltip()
		{
			if (ShouldUseParentImagePathBinding == false)
			{
				Image image = new Image();

				// Only a plain Binding is accepted here; a MultiBinding or other BindingBase
				// throws NotSupportedException. ImageSourceConverter is forced so that a path or
				// URI value yields an ImageSource.
				Binding binding = Binding as Binding;
				if (binding == null)
					throw new NotSupportedException();

				Binding imageBinding = Lanlavik.Windows.Data.BindingHelper.GetCopyBinding(binding);
				if (imageBinding != null && !(imageBinding.Converter is ImageSourceConverter))
				{
					imageBinding.Converter = new ImageSourceConverter();
				}

				image.SetBinding(Image.SourceProperty, imageBinding);
				return image;
			}
			return null;
		}
		#endregion

		bool IExtendedDataGridColumn.CanUserSort
		{
			get { return base.CanUserSort; }
			set { base.CanUserSort = value; }
		}
	}
}
