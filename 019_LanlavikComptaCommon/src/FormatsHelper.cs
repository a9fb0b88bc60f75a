using System;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Classe permettant de fournir les conventions de format de données, habituellement utilisées dans le logiciel, en dehors des conventions de clients.
	/// </summary>
	/// <remarks>
	/// Convention : On gère les formats d'affichage de l'application (en anglais and displayed format)
	/// </remarks>
	public static class FormatsHelper
	{
		#region Format texte

        public static readonly string FormatTextMontantPartieEntiere = "#,###,###,##0";

		public static string ObtenirFormatTextMontantPositif(int nbDecimales)
		{
			return AjouterDecimalesDansFormatText(FormatTextMontantPartieEntiere, nbDecimales);
		}

        public static readonly string FormatTextQuantite = "#,###,###,##0.000";
        public static readonly string FormatTextPourcentage = "#,###,###,##0.00000";

        public static readonly string FormatTextTauxPartieEntiere = "#,###,###,##0";

		public static string ObtenirFormatTextTauxPositif(int nbDecimales)
		{
			return AjouterDecimalesDansFormatText(FormatTextTauxPartieEntiere, nbDecimales);
		}

		/// <summary>
		/// Ajouter autant de décimales que nécessaire dans un format texte (le séparateur de décimales est déterminié à l'exécution en fonction de la culture de l'utilisateur).
		/// </summary>
		/// <remarks>
        /// Convention : On gère les formats d'affichage de l'application (en anglais and displayed format)
		/// </remarks>
		public static string AjouterDecimalesDansFormatText(string formatTextPartieEntiere, int nbDecimales)
		{
			if (nbDecimales <= 0)
			{
				return formatTextPartieEntiere;
			}
			else
			{
				// Example: "#,###,###,##0" with 2 gives "#,###,###,##0.00". Zero or negative keeps
				// the integer format. The '.' is the format token; the displayed separator follows
				// the culture.
				return (formatTextPartieEntiere + ".").PadRight(formatTextPartieEntiere.Length + 1 + nbDecimales, '0');
			}
		}

		/// <summary>
		/// Donner le nb de décimales pour un prix unitaire
		/// </summary>
		/// <remarks>
        /// Convention : On gère les formats d'affichage de l'application (en anglais and displayed format)
        /// </remarks>
		public static string ObtenirFormatTextPrixUnitaire(int nbDecimales)
		{
			return AjouterDecimalesDansFormatText(FormatTextPrixUnitairePartieEntiere, nbDecimales);
		}
		public static readonly string FormatTextPrixUnitairePartieEntiere = "#,###,###,##0";

		/// <summary>
        /// Donner le format texte d'un solde créditeur / débiteur
		/// </summary>
		/// <remarks>
        /// Convention : On gère les formats d'affichage de l'application (en anglais and displayed format)
		/// </remarks>
		public static string ObtenirFormatTextSoldeCrediteur(string caracteresSoldeCrediteur, string caracteresSoldeDebiteur, int nbDecimales)
		{
			// Two-section format: the first section is for positive values and the second for
			// negatives, shown without a minus sign. So credit text follows positives and debit
			// text follows negatives.
			return AjouterDecimalesDansFormatText(FormatTextMontantPartieEntiere, nbDecimales) + " " + caracteresSoldeCrediteur + ";" + AjouterDecimalesDansFormatText(FormatTextMontantPartieEntiere, nbDecimales) + " " + caracteresSoldeDebiteur;
		}

		#endregion

		#region Durée restante

        /// Attention : fonctions recopiées de ES, ProfilService, serveur web d'ConnexxionPartenaire
        ///             + mettre à jour la traduction du projet correspondant en cas de modification.

        public static readonly string DureeRestanteVideFormatCourt = System.FormatsHelperDecimalExtensions.ToStringMontantFormate(0, 1);

        public static string DureeRestanteFormatCourt(TimeSpan duree)
        {
            return DureeRestanteFormatCourt(duree.Days);
        }

        public static string DureeRestanteFormatCourt(int nombreJours)
        {
            return DureeRestanteFormatCourt(Convert.ToDecimal(nombreJours));
        }

        public static string DureeRestanteFormatCourt(decimal nombreJours)
        {
            // Converts days to years rounded to one decimal: 200 days gives 0.547, then 0.5. The
            // TimeSpan overload counts whole days only.
            return Math.Round(Math.RoundKind.RoundOff, nombreJours / 365, 1).ToStringMontantFormate(1);
        }

		#endregion
	}
}
