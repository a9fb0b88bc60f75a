/*
 * Label input setting inheriting only the parameter Id and Description attributes.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class LabelInputSettingElement : InputSettingBaseType, IInputSettingElement
    {
        public LabelInputSettingElement()
            : base()
        {
        }
    }
}
