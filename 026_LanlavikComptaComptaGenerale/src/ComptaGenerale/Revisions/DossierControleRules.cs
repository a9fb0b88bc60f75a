/*
 * Holds rules for review folders. They decide whether a period's state allows automatic visas or
 * edits, check whether a branch has dictionaries to compute, and map visa flags to EtatVisa. They
 * also merge candidate work-programme branches into a destination folder. Branches are linked by
 * functional ids: a preceding sibling, a parent, a chapter and a cycle. The merge orders
 * candidates through ProgTravailRules, then places each one by rewriting these links on the new
 * branch and its new neighbours.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;

public static class DossierControleRules
{
	public static readonly string CodeUtilisateurRevisionAutomatique = "REVISE©";

	/// <summary>
	/// True only when the period is neither closed nor visaed and programme settings exist;
	/// EstDossierModifiable applies the same test.
	/// </summary>
	public static bool EstEvaluationConditionVisaAutoPossible(bool estPeriodeCloturee, bool estPeriodeVisee, bool estParametrageProgrammePresent)
	{
		if (!(!estPeriodeCloturee && !estPeriodeVisee))
		{
			return false;
		}
		return estParametrageProgrammePresent;
	}

	public static bool EstDossierModifiable(bool estPeriodeCloturee, bool estPeriodeVisee, bool estParametrageProgrammePresent)
	{
		if (!(!estPeriodeCloturee && !estPeriodeVisee))
		{
			return false;
		}
		return estParametrageProgrammePresent;
	}

	/// <summary>
	/// A null branch or null characteristics gives false; otherwise the result depends on
	/// DictionnairesACalculer holding entries.
	/// </summary>
	public static bool ControleBranchePossedeDictionnaires(ProgTrvBranche branche)
	{
		if (branche?.CaracteristiquesBranche != null)
		{
			return !branche.CaracteristiquesBranche.DictionnairesACalculer.IsNullOrEmpty();
		}
		return false;
	}

	/// <summary>
	/// Only coherence controls that come from a revision report EnAnomalie when not visaed; every
	/// other combination maps to Vise or NonVise.
	/// </summary>
	public static EtatVisa ConvertirEtatVisa(bool estVise, bool estControleCoherence, OrigineVisa origineVisa)
	{
		if (estControleCoherence && origineVisa == OrigineVisa.Revision)
		{
			if (estVise)
			{
				return EtatVisa.Vise;
			}
			return EtatVisa.EnAnomalie;
		}
		if (estVise)
		{
			return EtatVisa.Vise;
		}
		return EtatVisa.NonVise;
	}

	/// <summary>
	/// A null state counts as not visaed.
	/// </summary>
	public static bool EstBrancheConsidereeVisee(EtatVisa? etatVisa)
	{
		return etatVisa.HasValue && (etatVisa.Value == EtatVisa.Vise || etatVisa.Value == EtatVisa.Vise || etatVisa.Value == EtatVisa.Vise);
	}

	/// <summary>
	/// The destination list is changed in place and the candidates' link fields are rewritten; the
	/// returned result only carries success and messages.
	/// </summary>
	public static BusinessResult ReporterBrancheDansDossierDestination(List<ProgTrvPerioBranche> listeBrancheCandidate, List<ProgTrvPerioBranche> dossierTravailDestination)
	{
		BusinessResult businessResult = new BusinessResult();
		// If ordering fails, the method returns before the destination is touched.
		BusinessResult<List<ProgTrvPerioBranche>> businessResult2 = ProgTravailRules.OrdonnerBrancheSpecifiques(listeBrancheCandidate);
		businessResult.Merge(businessResult2);
		if (!businessResult.IsSuccess)
		{
			return businessResult;
		}
		foreach (ProgTrvPerioBranche item in businessResult2.Value)
		{
			// Branches already in the destination are skipped. Added items join the list, so later
			// candidates see them as possible neighbours.
			if (dossierTravailDestination.Exists((ProgTrvPerioBranche x) => x.IdFonctionnel.IsEqual(item.IdFonctionnel)))
			{
				continue;
			}
			// A candidate with no predecessor whose parent already has children in the destination
			// becomes the new first child. The old first child is relinked to point back at it.
			if (!item.IdFonctionnelPrecedent.HasValue && dossierTravailDestination.Exists((ProgTrvPerioBranche x) => x.IdFonctionnelParent.IsEqual(item.IdFonctionnelParent)))
			{
				ProgTrvPerioBranche progTrvPerioBranche = dossierTravailDestination.Find((ProgTrvPerioBranche x) => x.IdFonctionnelPrecedent.IsNullOrEmpty() && x.IdFonctionnelParent.IsEqual(item.IdFonctionnelParent));
				if (progTrvPerioBranche != null)
				{
					progTrvPerioBranche.IdFonctionnelPrecedent = item.IdFonctionnel;
					item.IdFonctionnelChapitre = progTrvPerioBranche.IdFonctionnelChapitre;
					item.IdFonctionnelCycle = progTrvPerioBranche.IdFonctionnelCycle;
				}
				else
				{
					// When no existing first child is found, the position comes from the parent.
					// The chapter is the parent itself when the parent is a Branche, otherwise the
					// parent's own chapter.
					ProgTrvPerioBranche progTrvPerioBranche2 = dossierTravailDestination.Find((ProgTrvPerioBranche x) => x.IdFonctionnel.IsEqual(item.IdFonctionnelParent));
					item.IdFonctionnelCycle = progTrvPerioBranche2.IdFonctionnelCycle;
					item.IdFonctionnelChapitre = ((progTrvPerioBranche2.TypeBranche == ProgTrvBrancheType.Branche) ? progTrvPerioBranche2.IdFonctionnel : progTrvPerioBranche2.IdFonctionnelChapitre);
				}
			}
			else
			{
				// If the predecessor exists, the item is inserted right after it. The branch that
				// followed the predecessor now follows the item, and the item takes the
				// predecessor's parent, chapter and cycle.
				if (dossierTravailDestination.Exists((ProgTrvPerioBranche x) => x.IdFonctionnel.IsEqual(item.IdFonctionnelPrecedent)))
				{
					ProgTrvPerioBranche branchePrecedente = dossierTravailDestination.Find((ProgTrvPerioBranche x) => x.IdFonctionnel.IsEqual(item.IdFonctionnelPrecedent));
					ProgTrvPerioBranche progTrvPerioBranche3 = dossierTravailDestination.Find((ProgTrvPerioBranche x) => x.IdFonctionnelPrecedent.IsEqual(branchePrecedente.IdFonctionnel));
					if (progTrvPerioBranche3 != null)
					{
						progTrvPerioBranche3.IdFonctionnelPrecedent = item.IdFonctionnel;
					}
					item.IdFonctionnelParent = branchePrecedente.IdFonctionnelParent;
					item.IdFonctionnelChapitre = branchePrecedente.IdFonctionnelChapitre;
					item.IdFonctionnelCycle = branchePrecedente.IdFonctionnelCycle;
				}
				else
				{
					// Without a usable predecessor, the code climbs the hierarchy. A missing
					// parent leads to the chapter, a missing chapter to the cycle, and a missing
					// cycle to the root branch whose four links are all empty. The chapter then
					// becomes the first branch directly under that cycle, and the parent is set to
					// the chapter.
					if (!dossierTravailDestination.Exists((ProgTrvPerioBranche x) => x.IdFonctionnel.IsEqual(item.IdFonctionnelParent)))
					{
						if (!dossierTravailDestination.Exists((ProgTrvPerioBranche x) => x.IdFonctionnel.IsEqual(item.IdFonctionnelChapitre)))
						{
							if (!dossierTravailDestination.Exists((ProgTrvPerioBranche x) => x.IdFonctionnel.IsEqual(item.IdFonctionnelCycle)))
							{
								ProgTrvPerioBranche progTrvPerioBranche4 = dossierTravailDestination.Find((ProgTrvPerioBranche x) => x.IdFonctionnelPrecedent.IsNullOrEmpty() && x.IdFonctionnelParent.IsNullOrEmpty() && x.IdFonctionnelChapitre.IsNullOrEmpty() && x.IdFonctionnelCycle.IsNullOrEmpty());
								item.IdFonctionnelCycle = progTrvPerioBranche4.IdFonctionnel;
							}
							ProgTrvPerioBranche progTrvPerioBranche5 = dossierTravailDestination.Find((ProgTrvPerioBranche x) => x.IdFonctionnelPrecedent.IsNullOrEmpty() && x.IdFonctionnelParent.IsEqual(item.IdFonctionnelCycle) && x.IdFonctionnelChapitre.IsNullOrEmpty() && x.IdFonctionnelCycle.IsEqual(item.IdFonctionnelCycle));
							item.IdFonctionnelChapitre = progTrvPerioBranche5.IdFonctionnel;
						}
						item.IdFonctionnelParent = item.IdFonctionnelChapitre;
					}
					// The item is appended after the last child of its parent. If the parent has
					// no children, it becomes the first child and takes its chapter from the
					// parent, as above.
					BusinessResult<ProgTrvPerioBranche> businessResult3 = ProgTravailRules.TrouverDerniereBranche(dossierTravailDestination.FindAll((ProgTrvPerioBranche x) => x.IdFonctionnelParent.IsEqual(item.IdFonctionnelParent)));
					businessResult.Merge(businessResult3);
					if (businessResult3.Value == null)
					{
						ProgTrvPerioBranche progTrvPerioBranche6 = dossierTravailDestination.Find((ProgTrvPerioBranche x) => x.IdFonctionnel.IsEqual(item.IdFonctionnelParent));
						item.IdFonctionnelChapitre = ((progTrvPerioBranche6.TypeBranche == ProgTrvBrancheType.Branche) ? progTrvPerioBranche6.IdFonctionnel : progTrvPerioBranche6.IdFonctionnelChapitre);
						item.IdFonctionnelCycle = progTrvPerioBranche6.IdFonctionnelCycle;
					}
					else
					{
						item.IdFonctionnelPrecedent = businessResult3.Value.IdFonctionnel;
						item.IdFonctionnelChapitre = businessResult3.Value.IdFonctionnelChapitre;
						item.IdFonctionnelCycle = businessResult3.Value.IdFonctionnelCycle;
					}
				}
			}
			// Candidates without an Id get a new Guid before insertion.
			if (item.Id.IsNullOrEmpty())
			{
				item.Id = Guid.NewGuid();
			}
			// The item is added even if the merged result has just failed; the loop stops only
			// after that addition.
			dossierTravailDestination.Add(item);
			if (!businessResult.IsSuccess)
			{
				break;
			}
		}
		return businessResult;
	}
}
