using System.Windows.Controls;
using System.Windows;
using Microsoft.Windows.Controls.Ribbon;
using Microsoft.Windows.Controls.Primitives;
using Lanlavik;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// An extended version of <see cref="Microsoft.Windows.Controls.Ribbon.SplitButtonMenuItemStyleSelector"/> 
    /// to solve issues fixed on WPFToolkit 3.6
    /// </summary>
    public class ExtendedSplitButtonMenuItemStyleSelector : SplitButtonMenuItemStyleSelector
    {
        /// <summary>
        /// Items that are already MenuItems keep the default style by returning null.
        /// </summary>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is MenuItem)
            {
                return null;
            }
            else if (item is System.Windows.Media.Visual)
            {
                // required to fix a bug with menuitem visual parent
                // the Visual must be wrapped inside a MenuItem
                Style style = new Style(typeof(MenuItem));
                ControlTemplate template = new ControlTemplate(typeof(MenuItem));

                style.Setters.Add(new Setter(Control.TemplateProperty, template));
                // The wrapper takes no focus, so keyboard focus stays off the visual's host.
                style.Setters.Add(new Setter(Control.FocusableProperty, false));

                FrameworkElementFactory fef = new FrameworkElementFactory(typeof(ContentPresenter));
                fef.SetValue(ContentPresenter.ContentSourceProperty, "Header");
                template.VisualTree = fef;

                // The style is built anew for each Visual item and sealed before it is returned.
                style.Seal();
                return style;
            }

            return null;
        }
    }
}
