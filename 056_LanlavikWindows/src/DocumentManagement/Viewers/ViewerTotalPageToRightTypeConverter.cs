using System;
using System.Globalization;
using System.Windows.Data;
using Lanlavik.Rights;

namespace Lanlavik.Windows.DocumentManagement.Viewers
{
	/// <summary>
	/// Utilisé pour gérer le droit sur les fonctions du visualiseur : nombre de pages
	/// (<see cref="int" />, DOIT ETRE égal <see langword="null" /> si mononumérotation).
	/// </summary>
	[ValueConversion(typeof(int?), typeof(RightType))]
	internal sealed class ViewerTotalPageToRightTypeConverter : IValueConverter
	{
		private static object Convert(object value)
		{
			RightType right = RightType.Hidden;

			// A null value yields Forbidden; a boxed value of another type throws
			// InvalidCastException.
			var totalPage = (int?)value;
			// Only more than one page authorizes page functions: 1 gives Forbidden, 2 gives
			// Authorized.
			if (totalPage.HasValue && totalPage.Value > 1)
			{
				right = RightType.Update;
			}

			return right;
		}

		private static object ConvertBack()
		{
			// Used only in one-way bindings.
			throw new NotImplementedException($"{nameof(ViewerTotalPageToRightTypeConverter)}: {nameof(ConvertBack)} not implemented (OneWay)");
		}

		#region IValueConverter Membres

		object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ViewerTotalPageToRightTypeConverter.Convert(value);
		}

		object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ViewerTotalPageToRightTypeConverter.ConvertBack();
		}
		#endregion
	}
}
