/*
 * Abstract view base for list-based input settings; it adds nothing to the input setting view.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public abstract class ListBaseInputSettingTypeView<TElement> : InputSettingBaseTypeView<TElement> where TElement : ListBaseInputSettingType
    {
        protected ListBaseInputSettingTypeView() { }
    }
}
