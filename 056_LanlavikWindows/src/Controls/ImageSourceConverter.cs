/*
 * Turns a bound value into an image source. The value, after an optional inner converter, is
 * returned unchanged when it names a .bmp or .png file and is otherwise used as a theme resource
 * key.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Windows.Controls
{
   public class ImageSourceConverter : IValueConverter
   {
      private readonly IValueConverter _agregateConverter;

      /// <summary>
      /// Constructor
      /// </summary>
      public ImageSourceConverter()
      { }

      /// <summary>
      /// Constructor
      /// </summary>
      public ImageSourceConverter(IValueConverter agregateConverter)
      {
         _agregateConverter = agregateConverter;
      }

      #region IValueConverter Members

      /// <summary>
      /// Convert 
      /// </summary>
      public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
      {
         object agregatedValue = value;
         if (_agregateConverter != null)
         {
            agregatedValue = _agregateConverter.Convert(value, targetType, parameter, culture);
         }

         string str = agregatedValue as string;
         if (!string.IsNullOrEmpty(str))
         {
            // The match is ordinal and case-sensitive and needs the extension after position 0, so
            // "save.png" is returned as is, while "SaveIcon" or "Save.PNG" go to
            // ThemeHelper.FindResource.
            if (str.IndexOf(".bmp", StringComparison.Ordinal) > 0 || str.IndexOf(".png", StringComparison.Ordinal) > 0)
            {
               return agregatedValue;
            }

            return ThemeHelper.FindResource(str);
         }
         // Null, empty or non-string results give null.
         return null;
      }

      /// <summary>
      /// Convert Back
      /// </summary>
      public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
      {
         throw new NotImplementedException();
      }
      #endregion
   }
}
