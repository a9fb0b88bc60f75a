using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Convertisseur multiple d'une colonne de durée : reçoit le nombre de minutes puis le format
	/// (FormatText) et affiche la durée en heures et minutes ; en retour, lit le texte saisi selon
	/// le dernier format reçu.
	/// </summary>
	public class TimeFormatTextColumnConverter : IMultiValueConverter
	{
		private string _formatText;

		#region IMultiValueConverter Membres

		/// <summary>
		/// Convertit le nombre de minutes (values[0]) en texte selon le format (values[1]).
		/// </summary>
		public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
		{
			if (values == null || values.Length == 0)
			{
				return null;
			}

			_formatText = values.Length > 1 ? values[1] as string : null;

			object minutes = values[0];
			if (minutes == null || minutes == DependencyProperty.UnsetValue)
			{
				return null;
			}

			return StringFormatHelper.GetFormatedStringFromMinutes(System.Convert.ToDecimal(minutes, CultureInfo.InvariantCulture), _formatText);
		}

		/// <summary>
		/// Lit le nombre de minutes du texte saisi ; le format n'est pas renvoyé à sa source.
		/// </summary>
		public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
		{
			object[] result = new object[targetTypes.Length];
			for (int i = 1; i < result.Length; i++)
			{
				result[i] = Binding.DoNothing;
			}

			decimal? minutes = StringFormatHelper.ParseTimeText(value as string, _formatText);
			if (minutes.HasValue && minutes.Value < 0)
			{
				// Texte illisible : la source garde sa valeur.
				result[0] = Binding.DoNothing;
			}
			else if (!minutes.HasValue)
			{
				result[0] = null;
			}
			else
			{
				Type targetType = Nullable.GetUnderlyingType(targetTypes[0]) ?? targetTypes[0];
				result[0] = targetType == typeof(object) ? minutes.Value : System.Convert.ChangeType(minutes.Value, targetType, CultureInfo.InvariantCulture);
			}
			return result;
		}

		#endregion
	}
}
