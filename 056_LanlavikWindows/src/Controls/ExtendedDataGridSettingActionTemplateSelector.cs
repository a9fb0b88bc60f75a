/*
 * Picks the template for an entry in the grid's settings menu: a separator MenuActionBase gets the
 * separator template, a CaptionAction gets the caption template, and every other item, including
 * null, gets the basic action template, each looked up by key through ThemeHelper.
 */
namespace Lanlavik.Windows.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using Lanlavik.Windows.Themes;
    using Lanlavik.Windows.Input.Primitives;

    public class ExtendedDataGridSettingActionTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            MenuActionBase menuAction = item as MenuActionBase;
            if (menuAction != null && menuAction.IsSeparator)
            {
                return ThemeHelper.FindResource("SettingActionSeparatorDataTemplate") as DataTemplate;
            }
            else if (item is CaptionAction)
            {
                return ThemeHelper.FindResource("CaptionActionDataTemplate") as DataTemplate;
            }

            return ThemeHelper.FindResource("BasicSettingActionDataTemplate") as DataTemplate;
        }
    }
}
