/*
 * XAML markup extension that finds the display data mode group whose Id exactly equals
 * VariableName and returns the theme resource named by its ResourceId. An unknown name yields the
 * name in brackets, such as "[Foo]", so the gap shows on screen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using System.Windows.Markup;

namespace Lanlavik.Windows.Controls
{
    [MarkupExtensionReturnType(typeof(DisplayDataModesAvailablesBase))]
    public class DisplayDataModesAvailableExtension : MarkupExtension
    {
        public DisplayDataModesAvailableExtension()
        { }

        /// <summary>
        /// Lets XAML pass the group id as a positional argument instead of setting VariableName.
        /// </summary>
        public DisplayDataModesAvailableExtension(string enumType)
        {
            VariableName = enumType;
        }

        public string VariableName { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            DisplayDataModeGroup displayDataModeTyped = DisplayDataMode.Groups.Find(item => string.Equals(item.Id, VariableName));
            return displayDataModeTyped == null ? "[" + VariableName + "]" : Lanlavik.Windows.Themes.ThemeHelper.FindResource(displayDataModeTyped.ResourceId);
        }
    }
}
