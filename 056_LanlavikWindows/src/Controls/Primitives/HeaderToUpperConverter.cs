using System;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls.Primitives
{
	public class HeaderToUpperConverter : IMultiValueConverter
	{
		#region IMultiValueConverter Members

		/// <summary>
		/// values[0] is the header text and values[1] is the uppercase flag. A values[1] that is not a
		/// boxed bool is treated as false.
		/// </summary>
		public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (values == null || values.Length == 0)
				return DependencyProperty.UnsetValue;
			// With only the text bound, it is passed through unchanged.
			if (values.Length == 1)
				return values[0];

			string text = values[0] as string;
			bool shouldBuildCapital = values[1] is bool && (bool)values[1];

			if (text != null && shouldBuildCapital)
				return text.ToUpper(culture);

			return values[0];
		}

		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
		{
			return new object[] { Binding.DoNothing };
		}

		#endregion
	}
}
