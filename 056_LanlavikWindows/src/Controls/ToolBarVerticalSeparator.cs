/*
 * A toolbar separator usable as a ribbon control, with its default style looked up under its own
 * type instead of Separator's.
 */
using System.Windows.Controls;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
    public class ToolBarVerticalSeparator : Separator, Microsoft.Windows.Controls.Ribbon.IRibbonControl
    {
        static ToolBarVerticalSeparator()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof (ToolBarVerticalSeparator), new FrameworkPropertyMetadata(typeof (ToolBarVerticalSeparator)));
        }
    }
}
