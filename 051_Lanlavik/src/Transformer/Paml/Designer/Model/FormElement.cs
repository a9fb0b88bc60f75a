/*
 * Form element model; it adds no attributes to those of ElementBase.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class FormElement : ElementBase
    {
        #region CTOR

        public FormElement()
        {
        }

        #endregion
    }
}
