/*
 * Picks a row template: a FilterElementView with a Filter gets the FilterTemplate resource, one
 * with only a Group gets GroupTemplate, and anything else, or a non-FrameworkElement container,
 * gets null.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.AdvancedFilter
{
    public class FiltersDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;

            if (element != null && item != null && item is FilterElementView)
            {
                // Filter wins over Group when both are set.
                if (((FilterElementView) item).Filter != null)
                {
                    return element.FindResource("FilterTemplate") as DataTemplate;
                }
                else if (((FilterElementView) item).Group != null)
                {
                    return element.FindResource("GroupTemplate") as DataTemplate;
                }
            }

            return null;
        }
    }
}
