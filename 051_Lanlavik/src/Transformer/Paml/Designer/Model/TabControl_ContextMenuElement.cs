/*
 * ElementBase subtype adding neither attributes nor behaviour to its base.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TabControl_ContextMenuElement : ElementBase 
    {
        public TabControl_ContextMenuElement()
        {
        }
    }
}
