namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément ContextMenu_Items.
	/// </summary>
	public class ContextMenu_ItemsElement : ElementBase
	{
		#region Constructors

		/// <summary>
		/// Declares no attributes, so all PAML attributes on it stay raw.
		/// </summary>
		public ContextMenu_ItemsElement()
		{
		}

		#endregion
	}
}
