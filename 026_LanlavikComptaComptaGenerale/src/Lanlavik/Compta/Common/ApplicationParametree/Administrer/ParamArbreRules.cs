using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public static class ParamArbreRules
    {
		/// <summary>
		/// Retourne l'objet préférences à enregistrer; en fonction de la version
		/// </summary>
		/// <returns></returns>
		public static NomAffiche ObtenirNomAEnregistrer(ParamArbre paramArbre, Guid perimetreVersionId)
		{
			// Si la préférence est commune et issu de la même version que la version ou l'on veut enregistrer l'archive
			// on met à jour la ligne créer sinon on en créer une nouvelle propre à la version
			if (paramArbre.NomAfficheStd != null &&
				Lanlavik.GuidHelper.IsEqual(paramArbre.NomAfficheStd.PerimetreId, perimetreVersionId))
			{
				return paramArbre.NomAfficheStd;
			}
			else if (paramArbre.NomAfficheDom != null &&
					Lanlavik.GuidHelper.IsEqual(paramArbre.NomAfficheDom.PerimetreId, perimetreVersionId))
			{
				return paramArbre.NomAfficheDom;
			}
			return null;
		}

		/// <summary>
		/// Same rule as ObtenirNomAEnregistrer: Std is preferred, and null means no characteristic
		/// belongs to the version scope.
		/// </summary>
		public static ParamArbreCaracteristique ObtenirParamArbreCaracteristiqueAEnregistrer(ParamArbre paramArbre, Guid perimetreVersionId)
		{
			// Si la préférence est commune et issu de la même version que la version ou l'on veut enregistrer l'archive
			// on met à jour la ligne créer sinon on en créer une nouvelle propre à la version
			if (paramArbre.ArbreCaracteristiqueStd != null &&
				Lanlavik.GuidHelper.IsEqual(paramArbre.ArbreCaracteristiqueStd.PerimetreId, perimetreVersionId))
			{
				return paramArbre.ArbreCaracteristiqueStd;
			}
			else if (paramArbre.ArbreCaracteristiqueDom != null &&
					Lanlavik.GuidHelper.IsEqual(paramArbre.ArbreCaracteristiqueDom.PerimetreId, perimetreVersionId))
			{
				return paramArbre.ArbreCaracteristiqueDom;
			}
			return null;
		}

		/// <summary>
		/// Recherche le premier parent commun entre deux branches;
		/// On considere qu'une branche est parente d'elle meme;
		/// Si on teste une branche avec elle meme c'est elle meme son parent sauf s'il n'y a pas de parent (branche racine)
		/// </summary>
		/// <param name="listeBranches"></param>
		/// <param name="premiereBrancheId"></param>
		/// <param name="secondeBrancheId"></param>
		/// <returns></returns>
		public static Guid? ObtenirBrancheParentIdCommun(List<ParamBranche> listeBranches, Guid premiereBrancheId, Guid secondeBrancheId)
		{
			// The ancestor list does not include the branch itself, so for a root branch it is
			// empty.
			List<Guid?> listeParentPremiereBrancheId = ObtenirListeParentId(listeBranches, premiereBrancheId);
			// If the second branch is an ancestor of the first, the second branch is the answer.
			if (listeParentPremiereBrancheId.Any(g => Lanlavik.GuidHelper.IsEqual(secondeBrancheId, g)))
			{
				return secondeBrancheId;
			}

			List<Guid?> listeParentSecondeBrancheId = ObtenirListeParentId(listeBranches, secondeBrancheId);
			// If the first branch is an ancestor of the second, the first branch is the answer.
			if (listeParentSecondeBrancheId.Any(g => Lanlavik.GuidHelper.IsEqual(premiereBrancheId, g)))
			{
				return premiereBrancheId;
			}
			// Returns the closest ancestor of the first branch that is also an ancestor of the
			// second. It is null when they share none, for example when one of them is a root or
			// is not in the list.
			return listeParentPremiereBrancheId.FirstOrDefault(g1 => listeParentSecondeBrancheId.Any(g2 => Lanlavik.GuidHelper.IsEqual(g1, g2)));
		}

		/// <summary>
		/// Récupère la liste des parents d'une id de branche; 
		/// En commencant par le direct et en remontant jusqu'a la branche racine en dernier;
		/// </summary>
		/// <param name="listeBranches"></param>
		/// <param name="brancheId"></param>
		/// <returns></returns>
		private static List<Guid?> ObtenirListeParentId(List<ParamBranche> listeBranches, Guid brancheId)
		{
			List<Guid?> listeParentBrancheId = new();
			ParamBranche branche = listeBranches.FirstOrDefault(b => Lanlavik.GuidHelper.IsEqual(b.Id, brancheId));
			// Stops at a branch with a null or empty parent, or at a parent id that is not in the
			// list. A cycle in the parent links would never end.
			while (branche != null && !Lanlavik.GuidHelper.IsNullOrEmpty(branche.BrancheParentId))
			{
				listeParentBrancheId.Add(branche.BrancheParentId.Value);

				branche = listeBranches.FirstOrDefault(b => Lanlavik.GuidHelper.IsEqual(b.Id, branche.BrancheParentId));
			}

			return listeParentBrancheId;
		}

		/// <summary>
		/// <para>Construction d'une pseudo clé qui permet de savoir une branche/caracteristique d'arbre est la même que l'on exploite STD ou DOM</para>
		/// <para>La premiere partie est l'id de la branche/caracteristique parent corrrespond au tiers de l'id</para>
		/// <para>La seconde partie est ;'id du periemtre correspond au tiers de l'id</para>
		/// <para>La troisieme partie est ;'id de la branche/caracteristique correspond au tiers de l'id</para>
		/// </summary>
		/// <param name="parentId"></param>
		/// <param name="perimetreId"></param>
		/// <param name="enfantId"></param>
		public static Guid ObtenirContenuId(Guid parentId, Guid perimetreId, Guid enfantId)
		{
			// The Guid text is 36 characters. Characters 0 to 13 hold 12 hex digits of the parent,
			// 14 to 18 hold 4 digits of the scope, and 19 to 35 hold 16 digits of the child. For
			// example, "11111111-1111-2222-..." from the parent, "3333-" from the scope and
			// "4444-555555555555" from the child give "11111111-1111-3333-4444-555555555555".
			return Guid.Parse(parentId.ToString().Substring(0, 14) + perimetreId.ToString().Substring(14, 5) + enfantId.ToString().Substring(19, 17));
		}
	}
}
