/*
 * ElementBase subtype with no attributes added in its constructor.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class Navigator_ContextMenuElement : ElementBase
    {
        public Navigator_ContextMenuElement()
        {
        }
    }
}
