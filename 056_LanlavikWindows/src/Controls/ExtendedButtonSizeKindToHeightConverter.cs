/*
 * Turns an ExtendedButtonSizeKind into a theme height (Height15, Height16 or Height17 for
 * DatagridRow, Small and Big). When any converter parameter is given, it subtracts a border
 * thickness taken from the navigator group theme resource. It only converts one way.
 */
using System;
using System.Windows;
using System.Windows.Data;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
    public class ExtendedButtonSizeKindToHeightConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            double height = 0;
            double borderThickness = 0;

            // Only whether the parameter is present matters; its value is never read.
            if (parameter != null)
            {
                Thickness groupHeaderPadding = new Thickness(0);

                object resBorderThickness = ThemeHelper.FindResource("NavigatorGroupBorderThickness");
                if (resBorderThickness != null)
                {
                    groupHeaderPadding = (Thickness)resBorderThickness;
                }
                // The larger of the vertical and horizontal sums is used. For example, Left=1,
                // Top=2, Right=1, Bottom=3 gives max(2+3, 1+1) = 5.
                borderThickness = Math.Max(groupHeaderPadding.Top + groupHeaderPadding.Bottom, groupHeaderPadding.Left + groupHeaderPadding.Right);
            }

            switch ((ExtendedButtonSizeKind)value)
            {
                case ExtendedButtonSizeKind.DatagridRow:
                    height = (double)ThemeHelper.FindResource("Height15");
                    break;
                case ExtendedButtonSizeKind.Small:
                    height = (double)ThemeHelper.FindResource("Height16");
                    break;
                case ExtendedButtonSizeKind.Big:
                    height = (double)ThemeHelper.FindResource("Height17");
                    break;
            }

            // A kind outside the three cases leaves height at 0, so the result is 0 minus the
            // border.
            return (height - borderThickness);
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
