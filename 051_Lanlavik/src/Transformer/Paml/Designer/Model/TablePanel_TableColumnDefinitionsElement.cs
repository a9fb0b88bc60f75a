/*
 * ElementBase subtype with an empty constructor and nothing registered.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TablePanel_TableColumnDefinitionsElement : ElementBase
    {
        public TablePanel_TableColumnDefinitionsElement()
        {
        }
    }
}
