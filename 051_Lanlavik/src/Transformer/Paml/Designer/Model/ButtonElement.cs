/*
 * Button element model: it adds its own attributes after the Background and Foreground colors that
 * the ControlType constructor declares first.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class ButtonElement : ControlType
    {
        #region CTOR

        public ButtonElement()
        {
            Attributes.Add(new StringAttribute("Content") { ParentElementName = "Button" });
            Attributes.Add(new StringAttribute("Icon") { ParentElementName = "Button" });
            Attributes.Add(new StringAttribute("Action") { ParentElementName = "Button" });
            Attributes.Add(new StringAttribute("ActionParameter") { ParentElementName = "Button" });
            // Type is the only attribute here parsed as an enumeration; the other four are plain
            // strings.
            Attributes.Add(new ButtonTypeEnumAttribute("Type") { ParentElementName = "Button" });
        }

        #endregion
    }
}
