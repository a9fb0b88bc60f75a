/*
 * Chooses the corner radius for one area of a button template from two ButtonKinds flag sets: the
 * bound value holds the flags the control has, and the converter parameter names the area being
 * drawn. The chosen area gets the theme's rounded radius or stays square, and the conversion works
 * in one direction only.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    [ValueConversion(typeof(ButtonKinds), typeof(CornerRadius))]
    public class ButtonKindsToCornerRadiusConverter : IValueConverter
    {
        #region IValueConverter Members

        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ButtonKinds areaToMatch = (ButtonKinds)parameter;
            ButtonKinds button = (ButtonKinds)value;

            // The parameter Complement is always rounded. List is rounded unless the value has
            // Complement. SpinButtons is rounded only when the value has neither List nor
            // Complement. For example, a value of List|SpinButtons gives square spin buttons and a
            // rounded List area.
            bool isCountryList = (button & ButtonKinds.Complement) == ButtonKinds.Complement;
            bool isList = (button & ButtonKinds.List) == ButtonKinds.List;

            //Because we cannot use linked style, I copy-past external style into textbox style
            if(areaToMatch == ButtonKinds.Complement
                || (areaToMatch == ButtonKinds.List && !isCountryList)
                || (areaToMatch == ButtonKinds.SpinButtons && !isList && !isCountryList))
            {
                return (CornerRadius)ThemeHelper.FindResource("CornerRadius18");
            }

            return new CornerRadius(0);
        }

        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
