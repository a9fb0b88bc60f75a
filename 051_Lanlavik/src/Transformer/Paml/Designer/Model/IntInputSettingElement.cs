/*
 * Integer input setting: adds nothing beyond the inherited Information and TextAlignment
 * attributes.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class IntInputSettingElement : TextBaseInputSettingType, IInputSettingElement
    {
        #region CTOR

        public IntInputSettingElement() 
            : base()
        {
        }

        #endregion
    }
}
