using System;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Data for a cell focus event. ColumnName stays null until the raiser sets it.
	/// </summary>
	public class DataGridCellFocusEventArgs : EventArgs
	{
		#region Fields
		private string _columnName;
		#endregion

		#region Constructors
		internal DataGridCellFocusEventArgs()
		{

		}
		#endregion

		#region Propriétés
		/// <summary>
		/// Nom de la colonne associée à la cellule
		/// </summary>
		public string ColumnName
		{
			get { return _columnName; }
			set { _columnName = value; }
		}

		#endregion
	}
}
