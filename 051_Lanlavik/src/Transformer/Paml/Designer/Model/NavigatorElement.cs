/*
 * Navigator element model: after the ControlType colors, it adds a Buttons attribute plus
 * TargetGrid and Context strings.
 */
namespace Lanlavik.Transformer.Paml.Designer.Model
{
    public class NavigatorElement : ControlType
    {
        #region CTOR

        public NavigatorElement()
        {
            Attributes.Add(new ButtonsAttribute("Buttons") { ParentElementName = "Navigator" });
            Attributes.Add(new StringAttribute("TargetGrid") { ParentElementName = "Navigator" });
            Attributes.Add(new StringAttribute("Context") { ParentElementName = "Navigator" });
        }

        #endregion
    }
}
