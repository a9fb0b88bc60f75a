/*
 * Abstract view base for text-based input settings; it adds nothing to the input setting view.
 */
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public abstract class TextBaseInputSettingTypeView<TElement> : InputSettingBaseTypeView<TElement> where TElement : TextBaseInputSettingType
    {
        protected TextBaseInputSettingTypeView() { }
    }
}
