/*
 * A template column whose tooltip text comes from its TooltipValue property. PrepareTypeTooltip
 * builds a left-aligned text block coloured by the FontColor23 application resource.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Windows.Controls
{
    public class DisplayDataTemplateColumn : ExtendedDataGridTemplateColumn, IDisplayDataColumn
    {
        /// <summary>
        /// Defaults to an empty string, so an unset tooltip shows no text.
        /// </summary>
        public static readonly DependencyProperty TooltipValueProperty = DependencyProperty.Register("TooltipValue", typeof(string),
            typeof(DisplayDataTemplateColumn), new UIPropertyMetadata(string.Empty));
        public string TooltipValue
        {
            get { return (string)GetValue(TooltipValueProperty); }
            set { SetValue(TooltipValueProperty, value); }
        }

        public FrameworkElement PrepareTypeTooltip()
        {
            var tooltip = new ExtendedTextBlock
            {
                TextAlignment = TextAlignment.Left,
                HorizontalAlignment = HorizontalAlignment.Left,
                Foreground = (Brush)Application.Current.Resources["FontColor23"]
            };
            // A binding on TooltipValue is copied onto the text block so the tooltip follows the
            // bound source; with no binding, the current value is copied once and later changes do
            // not show.
            Binding binding = BindingOperations.GetBinding(this, TooltipValueProperty);
            if (binding != null)
                tooltip.SetBinding(TextBlock.TextProperty, binding);
            else
                tooltip.Text = TooltipValue;
            return tooltip;
        }

    }
}
