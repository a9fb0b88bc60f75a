/*
 * Abstract view base for boolean input settings; it adds nothing to the input setting view.
 */
namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    public abstract class BoolInputSettingTypeView<TElement> : InputSettingBaseTypeView<TElement>  where TElement: Lanlavik.Transformer.Paml.Designer.Model.BoolInputSettingType
    {
        protected BoolInputSettingTypeView() { }
    }
}
