/*
 * ElementBase subtype whose constructor adds no attributes of its own.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TablePanel_ContextMenuElement : ElementBase
    {
        public TablePanel_ContextMenuElement()
        {
        }
    }
}
