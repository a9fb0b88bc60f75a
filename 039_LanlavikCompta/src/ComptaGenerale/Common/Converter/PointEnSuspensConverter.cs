using System;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Converter
{
	/// <summary>
	/// Converter pour afficher ou non les points en suspens
	/// </summary>
	public class PointEnSuspensConverter : IValueConverter
	{
		/// <summary>
		/// Converti la valeur pour savoir si le point en suspens doit s'afficher ou non
		/// </summary>
		/// <param name="value">Valeur</param>
		/// <param name="targetType">Type</param>
		/// <param name="parameter">Paramètre</param>
		/// <param name="culture">Culture du thread</param>
		/// <returns>La visibilité de l'élément</returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Hidden is used rather than Collapsed, so the marker still takes up its layout space
			// and the rows stay aligned.
			if (value == null)
			{
				return Visibility.Hidden;
			}

			// Any non-null value shows the marker, including false, 0 and an empty string.
			return Visibility.Visible;
		}

		/// <summary>
		/// Convertie value.
		/// </summary>
		/// <param name="value">Valeur.</param>
		/// <param name="targetType">Type.</param>
		/// <param name="parameter">Paramètre.</param>
		/// <param name="culture">Culture du thread.</param>
		/// <returns>La valeur pour source.</returns>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// The value is passed back unchanged, so the Visibility cannot be turned back into the
			// source value.
			return value;
		}
	}
}
