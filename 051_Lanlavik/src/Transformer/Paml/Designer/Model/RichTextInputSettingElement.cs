/*
 * Rich text input setting that adds a boolean AcceptsReturn attribute after the inherited Id and
 * Description.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class RichTextInputSettingElement : InputSettingBaseType, IInputSettingElement
    {
        public RichTextInputSettingElement()
            : base()
        {
            Attributes.Add(new BoolAttribute("AcceptsReturn") { ParentElementName = "RichTextInputSetting" });
        }
    }
}
