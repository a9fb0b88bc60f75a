/*
 * Tab item element model; it adds nothing to the inherited Label and colors.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TabItemElement : LabeledContentControlType
    {
        #region CTOR

        public TabItemElement()
        {
        }

        #endregion
    }
}
