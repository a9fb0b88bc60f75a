using System.Globalization;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
	/// Classe qui contient les règles métier associées aux éléments paramètrables
	/// </summary>
	public static class ElementParametrableRules
	{
		#region Constantes

		/// <summary>
		/// Expression régulière permettant d'analyser un element paramétrable
		/// </summary>
		public static readonly string PatternElementParametrable = "((?<suffixe>\\w+)-)?(?<libelle>\\w+)(\\([pP](?<periode>[+-][0-9]+)\\))?\\.?.*";

		#endregion

		#region Méthodes

		/// <summary>
		/// Méthode qui construit la chaine associée à un élément paramètrable
		/// </summary>
		/// <param name="element">L'élément source</param>
		/// <returns>La chaine de l'élément "perimetre-libelle"</returns>
		public static string ConstituerChaine(ElementParametrable element)
		{
			// The result is "suffix-identifier". It is the reverse of the pattern's optional
			// "suffixe-" part.
			return string.Format(CultureInfo.InvariantCulture, "{0}-{1}", element.SuffixePerimetre, element.IdentifiantMetier);
		}

		/// <summary>
		/// Méthode qui renvoi un élément paramétrable à partir d'une chaine
		/// </summary>
		/// <param name="elementComplet">La chaine de l'élement "Matrice-FORMULE01"</param>
		/// <param name="estAvecPerimetreParDefaut">True si le périmètre standard est utilisé par défaut si l'élément étudié n'en a pas renseigné.</param>
		/// <returns>l'élément paramétrable associé</returns>
		public static ElementParametrable ConstituerElementParametrable(string elementComplet, bool estAvecPerimetreParDefaut)
		{
			ElementParametrable elementParametrable = ConstituerElementParametrablePeriode(elementComplet);

			// The default perimeter is applied only when asked and only when the code carried no
			// suffix. A null parse result is returned unchanged.
			if (estAvecPerimetreParDefaut && elementParametrable != null && string.IsNullOrWhiteSpace(elementParametrable.SuffixePerimetre))
			{
				elementParametrable.SuffixePerimetre = GeneralesRules.PrefixeSTD;
			}

			return elementParametrable;
		}

		/// <summary>
		/// Méthode qui construit un élément périodique à partir d'une chaine
		/// </summary>
		/// <param name="codeComplet">la chaine à analyser</param>
		/// <returns>l'élément périodique associé ou null si la chaine n'est pas correcte</returns>
		public static ElementParametrablePeriode ConstituerElementParametrablePeriode(string codeComplet)
		{
			ElementParametrablePeriode elementParametrablePeriode = null;

			// The pattern is not anchored, so any string containing a word character matches. For
			// example "Matrice-FORMULE01(P-1).x" gives suffix "Matrice", identifier "FORMULE01",
			// period -1. "FORMULE01" alone gives an empty suffix and period 0.
			Match elementMatch = Regex.Match(codeComplet, PatternElementParametrable, RegexOptions.None, Lanlavik.Constants.RegexDefaultMatchTimeout);
			if (elementMatch.Success)
			{
				string libelle = elementMatch.Groups["libelle"].Value;
				string suffixe = elementMatch.Groups["suffixe"].Value;

				string periodeAsString = elementMatch.Groups["periode"].Value;
				int periode = 0;
				if (!string.IsNullOrWhiteSpace(periodeAsString))
				{
					// The sign is part of the captured group, so "(p+3)" gives 3. Too many digits
					// make int.Parse throw OverflowException instead of returning null.
					periode = int.Parse(periodeAsString, CultureInfo.InvariantCulture);
				}

				elementParametrablePeriode = new ElementParametrablePeriode()
				{
					SuffixePerimetre = suffixe,
					IdentifiantMetier = libelle,
					Periode = periode
				};
			}
			return elementParametrablePeriode;
		}

		#endregion
	}
}
