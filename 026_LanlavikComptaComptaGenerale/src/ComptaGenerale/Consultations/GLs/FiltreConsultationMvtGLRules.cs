/*
 * Evaluates general-ledger consultation filters to decide several things: whether candidate
 * accounts must be loaded or reloaded, whether the analytic view or its stock/supply variant
 * applies, whether merging is allowed, and whether lettering or reconciliation details are
 * excluded. Every check reads FiltresGrandLivre, and the analytic checks also read its
 * FiltresGLAnalytique. EstFiltreGLAnalytique guards the stock/supply check, which in turn guards
 * the merge check. No state is kept, so the methods can be called in any order.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
	public static class FiltreConsultationMvtGLRules
	{
		/// <summary>
		/// Returns true only when a filter is given and at least one of the four account states
		/// (balance, movement, lettering, visa) is narrowed from Tous. A null filter needs no
		/// candidate list.
		/// </summary>
		public static bool DoitChargerListeCompteCandidat(FiltresConsultationMvtGL filtres)
		{
			bool result;
			if (filtres != null)
			{
				if (filtres.FiltreCompteSolde != EtatCompteSolde.Tous || filtres.CompteMouvemente != EtatCompteMouvemente.Tous || filtres.CompteLettrable != EtatCompteLettrable.Tous || filtres.SituationCompteVisa != EtatCompteVisa.Tous)
				{
					result = true;
					return result;
				}
			}
			result = false;
			return result;
		}

		/// <summary>
		/// A missing previous filter counts as a change. So does any difference in the four account
		/// states, the cycle id, or the start and end dates, which are compared by day only.
		/// filtreCourant.FiltresGrandLivre is read without a null check, so it must be set whenever
		/// the previous filter has ledger filters.
		/// </summary>
		public static bool EstFiltreCompteModifie(FiltreConsultationMvt dernierFiltreApplique, FiltreConsultationMvt filtreCourant)
		{
			bool flag = dernierFiltreApplique == null || dernierFiltreApplique.FiltresGrandLivre == null || dernierFiltreApplique.FiltresGrandLivre.CompteMouvemente != filtreCourant.FiltresGrandLivre.CompteMouvemente || dernierFiltreApplique.FiltresGrandLivre.FiltreCompteSolde != filtreCourant.FiltresGrandLivre.FiltreCompteSolde || dernierFiltreApplique.FiltresGrandLivre.SituationCompteVisa != filtreCourant.FiltresGrandLivre.SituationCompteVisa || dernierFiltreApplique.FiltresGrandLivre.CompteLettrable != filtreCourant.FiltresGrandLivre.CompteLettrable || !object.Equals(dernierFiltreApplique.FiltresGrandLivre.IdFoncCycle, filtreCourant.FiltresGrandLivre.IdFoncCycle) || !DateHelper.IsEqualTo(dernierFiltreApplique.DateDebut, filtreCourant.DateDebut, DateComparisonType.DateOnly) || !DateHelper.IsEqualTo(dernierFiltreApplique.DateFin, filtreCourant.DateFin, DateComparisonType.DateOnly);
			bool result;
			if (flag)
			{
				result = true;
			}
			else
			{
				// When the account criteria are unchanged, only the stock/supply account state is
				// compared, and only if both sides have analytic filters. If either side lacks
				// them, no change is reported.
				bool flag2 = dernierFiltreApplique.FiltresGrandLivre.FiltresGLAnalytique != null && filtreCourant.FiltresGrandLivre.FiltresGLAnalytique != null && dernierFiltreApplique.FiltresGrandLivre.FiltresGLAnalytique.FiltreEtatCompteStockAppro != filtreCourant.FiltresGrandLivre.FiltresGLAnalytique.FiltreEtatCompteStockAppro;
				result = flag2;
			}
			return result;
		}

		public static bool EstFiltreGLAnalytique(FiltreConsultationMvt filtre)
		{
			return filtre.FiltresGrandLivre != null && filtre.FiltresGrandLivre.FiltresGLAnalytique != null;
		}

		public static bool EstFiltreGLAnalytiqueFusionAutorisee(FiltreConsultationMvt filtre)
		{
			// Merging requires all of these: a stock/supply analytic filter, consultation of a
			// full financial year, no grouping by activity, and both activity code bounds blank
			// once assembled.
			if (FiltreConsultationMvtGLRules.EstFiltreGLAnalytiqueStockAppros(filtre) && filtre.FiltresGrandLivre.FiltresGLAnalytique.EstConsultationExerciceComplet && !filtre.FiltresGrandLivre.FiltresGLAnalytique.RegrouperParActivite)
			{
				string text = CodeActiviteRules.AssemblerCodeActivite(filtre.FiltresGrandLivre.FiltresGLAnalytique.FiltreCodeActiviteDebut);
				string text2 = CodeActiviteRules.AssemblerCodeActivite(filtre.FiltresGrandLivre.FiltresGLAnalytique.FiltreCodeActiviteFin);
				return string.IsNullOrWhiteSpace(text) && string.IsNullOrWhiteSpace(text2);
			}
			return false;
		}

		public static bool EstFiltreGLAnalytiqueStockAppros(FiltreConsultationMvt filtre)
		{
			return FiltreConsultationMvtGLRules.EstFiltreGLAnalytique(filtre) && filtre.FiltresGrandLivre.FiltresGLAnalytique.EstGestionStockApproActivee;
		}

		public static bool EstExclusInfosLettrage(FiltreConsultationMvt filtres)
		{
			return filtres.FiltresGrandLivre != null && filtres.FiltresGrandLivre.ExclureInfosLettrage;
		}

		public static bool EstExclusInfosRapprochement(FiltreConsultationMvt filtres)
		{
			return filtres.FiltresGrandLivre != null && filtres.FiltresGrandLivre.ExclureInfosRapprochement;
		}
	}
}
