/*
 * Column definition element with a double Width attribute and a read-only string IndexedName, both
 * tagged TableColumnDefinition.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TableColumnDefinitionElement : ElementBase
    {
        #region CTOR

        public TableColumnDefinitionElement()
        {
            Attributes.Add(new DoubleAttribute("Width") { ParentElementName = "TableColumnDefinition" });
            Attributes.Add(new StringAttribute("IndexedName") { ParentElementName = "TableColumnDefinition", IsAttributeReadOnly = true });
        }

        #endregion
    }
}
