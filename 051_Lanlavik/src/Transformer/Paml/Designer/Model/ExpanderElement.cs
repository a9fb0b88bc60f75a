/*
 * Expander element model: it inherits the Label header and the two colors, then adds whether it is
 * expanded and its expansion direction.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class ExpanderElement : LabeledContentControlType
    {
        #region CTOR

        public ExpanderElement()
        {
            Attributes.Add(new BoolAttribute("IsExpanded") { ParentElementName = "Expander" });
            Attributes.Add(new ExpandDirectionEnumAttribute("ExpandDirection") { ParentElementName = "Expander" });
        }

        #endregion
    }
}
