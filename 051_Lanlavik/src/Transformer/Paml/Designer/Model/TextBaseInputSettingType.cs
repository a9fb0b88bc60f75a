/*
 * Abstract base for text-like input settings: after the parameter attributes, it adds a string
 * Information attribute and an enum TextAlignment attribute.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public abstract class TextBaseInputSettingType : InputSettingBaseType
    {
        #region CTOR

        public TextBaseInputSettingType()
        {
            Attributes.Add(new StringAttribute("Information") { ParentElementName = "TextBaseInputSettingType"});
            Attributes.Add(new TextAlignmentEnumAttribute("TextAlignment") {ParentElementName = "TextInputSetting" });
        }

        #endregion
    }
}
