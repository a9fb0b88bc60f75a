/*
 * ElementBase subtype whose empty constructor registers no attributes of its own.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class Expander_ContextMenuElement : ElementBase
    {
        public Expander_ContextMenuElement()
        {
        }
    }
}
