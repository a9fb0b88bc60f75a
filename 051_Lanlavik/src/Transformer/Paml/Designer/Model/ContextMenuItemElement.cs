/*
 * ContextMenuItem model element with three string attributes created in advance.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément ContextMenuItem.
	/// </summary>
	public class ContextMenuItemElement : ElementBase
	{
		#region Constructors

		public ContextMenuItemElement()
		{
			// Each starts with IsDefaultValue true and an empty value, so it is not written to
			// PAML until changed.
			Attributes.Add(new StringAttribute("Label") { ParentElementName = "ContextMenuItem" });
			Attributes.Add(new StringAttribute("Action") { ParentElementName = "ContextMenuItem" });
			Attributes.Add(new StringAttribute("ActionParameter") { ParentElementName = "ContextMenuItem" });
		}
		#endregion
	}
}
