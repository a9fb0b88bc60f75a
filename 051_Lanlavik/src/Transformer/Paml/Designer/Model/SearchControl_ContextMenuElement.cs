/*
 * ElementBase subtype whose constructor registers no attributes.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class SearchControl_ContextMenuElement : ElementBase
    {
        public SearchControl_ContextMenuElement()
        {
        }
    }
}
