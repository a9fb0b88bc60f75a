/*
 * Tells a multi-binding whether the default text will be shown in place of the real one: the
 * result is true only when the formatted text is empty, the default-text flag is true and the
 * default text is non-empty. Inputs arrive by position: text, format, text type, format provider,
 * default text, then flag.
 */
using System;
using System.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System.Globalization;
using System.Windows;

namespace Lanlavik.Windows.Controls
{
	internal class IsInformationConverter : IMultiValueConverter
	{
		#region IMultiValueConverter Membres

		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			if (values == null)
				throw new ArgumentNullException("values");
			bool isInformation = false;
			// An unresolved binding gives UnsetValue, which counts as empty text.
			string text = (values[0] == null ||  values[0] == DependencyProperty.UnsetValue ? String.Empty : values[0].ToString());
			string stringFormat = (values[1] == null ? String.Empty :  values[1].ToString());
			var textType = (TextType)values[2];
			var stringFormatProvider = values[3] as IFormatProvider;
				// Formatage du texte
			text = VisualStringFormatHelper.BuildFormatedText(text, stringFormat, stringFormatProvider, textType);
			// Text is empty, not the good case
			if (String.IsNullOrEmpty(text))
			{
				// Display default text ?
				var bDefaultText = values[5] as bool?;
				// A null or non-bool flag counts as false.
				if (bDefaultText.HasValue && bDefaultText.Value)
				{
					// Get default text
					text = values[4] as string;
					if (!String.IsNullOrEmpty(text))
					{
						isInformation = true;
					}
				}
			}

			return isInformation;
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			// Only one-way use is supported.
			throw new NotSupportedException();
		}

		#endregion
	}
}
