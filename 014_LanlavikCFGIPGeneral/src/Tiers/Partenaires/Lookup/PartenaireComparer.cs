using System;
using System.Collections.Generic;

using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Partenaires;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires.Lookup
{
	/// <summary>
	/// Classe d'aide au tri de la liste des partenaires sur filtre dans le lookup.
	/// </summary>
	public class PartenaireComparer : IComparer<PartenaireCFGIP>
	{
		/// <summary>
		/// Compare deux partenaires.
		/// </summary>
		/// <param name="x">Premier element à comparer.</param>
		/// <param name="y">Second element à comparer.</param>
		/// <returns>La comparaison de chaque partenaire 2 à 2.</returns>
		public int Compare(PartenaireCFGIP x, PartenaireCFGIP y)
		{
			//On commence par regarder si les types sont les memes
			if (x.TypePartenaire == y.TypePartenaire)
			{
				// Within one partner type, a legal entity is ordered by Denomination and a person
				// by Nom then Prenom.
				string nomP1 = string.Empty;
				string nomP2 = string.Empty;

				//On ne peut comparer les noms qu'une fois les types réglés
				if (x.TypeDenomination == TypeDenomination.Societe)
				{
					nomP1 = x.Denomination;
				}
				else
				{
					// For example, Nom "Martin" and Prenom "Paul" give "Martin Paul". A null part
					// is concatenated as an empty string.
					nomP1 = x.Nom + " " + x.Prenom;
				}

				//Toujours pour la même raison
				if (y.TypeDenomination == TypeDenomination.Societe)
				{
					nomP2 = y.Denomination;
				}
				else
				{
					nomP2 = y.Nom + " " + y.Prenom;
				}

				//Après tout ça, on peut comparer les libellés des tiers
				return String.Compare(nomP1, nomP2, StringComparison.OrdinalIgnoreCase);
			}

			//Si c'est pas le même type, on compare les noms des types
			return String.Compare(x.TypePartenaire.ToString(), y.TypePartenaire.ToString(), StringComparison.OrdinalIgnoreCase);
		}
	}
}
