using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.ConsultationRapprochement;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Lanlavik.Compta.Common;
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules
{
	/// <summary>
	/// Classe des règles métier liées aux pointages
	/// </summary>
	public static class PointageUIRules
	{
		/// <summary>
		/// Effectue les contrôles de la saisie du pointage dans le but de rappeler certaines règles pendant la saisie
		/// </summary>
		/// <param name="datePointage">Objet métier UI contenant les informations nécessaires à la date de pointage</param>
		/// <param name="dateRefTVA">Date de référence TVA</param>
		/// <param name="pathDate">Path pour l'affichage du retour de la validation</param>
		/// <returns>Retourne un résulat de validation</returns>
		public static BusinessResult ControlerSaisiePointage(DatePointageUI datePointage, DateTime? dateRefTVA, Expression<Func<DateTime?>> pathDate)
		{
			// Création du résultat
			BusinessResult resultat = new BusinessResult();

			// Controle si la date du pointage est informée
			if (datePointage.DatePointage.HasValue == false)
			{
				// A missing date is reported first, and the VAT check below only runs when a date
				// is present, so at most one error is returned.
				resultat.AddError(pathDate, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurDateObligatoire");
			}
			else if (datePointage.EstPointageTVA == true && dateRefTVA.HasValue == true && datePointage.DatePointage.IsLessThanOrEqualTo(dateRefTVA) == true)
			{
				// A VAT reconciliation date must be strictly after the VAT reference date; a date
				// equal to the reference is rejected too.
				resultat.AddError(pathDate, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurDateInferieureADateRefTVA", dateRefTVA.ToShortDateString());
			}

			// An empty result means the entry passed both checks.
			return resultat;
		}

		/// <summary>
		/// Détermine si la consultation d'un rapprochment est autorisée pour un ensemble de paramètre donné
		/// </summary>
		/// <param name="premierExerciceOuvert">Transporte l'exercice ouvert le plus ancien</param>
		/// <param name="exerciceClos">Transporte le dernier exercice clos</param>
		/// <param name="intervalleDateConsultation">Intervalle de dates date début et date fin relatives à la consultation</param>
		/// <returns>Booléen qui indique si la consultation autorisée</returns>
		public static bool DeterminerConsultationRapprochementEstPossible(Exercice premierExerciceOuvert, Exercice exerciceClos, IntervalDate intervalleDateConsultation)
		{
			// Stays false when both fiscal years are null, so consultation is refused.
			bool bConsultationPossible = false;

			// Alimentation de la variable date de debut en fonction des périodes
			if (exerciceClos == null && premierExerciceOuvert != null)
			{
				// With no closed year, only the start is checked: it must equal the start of the
				// oldest open year, and the end is not limited here.
				if (premierExerciceOuvert.DtDeb.IsEqualTo(intervalleDateConsultation.DateDebut) == true)
				{
					bConsultationPossible = true;
				}
			}
			else if (exerciceClos != null && intervalleDateConsultation.DateDebut.IsEqualTo(exerciceClos.DtDeb) == true
				&& intervalleDateConsultation.DateFin.IsGreaterThanOrEqualTo(exerciceClos.DtDeb) == true
				&& intervalleDateConsultation.DateFin.IsLessThanOrEqualTo(exerciceClos.DtFin) == true)
			{
				// With a closed year, the open year is ignored: the interval must start on the
				// closed year's start and end inside that year, bounds included.
				bConsultationPossible = true;
			}

			return bConsultationPossible;
		}

		/// <summary>
		/// Détermine l'écart lettré pour un ensemble de paramètre donné
		/// </summary>
		/// <param name="rapprochementView">Instance de la classe view rapprochement</param>
		/// <returns>Ecart lettré</returns>
		public static decimal? CalculerEcartPointe(RapprochementView rapprochementView)
		{
			// Stays null when no target balance is set, or when neither reconciled side has a
			// value.
			decimal? decRetour = null;

			// Si le solde créditeur à obtenir est informé
			if (rapprochementView.SoldeCreditAObtenir.HasValue)
			{
				// Calcul À obtenir - Pointé
				if (rapprochementView.SoldeCreditPointe.HasValue)
				{
					// A credit target takes priority over a debit target. For example, a target of
					// 100 with 80 reconciled on credit gives a gap of 20.
					decRetour = System.Math.Abs((rapprochementView.SoldeCreditAObtenir.Value - rapprochementView.SoldeCreditPointe.Value));
				}
				else if (rapprochementView.SoldeDebitPointe.HasValue)
				{
					// A debit-side reconciled amount counts against a credit target: a target of
					// 100 with 30 on debit gives 130.
					decRetour = System.Math.Abs((rapprochementView.SoldeCreditAObtenir.Value + rapprochementView.SoldeDebitPointe.Value));
				}
			}
			else
			{
				// Calcul À obtenir - Pointé
				if (rapprochementView.SoldeDebitAObtenir.HasValue)
				{
					if (rapprochementView.SoldeCreditPointe.HasValue)
					{
						// With a debit target of 100 and 30 reconciled on credit, this gives 130.
						decRetour = (rapprochementView.SoldeDebitAObtenir + rapprochementView.SoldeCreditPointe);
					}
					else if (rapprochementView.SoldeDebitPointe.HasValue)
					{
						// This branch takes no absolute value, so a target of 80 with 100
						// reconciled on debit gives -20.
						decRetour = (rapprochementView.SoldeDebitAObtenir - rapprochementView.SoldeDebitPointe);
					}
				}
			}

			return decRetour;
		}

		/// <summary>
		/// Créer une instance d'entity key à partir des données en paramètres
		/// </summary>
		/// <param name="rapprochementId">Identifiant du rapprochement</param>
		/// <returns>Une instance d'entity key créée avec les paramètres en entrée</returns>
		public static EntityKey CreerEntityKeyConsultationRapprochement(Guid rapprochementId)
		{
			// The key identifies a Rapprochement by its "Id" value only.
			EntityKey rapCleEntiteId = new EntityKey(typeof(Rapprochement));
			rapCleEntiteId.AddValue("Id", rapprochementId);
			return rapCleEntiteId;
		}

		/// <summary>
		/// Effectue un recalcul des cumuls du rapprochement en fonction des montants des mouvements liés au rapprochement
		/// </summary>
		/// <param name="compteId">Identifiant du compte</param>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="listeMvtParRapprochementId">Liste des mouvements par rapprochement</param>
		/// <param name="estCompteTVA">Est compte de type TVA</param>
		/// <returns>Retourne la liste des rapprochements recalculés</returns>
		public static List<Rapprochement> RecalculeCumulRapprochement(Guid compteId, Guid dossierId, Dictionary<Guid, List<RapprochementInfoMvt>> listeMvtParRapprochementId, bool estCompteTVA)
		{
			// Déclaration de la variable de retour
			List<Rapprochement> listeRapprochement = new List<Rapprochement>();
			// These running totals carry forward from one reconciliation to the next in date
			// order.
			decimal? cumulSoldeC = new decimal(0);
			decimal? cumulSoldeD = new decimal(0);

			// A null or empty dictionary gives an empty list.
			if (!listeMvtParRapprochementId.IsNullOrEmpty())
			{
				// Trie la liste des mvt par rapprochement id par date pointage
				// Le calcul des solde doit se faire par ordre chronologique
				listeMvtParRapprochementId = TrierParDatePointageListeMvtParPointageId(listeMvtParRapprochementId);
				// Iteration order matters here: each total builds on the ones before it.
				foreach (Guid pointageId in listeMvtParRapprochementId.Keys)
				{
					// Null until a movement has an amount on that side, so a reconciliation
					// without credits keeps a null credit total.
					decimal? soldeC = null;
					decimal? soldeD = null;
					// Calcul des totaux du rapprochement sur le débit et le crédit
					foreach (RapprochementInfoMvt mvt in listeMvtParRapprochementId[pointageId])
					{
						// Null amounts are skipped and do not zero the total.
						if (mvt.MontantCredit != null)
						{
							if (soldeC != null)
								soldeC += mvt.MontantCredit;
							else
								soldeC = mvt.MontantCredit;
						}
						if (mvt.MontantDebit != null)
						{
							if (soldeD != null)
								soldeD += mvt.MontantDebit;
							else
								soldeD = mvt.MontantDebit;
						}
					}
					// Traitement pour alimenter les soldes avec des décimals de type 0 au lieu d'un décimal null
					if (!estCompteTVA)
					{
						// Outside VAT accounts, the totals are cumulative. For example, credits of
						// 100 and then 50 give 100 and then 150. Adding the running total also
						// turns a null total into the previous total, starting at 0.
						if (soldeC != null)
							soldeC += (decimal?)cumulSoldeC;
						else
							soldeC = (decimal?)cumulSoldeC;

						if (soldeD != null)
							soldeD += (decimal?)cumulSoldeD;
						else
							soldeD = (decimal?)cumulSoldeD;
					}
					// The running total is only replaced when the new balance differs from it.
					if (soldeC - cumulSoldeC != 0)
						cumulSoldeC = soldeC;
					if (soldeD - cumulSoldeD != 0)
						cumulSoldeD = soldeD;

					// Only the identifiers and the computed balances are set on these
					// Rapprochement objects.
					Rapprochement rapprochement = new Rapprochement
					{
						DossierId = dossierId,
						CompteId = compteId,
						Id = pointageId,
						SoldeCreditCalcule = soldeC,
						SoldeDebitCalcule = soldeD
					};
					listeRapprochement.Add(rapprochement);
				}
			}

			// There is one entry per key, in date order.
			return listeRapprochement;
		}

		/// <summary>
		/// Retourne la liste des mouvements du rapprochement triés par date pointage
		/// </summary>
		/// <param name="listeMvtParPointageId">Liste des mouvements par pointage</param>
		/// <returns>Retourne la liste des mouvements du rapprochement triés par date pointage</returns>
		public static Dictionary<Guid, List<RapprochementInfoMvt>> TrierParDatePointageListeMvtParPointageId(Dictionary<Guid, List<RapprochementInfoMvt>> listeMvtParPointageId)
		{
			// A new dictionary is built, so callers rely on its enumeration order following
			// insertion order.
			Dictionary<Guid, List<RapprochementInfoMvt>> retour = new Dictionary<Guid, List<RapprochementInfoMvt>>();
			if (!listeMvtParPointageId.IsNullOrEmpty())
			{
				// Each group is ordered by its first movement's DateRapprochement. An empty
				// movement list here throws an exception.
				listeMvtParPointageId.OrderBy(iteration => iteration.Value[0].DateRapprochement).ToList().ForEach(kvp => retour.Add(kvp.Key, kvp.Value));
			}

			return retour;
		}

		/// <summary>
		/// Calcul du solde de pointe pour un ensemble de paramètre donnés
		/// </summary>
		/// <param name="rapprochementView">Vue sur le rapprochemen</param>
		/// <returns>Solde pointé</returns>
		public static decimal? CalculerSoldePointe(RapprochementView rapprochementView)
		{
			// Null only when neither computed balance has a value.
			decimal? decRetour = null;

			if (rapprochementView.SoldeCreditCalcule.HasValue == true && rapprochementView.SoldeDebitCalcule.HasValue == true)
			{
				// The balance is credit minus debit: 150 credit and 40 debit give 110.
				decRetour = (rapprochementView.SoldeCreditCalcule.Value - rapprochementView.SoldeDebitCalcule.Value);
			}
			else if (rapprochementView.SoldeCreditCalcule.HasValue == true)
			{
				decRetour = rapprochementView.SoldeCreditCalcule.Value;
			}
			else if (rapprochementView.SoldeDebitCalcule.HasValue == true)
			{
				// A debit-only balance is returned negative: 40 debit gives -40.
				decRetour = (rapprochementView.SoldeDebitCalcule.Value * -1);
			}

			return decRetour;
		}
	}
}
