/*
 * Search control element model: a colored control whose only own attribute is the TargetGrid
 * string.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class SearchControlElement : ControlType
    {
        #region CTOR

        public SearchControlElement()
        {
            Attributes.Add(new StringAttribute("TargetGrid") { ParentElementName = "SearchControl" });
        }

        #endregion
    }
}
