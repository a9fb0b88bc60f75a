/*
 * Drag event data: the constructor wraps the selected items in a read-only view, and handlers fill
 * in Data and AllowedEffects.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Lanlavik.Windows.Controls
{
	public class ExtendedDragEventArgs : EventArgs
	{
		#region Members

		private object _data;
		private DragDropEffects _allowedEffects;
		private readonly ReadOnlyCollection<object> _selectedItems;

		#endregion

		#region Constructor

		internal ExtendedDragEventArgs(IList<object> selectedItems)
		{
			// ReadOnlyCollection wraps without copying, so later changes to the list show through;
			// a null list throws ArgumentNullException.
			_selectedItems = new ReadOnlyCollection<object>(selectedItems);
		}

		#endregion

		#region Properties

		public object Data
		{
			get { return _data; }
			set { _data = value; }
		}

		public DragDropEffects AllowedEffects
		{
			get { return _allowedEffects; }
			set { _allowedEffects = value; }
		}

		public ReadOnlyCollection<object> SelectedItems
		{
			get { return _selectedItems; }
		}

		#endregion
	}
}
