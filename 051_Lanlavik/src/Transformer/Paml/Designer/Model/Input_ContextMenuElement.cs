/*
 * ElementBase subtype whose constructor leaves the attribute list as the base built it.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class Input_ContextMenuElement : ElementBase
    {
        public Input_ContextMenuElement()
        {
        }
    }
}
