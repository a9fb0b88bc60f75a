/*
 * Removes branches marked as deleted from a branch list, in place, walking parent links through
 * the list. NettoyerListeBrancheSupprimee chooses, according to two flags, whether a deleted
 * branch or its descendants are removed. It relies on two recursive helpers: one tests whether any
 * descendant was created by a given perimeter, the other collects all descendant ids.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using System;

    public static class ParamBrancheRules
    {
		/// <summary>
		/// Teste si la branche possède une branche descendante (elle ou l'une des racines de ses fils) créée par la version actuelle
		/// </summary>
		/// <param name="brancheId"></param>
		/// <param name="listeBranche"></param>
		/// <param name="perimetreVersionId"></param>
		/// <returns></returns>
		private static bool ContientBrancheDOMNonSupprime(Guid brancheId, List<ParamBranche> listeBranche, Guid perimetreVersionId)
		{
			bool brancheEnfantDomNonSupprime = false;
			foreach (ParamBranche enfant in listeBranche.Where(b => Lanlavik.GuidHelper.IsEqual(b.BrancheParentId, brancheId)))
			{
				if (Lanlavik.GuidHelper.IsEqual(enfant.PerimetreIdCreation, perimetreVersionId))
				{
					brancheEnfantDomNonSupprime = true;
				}
				else
				{
					brancheEnfantDomNonSupprime |= ContientBrancheDOMNonSupprime(enfant.Id, listeBranche, perimetreVersionId);
				}
			}
			return brancheEnfantDomNonSupprime;
		}

		/// <summary>
		/// With the first flag, a deleted branch is removed only when no descendant was created by
		/// the version; with only the second flag, the deleted branch alone is removed; with
		/// neither, its descendants are removed while the branch itself stays. Descendants of a
		/// removed branch are left in the list.
		/// </summary>
		public static void NettoyerListeBrancheSupprimee(List<ParamBranche> listeBranche, bool garderBrancheSupprimeeSTD,
														 bool garderBrancheDOMDeParentSTDSupprime, Guid perimetreVersionId)
		{
			HashSet<Guid> listeBrancheSupprimeeAvecBrancheDOM = new();
			foreach (ParamBranche brancheSupprime in listeBranche.Where(b => b.EstSupprimeSurcharge))
			{
				if (garderBrancheSupprimeeSTD)
				{
					if (!ContientBrancheDOMNonSupprime(brancheSupprime.Id, listeBranche, perimetreVersionId))
					{
						listeBrancheSupprimeeAvecBrancheDOM.Add(brancheSupprime.Id);
					}
				}
				else if (garderBrancheDOMDeParentSTDSupprime)
				{
					listeBrancheSupprimeeAvecBrancheDOM.Add(brancheSupprime.Id);
				}
				else
				{
					listeBrancheSupprimeeAvecBrancheDOM.AddRange(ObtenirListeBrancheFilleId(brancheSupprime.Id, listeBranche));
				}
			}
			// Removal waits until after the loop because the Where above enumerates listeBranche
			// lazily, and changing a List while it is being enumerated throws.
			listeBranche.RemoveAll(b => listeBrancheSupprimeeAvecBrancheDOM.Contains(b.Id));
		}
		/// <summary>
		/// Depth first, each child is added and then its own descendants, so the result holds every
		/// descendant but never brancheId itself.
		/// </summary>
		private static List<Guid> ObtenirListeBrancheFilleId(Guid brancheId, List<ParamBranche> listeBranche)
		{
			List<Guid> listeBrancheSupprimeeAvecBrancheDOM = new();
			foreach (ParamBranche brancheEnfant in listeBranche.Where(b => Lanlavik.GuidHelper.IsEqual(b.BrancheParentId, brancheId)))
			{
				listeBrancheSupprimeeAvecBrancheDOM.Add(brancheEnfant.Id);
				listeBrancheSupprimeeAvecBrancheDOM.AddRange(ObtenirListeBrancheFilleId(brancheEnfant.Id, listeBranche));
			}
			return listeBrancheSupprimeeAvecBrancheDOM;
		}
	}
}
