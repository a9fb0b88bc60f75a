/*
 * Event data pairing a current and a previous item with the column in focus. Handlers may set
 * Handled and change LostFocusColumn; the other values are fixed at construction.
 */
using System;

using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Controls
{
	public class PreviousDataValueCopyingEventArgs : EventArgs
	{
		#region Fields
		private bool   _handled;
		private object _currentItem;
		private object _previousItem;
		private DataGridColumn _currentColumn;
		private DataGridColumn _lostFocusColumn;
		#endregion

		#region Constructors
		/// <summary>
		/// This constructor is private, so instances come only from the internal constructor.
		/// </summary>
		private PreviousDataValueCopyingEventArgs()
		{

		}
		internal PreviousDataValueCopyingEventArgs(
			DataGridColumn currentColumn,
			object currentItem,
			object previousItem
		)
		{
			_currentColumn = currentColumn;
		    // LostFocusColumn starts equal to the current column until a handler assigns another.
		    _lostFocusColumn = currentColumn;
			_currentItem = currentItem;
			_previousItem = previousItem;
		}
		#endregion

		#region Propriétés

		public bool Handled
		{
			get { return _handled; }
			set { _handled = value; }
		}

		public object CurrentItem
		{
			get { return _currentItem; }
		}

		public object PreviousItem
		{
			get { return _previousItem; }
		}

		public DataGridColumn CurrentColumn
		{
			get { return _currentColumn; }
		}

        public DataGridColumn LostFocusColumn
        {
            get { return _lostFocusColumn; }
            set { _lostFocusColumn = value; }
        }

		#endregion
	}
}
