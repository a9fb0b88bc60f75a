using System;
using System.Collections.Generic;
using System.Linq.Expressions;

using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using RapproEntity = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Rapprochement;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
	/// <summary>
	/// Règles métier des pointages
	/// </summary>
	public static class PointagesRules
	{
		/// <summary>
		/// Méthode utilisée pour réaliser les contrôles sur un rapprochement avant enregistrement
		/// </summary>
		/// <param name="rapprochement">Le rapprochement sur lequel il faut effectuer les contrôles</param>
		/// <param name="dateRefTVA">La date de dépôt d'un rapprochement de TVA</param>
		/// <param name="pathDate">Le chemin vers la propriété date du rapprochement correspondante sur la vue</param>
		/// <param name="listeDateAutresRapprochements">La liste des dates des autres rapprochements déjà existants pour le compte</param>
		/// <param name="estModification">Indique si le rapprochement est en cours de modification</param>
		/// <returns>Le résultat de la validation du rapprochement</returns>
		public static BusinessResult ControlerRapprochement(Rapprochement rapprochement, DateTime? dateRefTVA, Expression<Func<DateTime?>> pathDate, List<DateTime> listeDateAutresRapprochements, bool estModification)
		{
			// All checks run and accumulate errors in the same result, so several errors can come
			// back together rather than stopping at the first one.
			BusinessResult result = new BusinessResult();

			// Date du rapprochement :
			// doit être renseignée
			// doit être valide (ne doit pas correspondre à une autre date de rapprochement en cours pour la même banque-compte)
			if (!estModification)
			{
				// Date checks only apply when creating; when estModification is true the date is
				// not revalidated, even if it is missing.
				if (!rapprochement.DateRapprochement.HasValue)
				{
					result.AddError(pathDate, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurDateObligatoire");
				} 
                else if (listeDateAutresRapprochements.Contains(rapprochement.DateRapprochement.Value))
				{
					// Contains compares full DateTime values, so a date that carries a time
					// component will not match the same day stored at midnight.
					result.AddError(pathDate, COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurDateExistante");
				}
			}
            
            // Soldes à obtenir, doivent être renseignés 
            if (!rapprochement.SoldeCreditAObtenir.HasValue)
            {
                // At least one of the two target balances must be filled; both empty gives one
                // error, not two.
                if (!rapprochement.SoldeDebitAObtenir.HasValue)
                {
                    result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurDebitOuCreditObligatoire");
                }
            }

            // un seul solde peut être rempli
            if (rapprochement.SoldeCreditAObtenir.HasValue)
            {
                if (rapprochement.SoldeDebitAObtenir.HasValue)
                {
                    // Both balances filled is reported under the mandatory-data error kind, not
                    // the incorrect-data kind.
                    result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurUnSeulSoldePossible");
                }
            }

            // Date de dépôt d'un rapprochement TVA payé ne doit pas être antérieure à une autre date de rapprochement.
            if (rapprochement.EstRapprochementTVA && dateRefTVA.HasValue && DateHelper.IsLessThanOrEqualTo(rapprochement.DateRapprochement, dateRefTVA, DateComparisonType.DateOnly))
            {
                // Only for VAT reconciliations with a reference date: a date on or before that
                // reference, compared by day, month and year only, is rejected.
                result.AddError(pathDate, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.Erreurs.ErreurDateInferieureADateRefTVA", dateRefTVA.ToShortDateString());
            }

            return result;
        }

		/// <summary>
		/// Retourne l'écart entre les montants totaux calculés (Credit ou Debit) et les derniers soldes enregistrés avec le rapprochement
		/// </summary>
		/// <param name="rapprochement">le rapprochement pour lequel calculer l'écart des soldes</param>
		/// <returns>Retourne l'écart ou null si la différence ne peut être calculé</returns>
		public static decimal? CalculerEcart(RapproEntity rapprochement)
		{
            // Target balance in signed form: credit counts negative, debit positive. Credit wins
            // if both are set.
            decimal? soldeReference = null;

			//pas de controle sur les montants inconnus
            if (rapprochement.SoldeCreditAObtenir != null)
            {
                soldeReference = -rapprochement.SoldeCreditAObtenir;
            }
			else if (rapprochement.SoldeDebitAObtenir != null)
            {
                soldeReference = rapprochement.SoldeDebitAObtenir;
            }

			// Computed balance starts at zero, so a missing computed side counts as zero rather
			// than making the result null.
			decimal? soldeCalcule = 0;
			if (rapprochement.SoldeCreditCalcule != null)
            {
                soldeCalcule = soldeCalcule - rapprochement.SoldeCreditCalcule.Value;
            }

            if (rapprochement.SoldeDebitCalcule != null)
            {
                soldeCalcule = soldeCalcule + rapprochement.SoldeDebitCalcule;
            }

            // si on ne connait pas les données (credit ou debit) on retourne null
            // sinon on renvoie la diff entre soldeRef et soldeCalcule
            if (soldeReference != null)
            {
                // Example: computed debit 150, computed credit 50 gives 100; target credit 80
                // gives -80; the gap is 100 - (-80) = 180.
                return soldeCalcule - soldeReference;
            }
            else
            {
                // No target balance at all means the gap is unknown and null is returned, even
                // when computed totals exist.
                return null;
            }
		}

		/// <summary>
		/// Calcul l'image en fonction de la présence d'un commentaire ou non
		/// </summary>
		/// <param name="commentaire">commentaire</param>
		/// <returns>Nom de l'image</returns>
		public static string ObtenirImageCommentaire(string commentaire)
		{
			// si on trouve un commentaire, on renvoie l'icône de commentaire
			// si on trouve rien, on ne renvoie pas d'image
			if (!string.IsNullOrEmpty(commentaire))
            {
                // A non-empty comment yields the icon resource name; null or empty yields no
                // image.
                return "IconeCommentaire";
            }
			else
            {
                return null;
            }
		}

		/// <summary>
		/// Calcul la valeur de l'info-bulle en fonction de la présence d'un commentaire ou non
		/// </summary>
		/// <param name="commentaire">commentaire</param>
		/// <returns>Texte de l'info-bulle</returns>
		public static string ObtenirInfobulleCommentaire(string commentaire)
		{
			// si on trouve un commentaire, on renvoie son texte
			// si on trouve rien, on ne renvoie rien
			if (!string.IsNullOrEmpty(commentaire))
            {
                // The comment is stored as RTF and converted to plain text for the tooltip.
                return RTFHelper.RTFToTextWithLineTags(commentaire);
            }
			else
            {
                return null;
            }
		}

		/// <summary>
		/// Méthode permettant de déterminer si l'action de pointage doit être autorisé pour le compte concerné
		/// </summary>
		/// <param name="compte">le compte sur lequel l'action de pointage est demandée</param>
		/// <returns>"true" si l'action est autorisée, "false" sinon</returns>
		public static bool DeterminerPointageAutorise(Compte compte)
		{
			// Throws if the account has no CompteInfosExerciceCompl; callers must pass a fully
			// loaded account.
			return compte.CompteInfosExerciceCompl.EstPointable;
		}

		/// <summary>
		/// Méthode déterminant si le mouvement est pointable ou non
		/// </summary>
		/// <param name="classeEcritureMvt">la classe d'ecriture associé au mouvement qu'on souhaiterait pointer</param>
		/// <param name="periode">La période associée au mouvement</param>
		/// <returns>renvoie "false" si le mouvement n'est pas pointable, "true" autrement</returns>
		public static bool DeterminerMvtPointable(ClasseEcriture classeEcritureMvt, Periode periode)
		{
			switch (classeEcritureMvt)
			{
				case ClasseEcriture.AN:
				case ClasseEcriture.Situation:
					// Entries of these two classes are never tickable, whatever the period.
					return false;
				default:
					break;
			}

			//on ne peut pas pointer si pas de période, ou si la période passée est une situation
			return periode != null && !periode.EstSituation;
		}

	}
}
