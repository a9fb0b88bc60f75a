namespace Lanlavik.CFGIP.General.Tiers
{
	using System;
	using System.Globalization;
	using System.Linq;
	using System.Text;

	/// <summary>Cette classe permet de mettre en forme un numéro de téléphone.</summary>

	public class MiseEnFormeTelephone : IFormatProvider, ICustomFormatter
	{
		#region IFormatProvider Members

		/// <summary>
		/// Méthode permettant de récupérer l'interface IFormater.
		/// </summary>
		/// <param name="formatType">Le type de formatteur demandé.</param>
		/// <returns>Une interface IFormater si formatType en est une.</returns>
		public Object GetFormat(Type formatType)
		{
			if (formatType == typeof(ICustomFormatter))
			{
				return this;
			}

			return null;
		}

		#endregion

		#region ICustomFormatter Members

		// Sépare un numéro par blocs de 2, à partir de la droite.
		private string DecoupeNumero(string numero)
		{
			Boolean compteur = false;
			StringBuilder numToReturn = new StringBuilder();
			// The input must not be empty, or indexing the last character throws; every caller
			// checks for empty first. The last digit seeds the result so pairs form from the
			// right: "0123456789" gives "01 23 45 67 89", "123" gives "1 23".
			numToReturn.Append(numero[numero.Length - 1]);

			for (int index = numero.Length - 2; index >= 0; index--)
			{
				// The space goes in before every second digit walking left, so it always falls
				// between two pairs.
				if (compteur)
				{
					numToReturn.Insert(0, ' ');
				}

				numToReturn.Insert(0, numero[index]);
				compteur = !compteur;
			}

			return numToReturn.ToString();
		}

		/// <summary>
        /// Méthode permettant de mettre en forme un numéro de téléphone.
        /// </summary>
        /// <param name="format">Le format à appliquer.</param>
        /// <param name="arg">L'objet à formatter.</param>
        /// <param name="formatProvider">Le fournisseur de format.</param>
        /// <returns>Le texte formaté si formatProvider en est un.</returns>
		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			// This only formats when called with this instance as the provider; returning null
			// otherwise lets string.Format fall back to its default formatting.
			if (Equals(formatProvider))
			{
				if (string.IsNullOrEmpty(format))
				{
					// With no format specifier, the value is split into telephone pairs.
					format = "telephone";
				}

				if (arg != null)
				{
					string monNumero = arg.ToString();

					if (string.IsNullOrEmpty(monNumero))
					{
						// getter un numero vide
						return string.Empty;
					}
					else
					{
						// Format du numéro
						format = format.ToLower(CultureInfo.CurrentCulture);
						switch (format)
						{
							case "telephone":
							case "fax":
								return DecoupeNumero(monNumero);

							case "multitelephoneseparateurslash":
								string[] tableauNumero = monNumero.Split('/');
								StringBuilder numToReturn = new StringBuilder();
								foreach (string s in tableauNumero)
								{
									// Blank segments such as "01 / / 02" are dropped, so no empty
									// number is split.
									if (!string.IsNullOrEmpty(s.Trim()))
									{
										if (numToReturn.Length > 0)
										{
											numToReturn.Append(" / ");
										}

										numToReturn.Append(DecoupeNumero(s.Trim()));
									}
								}

								return numToReturn.ToString();

							default:
								// Format names are compared in lower case, so "Fax" matches; any
								// other name throws.
								throw new FormatException(string.Format(CultureInfo.CurrentCulture, "The '{0}' format specifier is not supported.", format));
						}
					}
				}

				return string.Empty;
			}

			return null;
		}

		#endregion
	}
}
