/*
 * ElementBase subtype that leaves the inherited attribute list untouched.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TabItem_ContextMenuElement : ElementBase
    {
        public TabItem_ContextMenuElement()
        {
        }
    }
}
