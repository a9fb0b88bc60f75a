using System;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale
{
	/// <summary>
	/// Classe de règles contenant le format d'affichage des différents types.
	/// </summary>
	public static class FormattageDonneeRules
	{
		#region Méthodes

		/// <summary>
		/// Crée le format d'affichage d'un entier.
		/// </summary>
		/// <param name="taille">la taille maximum du nombre.</param>
		/// <returns>le format.</returns>
		public static string ConvertirFormatTextEntier(int taille)
			=> new string('#', Math.Max(taille, 1));

		/// <summary>
		/// Crée le format d'affichage du texte de numérique décimal en analysant son format magasin.
		/// </summary>
		/// <param name="format">le format magasin à convertir</param>
		/// <param name="partEntier">la partie entière</param>
		/// <param name="partDecimal">la partie décimale</param>
		/// <returns>le format d'affichage</returns>
		public static string ConvertirFormatTextDecimal(string format, ref int partEntier, ref int partDecimal)
		{
			string formatNumerique = string.Empty;
			string chaineEntiere = string.Empty;
			string chaineDecimale = string.Empty;
			// The store format is "integer.decimals". For example "5.2" gives partEntier 5 and
			// partDecimal 2, and a pattern of four '#', then "0.", then "##".
			format.CouperEnDeux('.', ref chaineEntiere, ref chaineDecimale);

			partEntier = Convert.ToInt32(chaineEntiere, CultureInfo.InvariantCulture);
			partDecimal = Convert.ToInt32(chaineDecimale, CultureInfo.InvariantCulture);
			// One integer digit is always shown as '0', so a width of 1 or less gives just "0."
			// followed by the decimals.
			if (partEntier > 1)
			{
				formatNumerique = CultureInfo.InvariantCulture + new string('#', partEntier - 1) + "0." + new string('#', partDecimal);
			}
			else
			{
				formatNumerique = CultureInfo.InvariantCulture + "0." + new string('#', partDecimal);
			}

			return formatNumerique;
		}

		/// <summary>
		/// Crée le format d'affichage d'un numérique décimal par défaut.
		/// </summary>
		/// <returns>le format d'affichage du numérique décimal</returns>
		public static string ConvertirFormatTextDecimal()
		{
            // The default is 9 integer digits with 2 fixed decimals: eight '#', "0.", then "00".
            int taille = 9;
			return CultureInfo.InvariantCulture + new string('#', taille - 1) + "0." + "00";
		}

		/// <summary>
		/// Crée le format d'affichage du numerique monetaire à partir du format magasin.
		/// </summary>
		/// <param name="formatAConvertir">Le format magasin.</param>
		/// <returns>Le format d'affichage.</returns>
		public static string ConvertirFormatMonetaire(string formatAConvertir)
		{
			string formatMonetaire = string.Empty;
			int partieEntiere, partieDecimale;

			if (DecomposerFormatMonetaire(formatAConvertir, out partieEntiere, out partieDecimale))
			{
				// Grouping commas are placed counting down the digit positions. For example "7.2"
				// gives "#,###,##0.00": a comma after positions 6 and 3, then '0' for the units.
				for (int compteurDizaines = partieEntiere - 1; compteurDizaines > 0; compteurDizaines--)
				{
					formatMonetaire = CultureInfo.InvariantCulture + formatMonetaire + '#';

					if (compteurDizaines % 3 == 0)
					{
                        formatMonetaire = CultureInfo.InvariantCulture + formatMonetaire + ',';
                    }
				}

				// An invalid store format skips all of this and yields an empty format.
				formatMonetaire = CultureInfo.InvariantCulture + formatMonetaire + '0';

				// With no decimal part, no '.' is written.
				if (partieDecimale > 0)
				{
					formatMonetaire += CultureInfo.InvariantCulture + "." + new string('0', partieDecimale);
				}
			}

			return formatMonetaire;
		}
		
		/// <summary>
		/// Décompose un format magasin monétaire en ses parties entières et décimales
		/// </summary>
		/// <param name="formatADecomposer">Le format magasin à décomposer.</param>
		/// <param name="partieEntiere">La partie entière du format magasin monétaire</param>
		/// <param name="partieDecimale">La partie décimale du format magasin monétaire</param>
		/// <returns>True si la décomposition du format est valide</returns>
		public static bool DecomposerFormatMonetaire(string formatADecomposer, out int partieEntiere, out int partieDecimale)
		{
			bool formatMonetaireValide = true;

			partieEntiere = 0;
			partieDecimale = 0;

			// A null or empty format counts as valid with both parts 0. "12" gives 12 and 0.
			// "1.2.3" or a non-numeric part is invalid.
			if (!string.IsNullOrEmpty(formatADecomposer))
			{
				string[] formatDecompose = formatADecomposer.Split('.');
				int sizeFormatDecompose = formatDecompose.Length;

				if (sizeFormatDecompose > 2)
				{
					formatMonetaireValide = false;
				}

				// The decimal part is parsed before the integer part. On failure the out values
				// keep whatever TryParse left in them.
				if (formatMonetaireValide && sizeFormatDecompose > 1 && !int.TryParse(formatDecompose[1], out partieDecimale))
				{
					formatMonetaireValide = false;
				}

				if (formatMonetaireValide && sizeFormatDecompose > 0 && !int.TryParse(formatDecompose[0], out partieEntiere))
				{
					formatMonetaireValide = false;
				}
			}

			return formatMonetaireValide;
		}
		#endregion
	}
}
