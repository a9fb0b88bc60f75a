using System;
using System.Linq;
using System.Text;
using System.Windows.Data;
using System.Windows;
using System.Globalization;

namespace Lanlavik.Windows.Controls
{
	/// <summary>
	/// Convertisseur de valeur permettant de "masquer" le texte d'une colonne si nécessaire, via un <see cref="System.Windows.Controls.PasswordBox"/> par exemple.
	/// </summary>
	public class PasswordTextColumnConverter : IValueConverter
	{
		private Binding _binding;

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="Lanlavik.Windows.Controls.PasswordTextColumnConverter"/>
		/// </summary>
		public PasswordTextColumnConverter() : this(null)
		{
		}

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="Lanlavik.Windows.Controls.PasswordTextColumnConverter"/> en spécifiant le binding à appliquer sur la valeur avant de la convertir.
		/// </summary>
		/// <param name="binding">Binding à appliquer</param>
		public PasswordTextColumnConverter(Binding binding)
		{
			_binding = binding;
		}
		#region IValueConverter Membres

		/// <summary>
		/// Convertit une valeur de la source vers le type destination de la liaison en utilisant le Parameter (PasswordChar) spécifié.
		/// </summary>
		/// <param name="value">Valeur produite par la source de liaison.</param>
		/// <param name="targetType">Type de la propriété de la cible de la liaison.</param>
		/// <param name="parameter">Caractère à utiliser pour masquer la valeur. Si la valeur est nulle ou n'est pas un caractère, aucun masquage ne sera pas effectué.</param>
		/// <param name="culture">La culture à utiliser dans le convertisseur.</param>
		/// <returns>
		/// Une valeur convertie.
		/// Si la méthode retourne null, la valeur valide est utilisée.
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			object text = value;

			if(_binding != null && _binding.Converter != null)
			{
				var conversionCulture = _binding.ConverterCulture ?? culture;
				// The wrapped converter runs first, with its own parameter and its own culture if
				// it has one, so masking applies to the text it produces.
				text = _binding.Converter.Convert(value, targetType, _binding.ConverterParameter, conversionCulture);
			}

			// Anything that is not a non-empty string, including the wrapped converter's
			// non-string results, is shown as an empty string rather than masked.
			var stringToDisplay = text as string;
			if(string.IsNullOrEmpty(stringToDisplay))
			{
				return string.Empty;
			}

			char? passwordChar;
			// Without a usable mask character the text is shown as is.
			if(parameter == null || !TryGetPasswordChar(parameter, out passwordChar))
			{
				return stringToDisplay;
			}

			// The mask keeps the text's length, so "abc" with '*' becomes "***".
			var result = new StringBuilder();
			foreach(var caractere in stringToDisplay)
			{
				result.Append(passwordChar.Value);
			}

			return result.ToString();
		}

		private static bool TryGetPasswordChar(object parameter, out char? passwordChar)
		{
			// Convert checks for null before calling, so this only guards other callers.
			Lanlavik.Requires.NotNull(parameter, "parameter");

			passwordChar = null;

			if(parameter is char)
			{
				passwordChar = (char)parameter;
				return true;
			}

			char passwordCharAsString;
			// Char.TryParse accepts only a one-character string, so "*" works as a mask, while
			// "**" or an empty string leaves the text unmasked.
			if(parameter is string && Char.TryParse((string)parameter, out passwordCharAsString))
			{
				passwordChar = passwordCharAsString;
				return true;
			}

			return false;
		}

		/// <summary>
		/// Non supportée.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}

		#endregion

	}
}
