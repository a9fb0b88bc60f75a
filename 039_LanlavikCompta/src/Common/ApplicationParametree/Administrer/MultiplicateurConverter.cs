/*
 * One-way converter that multiplies an int binding value by the integer given as the converter
 * parameter.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public class MultiplicateurConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			int resultat = 0;
			int multiplicateur = 0;
			// Value 3 with parameter "20" gives 60; a non-int value, a null parameter or an
			// unparsable parameter gives 0.
			if (value is int && parameter != null && int.TryParse(parameter.ToString(), out multiplicateur))
			{
				resultat = (int)value * multiplicateur;
			}
			return resultat;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
