/*
 * Abstract ParamBaseType subtype adding nothing; it inherits Id and Description.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public abstract class InputSettingBaseType : ParamBaseType
    {
        #region CTOR

        public InputSettingBaseType()
        {
        }

        #endregion
    }
}
