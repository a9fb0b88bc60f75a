/*
 * ElementBase subtype with an empty constructor and no own attributes.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TabControl_ItemsElement : ElementBase
    {
        public TabControl_ItemsElement()
        {
        }
    }
}
