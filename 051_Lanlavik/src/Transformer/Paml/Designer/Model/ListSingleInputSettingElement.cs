/*
 * Single-selection list setting; its attributes all come from the list base constructor.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class ListSingleInputSettingElement : ListBaseInputSettingType, IInputSettingElement
    {
        public ListSingleInputSettingElement()
            : base()
        {
        }
    }
}
