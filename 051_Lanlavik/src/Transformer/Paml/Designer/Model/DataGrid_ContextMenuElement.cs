namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément DataGrid_ContextMenu.
	/// </summary>
	public class DataGrid_ContextMenuElement : ElementBase
	{
		#region Constructors

		/// <summary>
		/// Declares no attributes, so all PAML attributes on it stay raw.
		/// </summary>
		public DataGrid_ContextMenuElement()
		{
		}

		#endregion
	}
}
