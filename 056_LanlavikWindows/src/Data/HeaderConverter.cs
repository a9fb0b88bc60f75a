/*
 * Turns a nonempty string into a horizontal StackPanel holding one TextBlock per character,
 * upper-cased for the given culture, and passes any other value through untouched.
 */
using System;
using System.Windows.Data;
using System.Windows.Controls;
using System.Globalization;
using System.Windows;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Convert un libelle en lettres complétés par un identificateur de tabulations
    /// </summary>
    /// <example>
    /// <c>[CDATA [
    /// <ListView ItemsSource="{Binding ...}">
    ///   <ListView.View>
    ///     <GridView>
    ///         <GridViewColumn
    ///           Header="{Binding Path=NomChamp,Converter={StaticResource HeaderConverter}}">
    ///               [...]
    ///   </ListView.View>
    /// </ListView>
    /// ]]>
    /// </c>
    /// </example>
    public class HeaderConverter : IValueConverter
    {
        #region IValueConverter Members
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string source = value as string;
            if (!string.IsNullOrEmpty(source))
            {
                // Majuscule
                source = source.ToUpper(culture);

                // Construction du header
                StackPanel sp = new StackPanel();
                sp.Orientation = Orientation.Horizontal;

                // For example, "ab" becomes two TextBlocks, A and B, each with a half-unit right
                // margin that spaces the letters.
                for (int i = 0; i < source.Length; i++)
                {
                    TextBlock item = new TextBlock();
                    item.Margin = new Thickness(0, 0, 0.5, 0);
                    item.Text = source[i].ToString();
                    sp.Children.Add(item);
                }

                return sp;
            }

            // Null, empty strings and non-string values are returned as they are.
            return value;
        }

        /// <summary>
        /// There is no reverse conversion; the value is returned unchanged.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }
        #endregion
    }
}
