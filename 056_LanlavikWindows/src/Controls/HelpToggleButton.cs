/*
 * Gives an ActionListToggleButton the theme's help icon and a localized help tooltip, both looked
 * up afresh on every read.
 */
using System.Windows.Media;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Ribbon toggle button giving access to help.
    /// </summary>
    public class HelpToggleButton : ActionListToggleButton
    {
        public override ImageSource ActionListToggleButtonImage
        {
            get
            {
                // The as-cast gives null when the resource is not an ImageSource.
                return ThemeHelper.FindResource("IconeAideRuban") as ImageSource;
            }
        }

        public override string ActionListToggleButtonToolTip
        {
            get
            {
                return FrameworkResources.Instance.GetString("Ribbon.Help");
            }
        }
    }
}
