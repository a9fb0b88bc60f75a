/*
 * Data grid element model: after the two ControlType colors, it declares a name, four row and
 * column flags, a selection mode and the item and selection attributes, each tagged with DataGrid.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class DataGridElement : ControlType
    {
        #region CTOR

        public DataGridElement()
        {
            Attributes.Add(new StringAttribute("Name") { ParentElementName = "DataGrid" });
            Attributes.Add(new BoolAttribute("DisplayAlternatingRows") { ParentElementName = "DataGrid" });
            Attributes.Add(new BoolAttribute("AutoGenerateColumns") { ParentElementName = "DataGrid" });
            Attributes.Add(new BoolAttribute("CanUserAddRows") { ParentElementName = "DataGrid" });
            Attributes.Add(new BoolAttribute("CanUserDeleteRows") { ParentElementName = "DataGrid" });
            Attributes.Add(new SelectionModeEnumAttribute("SelectionMode") { ParentElementName = "DataGrid" });
            Attributes.Add(new StringAttribute("Items") { ParentElementName = "DataGrid" });
            // SelectedIndex is declared as a string here, unlike the IntAttribute that TabControl
            // uses for the same name.
            Attributes.Add(new StringAttribute("SelectedIndex") { ParentElementName = "DataGrid" });
            Attributes.Add(new StringAttribute("SelectedItem") { ParentElementName = "DataGrid" });
            Attributes.Add(new StringAttribute("SelectedItems") { ParentElementName = "DataGrid" });
        }

        #endregion
    }
}
