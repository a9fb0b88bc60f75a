namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément DataGrid_ColumnGroups.
	/// </summary>
	public class DataGrid_ColumnGroupsElement : ElementBase
	{
		#region Constructors

		/// <summary>
		/// Declares no attributes, so all PAML attributes on it stay raw.
		/// </summary>
		public DataGrid_ColumnGroupsElement()
		{
		}

		#endregion
	}
}
