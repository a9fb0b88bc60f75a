/*
 * Text input setting: on top of the text-base attributes, it adds a string TextWrapping attribute
 * and a boolean AcceptsReturn attribute.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TextInputSettingElement : TextBaseInputSettingType, IInputSettingElement
    {
        public TextInputSettingElement()
            : base()
        {
            Attributes.Add(new StringAttribute("TextWrapping") { ParentElementName = "TextInputSetting" });
            Attributes.Add(new BoolAttribute("AcceptsReturn") { ParentElementName = "TextInputSetting" });
        }
    }
}
