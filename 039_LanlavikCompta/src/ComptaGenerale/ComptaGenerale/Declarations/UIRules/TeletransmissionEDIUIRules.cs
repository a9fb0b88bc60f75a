using Lanlavik.CFGIP.General.Parametres.Tiers;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.UIRules
{
	/// <summary>
	/// Fournit les règles d'IHM pour le formulaire de TeletransmissionEDI
	/// </summary>
	public static class TeletransmissionEDIUIRules
	{
		/// <summary>
		/// Permet de construire la chaîne de code pour afficher le libellé des destinataires
		/// </summary>
		/// <param name="typesDestinataires">Liste des <see cref="TypePartenaire"/></param>
		public static string DonneDestinatairesDepuisListeTypePartenaires(List<TypePartenaire> typesDestinataires)
		{
			string result = string.Empty;

			// Dgfip and PEC both map to the single DGFiP label, so having both in the list still
			// shows it once.
			if (typesDestinataires.Contains(TypePartenaire.DGFIP) || typesDestinataires.Contains(TypePartenaire.PED))
			{
				result += string.Format("{0}, ", ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.DGFiP"));
			}
			if (typesDestinataires.Contains(TypePartenaire.OGA))
			{
				result += string.Format("{0}, ", ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.OGA"));
			}
			// The bank label comes last and has no trailing separator.
			if (typesDestinataires.Contains(TypePartenaire.BANQ) || typesDestinataires.Contains(TypePartenaire.BDF))
			{
				result += string.Format("{0}", ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Declarations.TeletransmissionEDIForm.Banque"));
			}

			// Every label but the bank one ends in ", ", so trimming is what drops the separator
			// when the bank label is absent. Example: only Dgfip gives "DGFiP, " before the trim
			// and "DGFiP" after it. If nothing matches, the result stays empty.
			result = result.TrimEnd(',', ' ');

			return result;
		}
	}
}
