using Lanlavik.Data;
using System.Globalization;
using Lanlavik.CFGIP.General.Tiers;
using System;

namespace Lanlavik.CFGIP.General.Rules.Tiers
{
	/// <summary>
	/// Classe représentant les règles sur l'entité des Tiers
	/// </summary>
	public class TiersRules
	{
		/// <summary>
		/// Constante du nombre max de tiers
		/// </summary>
		private const int NBTIERSMAX = 2000;

		/// <summary>
		/// Constante pour le chemin de la resource des erreurs de tiers
		/// </summary>
		private const string cheminResourceTiersErreurs = "CFGIP.General.Tiers.TiersErreurs.";

		/// <summary>
		/// Composer le nom complet à partir de Titre + Nom + Prénom
		/// </summary>
		/// <param name="titre">Le titre</param>
		/// <param name="nom">Le nom</param>
		/// <param name="prenom">Le prénom</param>
		/// <returns>Un résultat de la fonction avec nom complet</returns>
		public BusinessResult<string> GenereNomComplet(string titre, string nom, string prenom)
		{
			var resultatTraitement = new BusinessResult<string>();
			resultatTraitement.Value = string.Empty;
			if (!string.IsNullOrEmpty(titre))
			{
				// Only the title is case-normalized, using the current culture. Example:
				// "mONSIEUR" becomes "Monsieur". The name and first name are kept as given.
				resultatTraitement.Value = titre[0].ToString().ToUpper(CultureInfo.CurrentCulture) + titre.Substring(1).ToLower(CultureInfo.CurrentCulture);
			}
			if (!string.IsNullOrEmpty(nom))
			{
				if (string.IsNullOrEmpty(resultatTraitement.Value))
				{
					resultatTraitement.Value = nom;
				}
				else
				{
					// A single space separates parts, and empty parts are skipped so no double
					// spaces appear.
					resultatTraitement.Value = resultatTraitement.Value + " " + nom;
				}
			}
			if (!string.IsNullOrEmpty(prenom))
			{
				if (string.IsNullOrEmpty(resultatTraitement.Value))
				{
					resultatTraitement.Value = prenom;
				}
				else
				{
					resultatTraitement.Value = resultatTraitement.Value + " " + prenom;
				}
			}

			resultatTraitement.Value = resultatTraitement.Value.Trim();

			return resultatTraitement;
		}

		/// <summary>
		/// Returns an error when more than NBTIERSMAX third parties would be loaded. Exactly 2000
		/// is still accepted.
		/// </summary>
		public static BusinessResult ValiderNombreTiersCharges(int nombreTiers)
		{
			BusinessResult result = new BusinessResult();
			if (nombreTiers > NBTIERSMAX)
			{
				// The limit is passed as an argument for the message found at this resource key.
				result.AddError(Common.BusinessErrorKindsCFGIP.NeGerePas, cheminResourceTiersErreurs + "NombreTiersTropEleve", NBTIERSMAX);
			}
			return result;
		}
	}
}
