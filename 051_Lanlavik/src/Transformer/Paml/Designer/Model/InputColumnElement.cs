/*
 * Declares an input column's attribute set: its constructor adds ten typed attributes in a fixed
 * order, each tagged with ParentElementName InputColumn.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class InputColumnElement : ElementBase
    {
        #region CTOR

        public InputColumnElement()
        {
            // The base constructor has already run, so these are appended after any attributes
            // ElementBase adds.
            Attributes.Add(new DoubleAttribute("Width") { ParentElementName = "InputColumn" });
            Attributes.Add(new StringAttribute("Value") { ParentElementName = "InputColumn" });
            Attributes.Add(new SettingAttribute("Setting") { ParentElementName = "InputColumn" });
            Attributes.Add(new StringAttribute("Label") { ParentElementName = "InputColumn" });
            Attributes.Add(new RightTypeEnumAttribute("Accessibility") { ParentElementName = "InputColumn" });
            Attributes.Add(new StringAttribute("CellAccessibility") { ParentElementName = "InputColumn" });
            Attributes.Add(new TextWrappingEnumAttribute("HeaderTextWrapping") { ParentElementName = "InputColumn" });
            Attributes.Add(new StringAttribute("ColumnGroupId") { ParentElementName = "InputColumn" });
            Attributes.Add(new BoolAttribute("DisplayFooterTotal") { ParentElementName = "InputColumn" });
            // IndexedName is the only attribute of this element marked read-only.
            Attributes.Add(new StringAttribute("IndexedName") { ParentElementName = "InputColumn", IsAttributeReadOnly = true });
        }

        #endregion
    }
}
