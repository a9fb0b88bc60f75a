/*
 * ElementBase subtype declaring no attributes beyond its base.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TablePanel_TableRowsElement : ElementBase 
    {
        public TablePanel_TableRowsElement()
        {
        }
    }
}
