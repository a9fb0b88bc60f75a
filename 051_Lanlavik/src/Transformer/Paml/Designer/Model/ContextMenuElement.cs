namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément ContextMenu.
	/// </summary>
	public class ContextMenuElement : ContextMenuType
	{
		#region Constructors

		/// <summary>
		/// Declares no attributes of its own.
		/// </summary>
		public ContextMenuElement()
		{
		}

		#endregion
	}
}
