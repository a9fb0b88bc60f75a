/*
 * ColumnGroup model element; its constructor adds three string attributes, each tagged with the
 * ColumnGroup parent name.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
	/// <summary>
	/// Représente un élément ColumnGroup.
	/// </summary>
	public class ColumnGroupElement : ElementBase
	{
		#region Constructors

		public ColumnGroupElement()
		{
			Attributes.Add(new StringAttribute("Label") { ParentElementName = "ColumnGroup" });
			Attributes.Add(new StringAttribute("Id") { ParentElementName = "ColumnGroup" });
			// IndexedName is flagged IsAttributeReadOnly, so the tree view shows it without
			// editing it.
			Attributes.Add(new StringAttribute("IndexedName") { ParentElementName = "ColumnGroup", IsAttributeReadOnly = true });
		}
		#endregion
	}
}
