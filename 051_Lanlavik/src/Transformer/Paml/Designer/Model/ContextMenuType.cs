namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément ContextMenuType.
	/// </summary>
	public abstract class ContextMenuType : ElementBase
	{
		#region Constructors

		/// <summary>
		/// Adds no attributes.
		/// </summary>
		public ContextMenuType()
		{

		}
		#endregion
	}
}
