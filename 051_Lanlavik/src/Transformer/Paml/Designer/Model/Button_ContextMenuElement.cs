namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément Button_ContextMenu.
	/// </summary>
	public class Button_ContextMenuElement : ElementBase
	{
		#region Constructors

		/// <summary>
		/// Declares no attributes, so every PAML attribute on it is kept as a raw string.
		/// </summary>
		public Button_ContextMenuElement()
		{
		}

		#endregion
	}
}
