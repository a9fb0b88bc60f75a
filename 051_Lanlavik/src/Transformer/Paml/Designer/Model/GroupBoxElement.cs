/*
 * Group box element model: a labeled, colored control that adds only an Icon string.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class GroupBoxElement : LabeledContentControlType
    {
        #region CTOR

        public GroupBoxElement()
        {
            Attributes.Add(new StringAttribute("Icon") { ParentElementName = "GroupBox" });
        }

        #endregion
    }
}
