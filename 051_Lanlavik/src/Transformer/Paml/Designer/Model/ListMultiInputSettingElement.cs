/*
 * Multi-selection list setting; all attributes come from ListBaseInputSettingType's constructor
 * chain.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class ListMultiInputSettingElement : ListBaseInputSettingType, IInputSettingElement
    {
        public ListMultiInputSettingElement()
            : base()
        {

        }
    }
}
