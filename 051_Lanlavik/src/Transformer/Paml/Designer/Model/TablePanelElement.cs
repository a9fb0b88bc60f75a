/*
 * Table panel element model: after the PanelType Background color, it adds horizontal and vertical
 * margins parsed as double values.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TablePanelElement : PanelType
    {
        #region CTOR

        public TablePanelElement()
        {
            Attributes.Add(new DoubleAttribute("HorizontalMargin") { ParentElementName = "TablePanel" });
            Attributes.Add(new DoubleAttribute("VerticalMargin") { ParentElementName = "TablePanel" });
        }

        #endregion
    }
}
