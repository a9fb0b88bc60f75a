/*
 * Radio input setting: adds a GroupName string attribute after those from BoolInputSettingType's
 * constructor.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class RadioInputSettingElement : BoolInputSettingType, IInputSettingElement
    {
        public RadioInputSettingElement()
            : base()
        {
            Attributes.Add(new StringAttribute("GroupName") { ParentElementName = "RadioInputSetting" });
        }
    }
}
