/*
 * Tab control element model: it derives from VisualElementType directly, so it does not get the
 * ControlType colors; it adds IsExpanded and an integer SelectedIndex.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class TabControlElement : VisualElementType
    {
        #region CTOR

        public TabControlElement()
        {
            Attributes.Add(new BoolAttribute("IsExpanded") { ParentElementName = "TabControl" });
            Attributes.Add(new IntAttribute("SelectedIndex") { ParentElementName = "TabControl" });
        }

        #endregion
    }
}
