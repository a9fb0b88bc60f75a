/*
 * ElementBase subtype that declares no attributes in its own constructor.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class InputColumn_SettingElement : ElementBase
    {
        public InputColumn_SettingElement()
        {
        }
    }
}
