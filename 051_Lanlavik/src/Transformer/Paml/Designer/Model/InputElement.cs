/*
 * Input element model: besides the two colors, it holds a string Value and a Setting attribute of
 * its own kind.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class InputElement : ControlType
    {
        #region CTOR

        public InputElement()
        {
            Attributes.Add(new StringAttribute("Value") { ParentElementName = "Input" });
            Attributes.Add(new SettingAttribute("Setting") { ParentElementName = "Input" });
        }

        #endregion
    }
}
