namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément DataGrid_Columns.
	/// </summary>
	public class DataGrid_ColumnsElement : ElementBase
	{
		/// <summary>
		/// Declares no attributes, so all PAML attributes on it stay raw.
		/// </summary>
		public DataGrid_ColumnsElement()
		{
		}
	}
}
