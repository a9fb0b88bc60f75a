/*
 * ElementBase subtype with no attributes or behaviour beyond its base.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class GroupBox_ContextMenuElement : ElementBase 
    {
        public GroupBox_ContextMenuElement()
        {
        }
    }
}
