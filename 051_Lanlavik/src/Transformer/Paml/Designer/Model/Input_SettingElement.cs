/*
 * ElementBase subtype with an empty constructor and no own attributes.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class Input_SettingElement : ElementBase
    {
        public Input_SettingElement()
        {
        }
    }
}
