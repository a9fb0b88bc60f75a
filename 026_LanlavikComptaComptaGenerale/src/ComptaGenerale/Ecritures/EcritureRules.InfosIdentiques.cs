/*
 * Decides, field by field, whether two versions of an entry's data hold the same values. It covers
 * complementary data, bank-statement data, statement labels, recognition flags and comments. Each
 * comparer follows one pattern: two nulls are equal, a single null is not, and then every field is
 * tested in turn. The first difference returns false, so the result is the conjunction of all
 * tests and the order only changes how early it stops. The complementary-data comparer hands its
 * currency fields to a dedicated helper. The bank-statement comparer hands off its recognition
 * flags and its label list, and the list comparer checks each label pair with the single-label
 * comparer.
 */
using System;
using System.Linq;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public partial class EcritureRules
	{
		#region private methodes

		/// <summary>
		/// Détermine si deux EcritureInfosComplementaires sont identiques, en ne prenant pas en compte les champs à exclure de la comparaison
		/// </summary>
		/// <param name="ecriInfosCompl1">Première EcritureInfosComplementaire à comparer</param>
		/// <param name="ecriInfosCompl2">Deuxième EcritureInfosComplementaire à comparer</param>
		/// <param name="listeChampsAExclure">Liste des champs de l'EcritureInfosComplementaire qui ne *doivent pas* être pris en compte dans la comparaison des EcriturInfosComplementaire </param>
		/// <returns>True si les deux EcritureInfosComplementaire et sont identiquees en respectant les conditions d'exclusion de champs, False sinon</returns>
		private static bool EstEcritureInfosComplementaireIdentique(EcritureInfosComplementaire ecriInfosCompl1, EcritureInfosComplementaire ecriInfosCompl2, ChampsAExclure listeChampsAExclure = ChampsAExclure.None)
		{
			// Two missing blocks count as identical, so callers can compare entries that both lack
			// complementary data without a special case.
			if (ecriInfosCompl1 == null && ecriInfosCompl2 == null)
			{
				return true;
			}

			if (ecriInfosCompl1 == null || ecriInfosCompl2 == null)
			{
				return false;
			}

			if (GuidHelper.IsEqual(ecriInfosCompl1.Id, ecriInfosCompl2.Id) == false)
			{
				return false;
			}

			// CurrentCulture comparisons are case-sensitive, so creator names that differ only in
			// case are treated as different.
			if (string.Equals(ecriInfosCompl1.CollaCreation, ecriInfosCompl2.CollaCreation, StringComparison.CurrentCulture) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.DateCreation.Equals(ecriInfosCompl2.DateCreation) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.DateDerniereModif.Equals(ecriInfosCompl2.DateDerniereModif) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.DateValidation.Equals(ecriInfosCompl2.DateValidation) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.EstDansDeclTVA.Equals(ecriInfosCompl2.EstDansDeclTVA) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.EstExporte.Equals(ecriInfosCompl2.EstExporte) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.EstModifiable.Equals(ecriInfosCompl2.EstModifiable) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.EstValide.Equals(ecriInfosCompl2.EstValide) == false)
			{
				return false;
			}

			// Ce champ n'est comparé que s'il n'est pas exclu de la comparaison
			if (listeChampsAExclure.HasFlag(ChampsAExclure.MasqueSaisieEcriId) == false)
			{
				// With the default ChampsAExclure.None, HasFlag returns false and the input mask
				// is compared. Passing MasqueSaisieEcriId skips only this field; the rest of the
				// fields are still tested.
				if (ecriInfosCompl1.MasqueSaisieEcriture.Equals(ecriInfosCompl2.MasqueSaisieEcriture) == false)
				{
					return false;
				}
			}

			if (string.Equals(ecriInfosCompl1.NoFiscal, ecriInfosCompl2.NoFiscal, StringComparison.CurrentCulture) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.NoOrdre.Equals(ecriInfosCompl2.NoOrdre) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.OrigineEcriture.Equals(ecriInfosCompl2.OrigineEcriture) == false)
			{
				return false;
			}

			if (
				string.Equals(
					ecriInfosCompl1.SiteCreation,
					ecriInfosCompl2.SiteCreation,
					StringComparison.CurrentCulture) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.NoTransfert.Equals(ecriInfosCompl2.NoTransfert) == false)
			{
				return false;
			}

			// OrdinalIgnoreCase accepts "eur" and "EUR" as the same currency id at this step.
			if (string.Equals(
				ecriInfosCompl1.DeviseId,
				ecriInfosCompl2.DeviseId,
				StringComparison.OrdinalIgnoreCase) == false)
			{
				return false;
			}

			// The helper compares DeviseId again with a CurrentCulture comparison before the rate
			// and the currency amounts. In the final result, "eur" against "EUR" therefore still
			// makes the two blocks differ.
			if (!EstEcritureInfosComplementaireIdentiqueDevise(ecriInfosCompl1, ecriInfosCompl2))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Compare les relevés bancaires
		/// </summary>
		/// <param name="ecriInfosRB1">Relevé bancaire 1</param>
		/// <param name="ecriInfosRB2">Relevé bancaire 2</param>
		/// <returns>True si les relevés sont indentiques, faux sinon</returns>
		private static bool EstEcritureInfosReleveBancaireIdentique(EcriInfosReleveBancaire ecriInfosRB1, EcriInfosReleveBancaire ecriInfosRB2)
		{
			if (ecriInfosRB1 == null && ecriInfosRB2 == null)
			{
				return true;
			}

			if (ecriInfosRB1 == null || ecriInfosRB2 == null)
			{
				return false;
			}

			if (ecriInfosRB1.EstVentilee != ecriInfosRB2.EstVentilee)
			{
				return false;
			}

			if (GuidHelper.IsEqual(ecriInfosRB1.LibelleCategorieId, ecriInfosRB2.LibelleCategorieId) == false)
			{
				return false;
			}

			if (
				string.Equals(
						ecriInfosRB1.TypeOperationBancaireCode,
						ecriInfosRB2.TypeOperationBancaireCode,
						StringComparison.CurrentCulture) == false)
			{
				return false;
			}

			if (ecriInfosRB1.EstReconnuAuto != ecriInfosRB2.EstReconnuAuto)
			{
				return false;
			}
			
			if (ecriInfosRB1.EstSaisieManuelle != ecriInfosRB2.EstSaisieManuelle)
			{
				return false;
			}

			if (ecriInfosRB1.Etat != ecriInfosRB2.Etat)
			{
				return false;
			}

			if (ecriInfosRB1.DateDerniereQualification.Equals(ecriInfosRB2.DateDerniereQualification) == false)
			{
				return false;
			}

			if (ecriInfosRB1.DateDispoClientEquipe.Equals(ecriInfosRB2.DateDispoClientEquipe) == false)
			{
				return false;
			}

			if (ecriInfosRB1.DateDispoCollaboratif.Equals(ecriInfosRB2.DateDispoCollaboratif) == false)
			{
				return false;
			}

			if (ecriInfosRB1.DateDispoComptable.Equals(ecriInfosRB2.DateDispoComptable) == false)
			{
				return false;
			}

			if (ecriInfosRB1.DateEnvoyee.Equals(ecriInfosRB2.DateEnvoyee) == false)
			{
				return false;
			}
			// A missing label list and an empty one both count as zero items. The label helper
			// called further down only looks up each label of the first list in the second, so a
			// second list holding extra labels is rejected here by the count test.
			if ((ecriInfosRB1.LibellesComplementaires == null ? 0 : ecriInfosRB1.LibellesComplementaires.Count) != (ecriInfosRB2.LibellesComplementaires == null ? 0 : ecriInfosRB2.LibellesComplementaires.Count))
			{
				return false;
			}

			// Recognition data that is null on both sides passes, because the helper treats two
			// nulls as identical.
			if (EstEcritureInfosReconnaissanceReleveBancaireIdentique(ecriInfosRB1.ElementsReconnus, ecriInfosRB2.ElementsReconnus) == false)
			{
				return false;
			}

			if (ecriInfosRB1.DateValeur.Equals(ecriInfosRB2.DateValeur) == false)
			{
				return false;
			}

			if (
				string.Equals(
						ecriInfosRB1.IdentifiantOperation,
						ecriInfosRB2.IdentifiantOperation,
						StringComparison.CurrentCulture) == false)
			{
				return false;
			}

			if (ecriInfosRB1.QualifCollaboratif != ecriInfosRB2.QualifCollaboratif)
			{
				return false;
			}

			if (ecriInfosRB1.Ordre != ecriInfosRB2.Ordre)
			{
				return false;
			}

			// This runs last, after the cheaper scalar tests, because it searches the second list
			// once for every label of the first.
			if (!EstEcritureInfosReleveBancaireLibelleComplementaireIdentique(ecriInfosRB1.LibellesComplementaires, ecriInfosRB2.LibellesComplementaires))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Compare les libellés complémentaires de relevés bancaires
		/// </summary>
		/// <param name="listeLibelles1">Relevé bancaire 1</param>
		/// <param name="listeLibelles2">Relevé bancaire 2</param>
		/// <returns>True si les relevés sont indentiques, faux sinon</returns>
		private static bool EstEcritureInfosReleveBancaireLibelleComplementaireIdentique(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaire> listeLibelles1, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaire> listeLibelles2)
		{
			// IsNullOrEmpty treats null and an empty list alike, which matches the count of zero
			// used by the caller.
			if (listeLibelles1.IsNullOrEmpty() && listeLibelles2.IsNullOrEmpty())
			{
				return true;
			}

			if (listeLibelles1.IsNullOrEmpty() || listeLibelles2.IsNullOrEmpty())
			{
				return false;
			}

			foreach (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaire libelle1 in listeLibelles1)
			{
				// Labels are paired by OperationReleveBancaireId and Ordre, not by position, so
				// the same labels in another order still match. For example, (A,1),(A,2) against
				// (A,2),(A,1) returns true. The first label in the second list with that key is
				// the one used.
				Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaire libelle2 = listeLibelles2.FirstOrDefault(l => GuidHelper.IsEqual(l.OperationReleveBancaireId, libelle1.OperationReleveBancaireId) && l.Ordre == libelle1.Ordre);
				// The comparison ends at the first label that has no partner, or whose partner
				// differs in dossier, operation, order, text or qualifier code.
				if (libelle2 == null || !EstLibelleReleveBancaireIdentique(libelle1, libelle2))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Compare les libelles des relevés bancaires
		/// </summary>
		/// <param name="libelle1">Relevé bancaire 1</param>
		/// <param name="libelle2">Relevé bancaire 2</param>
		/// <returns>True si les relevés sont indentiques, faux sinon</returns>
		private static bool EstLibelleReleveBancaireIdentique(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaire libelle1, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LibelleReleveBancaire libelle2)
		{
			if (libelle1 == null && libelle2 == null)
			{
				return true;
			}

			if (libelle1 == null || libelle2 == null)
			{
				return false;
			}

			if (GuidHelper.IsEqual(libelle1.DossierId, libelle2.DossierId) == false)
			{
				return false;
			}

			if (GuidHelper.IsEqual(libelle1.OperationReleveBancaireId, libelle2.OperationReleveBancaireId) == false)
			{
				return false;
			}
			
			if (libelle1.Ordre != libelle2.Ordre)
			{
				return false;
			}

			// The two-argument string.Equals is ordinal and case-sensitive, and two null texts are
			// equal.
			if (string.Equals(libelle1.Libelle, libelle2.Libelle) == false)
			{
				return false;
			}

			if (!string.Equals(libelle1.QualifiantLibelleReleveCode, libelle2.QualifiantLibelleReleveCode))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Compare les relevés bancaires reconnus
		/// </summary>
		/// <param name="ecriInfosRB1">Relevé bancaire 1</param>
		/// <param name="ecriInfosRB2">Relevé bancaire 2</param>
		/// <returns>True si les relevés sont indentiques, faux sinon</returns>
		private static bool EstEcritureInfosReconnaissanceReleveBancaireIdentique(EcriInfosReconnaissanceReleveBancaire ecriInfosRB1, EcriInfosReconnaissanceReleveBancaire ecriInfosRB2)
		{
			// Only these four filled-in flags take part in the comparison of recognition data.
			if (ecriInfosRB1 == null && ecriInfosRB2 == null)
			{
				return true;
			}

			if (ecriInfosRB1 == null || ecriInfosRB2 == null)
			{
				return false;
			}

			if (ecriInfosRB1.EstLibelleAlimente != ecriInfosRB2.EstLibelleAlimente)
			{
				return false;
			}

			if (ecriInfosRB1.EstCommentaireAlimente != ecriInfosRB2.EstCommentaireAlimente)
			{
				return false;
			}

			if (ecriInfosRB1.EstNoPieceAlimente != ecriInfosRB2.EstNoPieceAlimente)
			{
				return false;
			}

			if (ecriInfosRB1.EstCategorieAlimentee != ecriInfosRB2.EstCategorieAlimentee)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Compare les informations liées à la devise d'écritures
		/// </summary>
		/// <param name="ecriInfosCompl1">Première EcritureInfosComplementaire à comparer</param>
		/// <param name="ecriInfosCompl2">Deuxième EcritureInfosComplementaire à comparer</param>
		/// <returns>True si les informations de devise sont identiques, faux sinon</returns>
		private static bool EstEcritureInfosComplementaireIdentiqueDevise(EcritureInfosComplementaire ecriInfosCompl1, EcritureInfosComplementaire ecriInfosCompl2)
		{
			// This method has no null test of its own, and its caller has already returned for
			// null blocks; any new caller must do the same before calling it.
			if (string.Equals(
				ecriInfosCompl1.DeviseId,
				ecriInfosCompl2.DeviseId,
				StringComparison.CurrentCulture) == false)
			{
				return false;
			}

			// The rate and both currency amounts must match exactly, with no rounding or tolerance
			// applied.
			if (ecriInfosCompl1.TauxChange.Equals(ecriInfosCompl2.TauxChange) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.MontantCreditDevise.Equals(ecriInfosCompl2.MontantCreditDevise) == false)
			{
				return false;
			}

			if (ecriInfosCompl1.MontantDebitDevise.Equals(ecriInfosCompl2.MontantDebitDevise) == false)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Indique si 2 commentaires d'écritures sont identiques
		/// </summary>
		/// <param name="ecriCommentaire1">Commentaire d'écriture</param>
		/// <param name="ecriCommentaire2">Commentaire d'écriture</param>
		/// <returns>True si les commentaires d'écriture sont identiques, faux sinon</returns>
		private static bool EstEcritureCommentaireIdentique(EcritureCommentaire ecriCommentaire1, EcritureCommentaire ecriCommentaire2)
		{
			if (ecriCommentaire1 == null && ecriCommentaire2 == null)
			{
				return true;
			}

			if (ecriCommentaire1 == null || ecriCommentaire2 == null)
			{
				return false;
			}

			// Only the comment text is compared, ordinally and case-sensitively. Two null texts
			// count as identical.
			if (!string.Equals(ecriCommentaire1.Commentaire, ecriCommentaire2.Commentaire))
			{
				return false;
			}

			return true;
		}
		#endregion
	}
}
