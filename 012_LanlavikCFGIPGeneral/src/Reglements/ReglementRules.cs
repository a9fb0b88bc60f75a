using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.AffectationEcheances;
using Lanlavik.CFGIP.General.Production;
using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Reglements
{
	/// <summary>
	/// Règles métier pour les reglement
	/// </summary>
	public static class ReglementRules
	{
		#region Constantes

		private const string FichierErreurResx = "CFGIP.General.Reglements.ErreursReglement.";

		#endregion

		#region Méthodes Publiques

		#region Contrôles

		/// <summary>
		/// Contrôles métiers d'un règlement à l'on se trouve en phase d'ajout ou de modification,
		/// hors phase de suppression.
		/// </summary>
		/// <param name="reglement">Règlement à contrôler</param>
		/// <param name="reglementDataProvider">Fournisseur de données externes pour les règlements</param>
		/// <param name="reglementOrigine">Règlement d'origine en phase de modification</param>
		/// <returns>Résultat des contrôles</returns>
		public static BusinessResult Controler(Reglement reglement, IFournisseurDonneesPourReglementsRules reglementDataProvider, Reglement reglementOrigine)
		{
			// The source payment may be null: a null original means a creation, and the header and
			// modification checks rely on that.
			Requires.NotNull(reglement, nameof(reglement));
			Requires.NotNull(reglementDataProvider, nameof(reglementDataProvider));

			// Errors accumulate across the header and detail checks so the caller gets them all in
			// one result rather than only the first.
			var result = new BusinessResult();

			//List pour mettre en cache les dates valident selon l’exercice 
			List<DateTime> listeDateVerifieeSelonExercice = new List<DateTime>();

			// The same date cache list goes to the header and detail checks, so each distinct
			// calendar date is checked against the fiscal year only once per call, whether it is
			// the payment date or an allocation date.
			result.Merge(
				ControlerEntete(
					reglement,
					reglementDataProvider,
					reglementOrigine,
					listeDateVerifieeSelonExercice));

			result.Merge(ControlerDetailOperation(
				reglement,
				reglementDataProvider,
				listeDateVerifieeSelonExercice));

			// The number-change and due-date checks run only when every earlier check passed,
			// because the due-date check reads due dates from the data provider and needs
			// allocations already known to be well formed.
			if (result.IsSuccess)
			{
				result.Merge(ControlerModification(reglementOrigine, reglement));
			}

			if (result.IsSuccess)
			{
				result.Merge(ControlerEcheances(reglement, reglementDataProvider));
			}

			return result;
		}

		/// <summary>
		/// Contrôles métier en vue de la suppression d'un règlement.
		/// </summary>
		/// <param name="reglement">Règlement à contrôler</param>
		/// <returns>Résultat des contrôles</returns>
		public static BusinessResult ControlerSuppression(Reglement reglement)
		{
			Requires.NotNull(reglement, nameof(reglement));

			var result = new BusinessResult();

			// A payment attached to a slip cannot be deleted; an empty Guid counts as not
			// attached.
			if (!GuidHelper.IsNullOrEmpty(reglement.BordereauId))
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementAffecteBordereauMajInterdite,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementAffecteBordereauMajInterditeFmt"), reglement.NrReglement);
			}

			return result;
		}

		#endregion

		#endregion

		#region Méthodes privées

		/// <summary>
		/// Contrôle modification des règlements
		/// </summary>
		/// <param name="reglementOrigine">Règlement d'origine</param>
		/// <param name="reglementModifie">Nouveau règlement</param>
		private static BusinessResult ControlerModification(Reglement reglementOrigine, Reglement reglementModifie)
		{
			var result = new BusinessResult();

			// A null original means a creation, so there is no number to compare and the result
			// stays empty.
			if (reglementOrigine == null)
			{
				return result;
			}

			Requires.NotNull(reglementModifie, nameof(reglementModifie));

			// A null number compares as 0 on both sides, so null and 0 count as the same number.
			if (reglementOrigine.NrReglement.GetValueOrDefault() != reglementModifie.NrReglement.GetValueOrDefault())
			{
				result.AddError(BusinessErrorKindsCFGIP.NrReglementModificationInterdite,
					ApplicationResources.Instance.GetString(FichierErreurResx + "NrReglementModificationInterdite"));
			}

			return result;
		}

		/// <summary>
		/// Contrôles métier sur l'entete d'un règlement.
		/// </summary>
		/// <param name="reglement">Règlement à contrôler</param>
		/// <param name="reglementDataProvider">Fournisseur de données externe</param>
		/// <param name="reglementOrigine">Règlement d'origine en phase de modification</param>
		/// <param name="listeDateVerifieeSelonExercice">Liste de date déjà verifié selon l’exercice en cours</param>
		/// <returns>Résultat des contrôles</returns>
		private static BusinessResult ControlerEntete(Reglement reglement,
				IFournisseurDonneesPourReglementsRules reglementDataProvider,
				Reglement reglementOrigine,
				List<DateTime> listeDateVerifieeSelonExercice)
		{
			Requires.NotNull(reglement, nameof(reglement));
			Requires.NotNull(listeDateVerifieeSelonExercice, nameof(listeDateVerifieeSelonExercice));

			// Creation versus update is decided only by whether an original payment was supplied.
			bool creation = reglementOrigine == null;
			var result = new BusinessResult();

			// Controle de l'Id
			if (GuidHelper.IsNullOrEmpty(reglement.Id))
			{
				result.AddError(BusinessErrorKindsCFGIP.ReglementIdObligatoire,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementIdObligatoire"));
			}

			// Controle du n° de règlement : doit être positif ou égal à 0 si modification, égal à 0 si création
			if (reglement.NrReglement < 0)
			{
				result.AddError(BusinessErrorKindsCFGIP.ReglementNrReglementIncorrect, ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementNrReglementIncorrect"));
			}
			else if (creation && reglement.NrReglement > 0)
			{
				result.AddError(BusinessErrorKindsCFGIP.ReglementNrReglementIncorrect, ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementNrReglementIncorrect"));
			}
			// Controles métier sur le bordereau
			if (!GuidHelper.IsNullOrEmpty(reglement.BordereauId) ||
				!GuidHelper.IsNullOrEmpty(reglementOrigine?.BordereauId))
			{
				if (creation)
				{
					result.AddError(
						BusinessErrorKindsCFGIP.ReglementAffecteBordereauCreationInterdite,
						ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementAffecteBordereauCreationInterdite"), reglement.NrReglement);
				}
				else
				{
					result.AddError(
						BusinessErrorKindsCFGIP.ReglementAffecteBordereauMajInterdite,
						ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementAffecteBordereauMajInterditeFmt"), reglement.NrReglement);
				}
			}

			// Controle du tiers payeur
			if (GuidHelper.IsNullOrEmpty(reglement.PayeurId))
			{
				result.AddError(BusinessErrorKindsCFGIP.ReglementPayeurObligatoire,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementPayeurObligatoire"));
			}

			// Controle du libellé du payeur
			if (string.IsNullOrWhiteSpace(reglement.LibelleTiersPayeur))
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementLibelleTiersPayeurObligatoire,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementLibelleTiersPayeurObligatoire"));
			}
			else if (reglement.LibelleTiersPayeur.Length > Constantes.TailleMaxLibellePayeur)
			{
				result.AddError(BusinessErrorKindsCFGIP.ReglementLibelleTiersPayeurTropLong,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementLibelleTiersPayeurTropLongFmt", Constantes.TailleMaxLibellePayeur));
			}

			// Controle du mode de règlement
			if (GuidHelper.IsNullOrEmpty(reglement.ModeReglementId))
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementModeReglementObligatoire,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementModeReglementObligatoire"));
			}

			// Controle de l'entreprise facturante.
			if (GuidHelper.IsNullOrEmpty(reglement.EntrepriseTiersId))
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementEntrepriseFacturanteObligatoire,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementEntrepriseFacturanteObligatoire"));
			}

			// Controle du montant du règlement
			if (reglement.Montant < 0 ||
				(reglement.Montant == 0 &&
				 (reglement.AffectationsReglement == null ||
				  !reglement.AffectationsReglement.Any())))
			{
				result.AddError(BusinessErrorKindsCFGIP.ReglementMontantReglementInterdit,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementMontantReglementInterdit"));
			}

			// Controle de la devise
			if (string.IsNullOrEmpty(reglement.DeviseId))
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementDeviseObligatoire,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementDeviseObligatoire"));
			}
			else
			{
				// Controle du montant du règlement (nbr de décimales)
				BusinessResult<Production.Devises.Devise> brLectureDevise = reglementDataProvider.DonnerDevise(reglement.DeviseId);
				result.Merge(brLectureDevise);

				// This returns on any earlier error in the result, not only a currency read
				// failure, so the remaining header checks are skipped once any error has been
				// recorded.
				if (!result.IsSuccess)
				{
					return result;
				}

				// A successful read with no currency is treated the same as a missing currency id.
				if (brLectureDevise.Value == null)
				{
					result.AddError(
						BusinessErrorKindsCFGIP.ReglementDeviseObligatoire,
						ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementDeviseObligatoire"));

					return result;
				}

				BusinessResult brDevise = DevisesRules.ControlerNbDecimales(reglement.Montant, brLectureDevise.Value);
				result.Merge(brDevise);

				// The remaining header checks are skipped on a decimal error, so an amount with
				// too many decimals hides later errors such as the bank account or fiscal-year
				// date.
				if (!brDevise.IsSuccess)
				{
					return result;
				}

				// Controle du montant trop regle (nbr de décimales)
				if (reglement.MontantTropRegle != null)
				{
					brDevise = DevisesRules.ControlerNbDecimales(reglement.MontantTropRegle.Value, brLectureDevise.Value);
					result.Merge(brDevise);

					if (!brDevise.IsSuccess)
					{
						return result;
					}
				}
			}

			// Controle du montant trop regle négatif
			if (reglement.MontantTropRegle != null && reglement.MontantTropRegle < 0)
			{
				result.AddError(BusinessErrorKindsCFGIP.ReglementMontantTropRegleNegatifInterdit,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementMontantTropRegleNegatifInterdit"));
			}

			// Controle du compte bancaire
			if (string.IsNullOrWhiteSpace(reglement.CompteBanque))
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementCompteBanqueObligatoire,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementCompteBanqueObligatoire"));
			}
			else
			{
				result.Merge(reglementDataProvider.VerifierCompteComptableValide(reglement.EntrepriseTiersId, reglement.Date, reglement.CompteBanque));
			}

			// Controle interne à la GI que la date du reglement est valide selon le paramétrage de l'exercice sur la société (ascii)
			if (listeDateVerifieeSelonExercice.Exists(d => d.IsEqualTo(reglement.Date, DateComparisonType.DateOnly)) == false)
			{
				listeDateVerifieeSelonExercice.Add(reglement.Date);

				result.Merge(reglementDataProvider.VerifierDateValideSelonExercice(reglement.EntrepriseTiersId, reglement.Date));
			}

			return result;
		}

		/// <summary>
		/// Controles métier sur le detail d'un règlement.
		/// </summary>
		/// <param name="reglement">Règlement à contrôler</param>
		/// <param name="reglementDataProvider">Fournisseur de données externe</param>
		/// <param name="listeDateVerifieeSelonExercice">Liste de date déjà verifié selon l’exercice en cours</param>
		/// <returns>Résultats des controles</returns>
		private static BusinessResult ControlerDetailOperation(Reglement reglement,
				IFournisseurDonneesPourReglementsRules reglementDataProvider,
				List<DateTime> listeDateVerifieeSelonExercice)
		{
			Requires.NotNull(reglement, nameof(reglement));
			Requires.NotNull(listeDateVerifieeSelonExercice, nameof(listeDateVerifieeSelonExercice));

			var result = new BusinessResult();

			// The expected total is the overpayment plus, for each allocation, its amount minus
			// shortfall and discount. Example: overpayment 5, one allocation of 100 with shortfall
			// 3 and discount 2 gives 5 + 95 = 100.
			decimal montantDetail = 0;
			montantDetail += reglement.MontantTropRegle.GetValueOrDefault();

			if (reglement.AffectationsReglement != null)
			{
				var listeEcheanceDejaAffecte = new List<Guid>();

				foreach (AffectationReglement affectation in reglement.AffectationsReglement)
				{
					// The sum uses the raw amounts even when an allocation fails its own checks,
					// so a balance error can add to an allocation error.
					montantDetail += affectation.Montant - affectation.MontantTropPeuRegle.GetValueOrDefault() -
						       affectation.MontantEscompte.GetValueOrDefault();

					//contrôles métier sur le détail de l'affectation
					result.Merge(ControlerDetailAffectation(reglement, affectation, reglementDataProvider));

					// Controle du duplicat d'id échéance
					if (listeEcheanceDejaAffecte.IndexOf(affectation.EcheancePieceId) == -1)
					{
						listeEcheanceDejaAffecte.Add(affectation.EcheancePieceId);
					}
					else
					{
						result.AddError(BusinessErrorKindsCFGIP.ReglementReglementNonEqulibre,
							ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementEcheanceDoublon"));
					}

					// Controle interne à la GI que la date de l'affectation est valide selon le paramétrage de l'exercice sur la société (ascii)
					if (!listeDateVerifieeSelonExercice.Exists(d => d.IsEqualTo(affectation.Dt, DateComparisonType.DateOnly)))
					{
						listeDateVerifieeSelonExercice.Add(affectation.Dt);
						result.Merge(reglementDataProvider.VerifierDateValideSelonExercice(reglement.EntrepriseTiersId, affectation.Dt));
					}
				}
			}

			// Controle de l'équilibre du règlement
			if (montantDetail != reglement.Montant)
			{
				// The currency is read again only to show its symbol; a failed read still merges
				// its error and the symbol is left null.
				BusinessResult<Production.Devises.Devise> brDevise = reglementDataProvider.DonnerDevise(reglement.DeviseId);
				result.Merge(brDevise);
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementReglementNonEqulibre,
					ApplicationResources.Instance.GetString(
						FichierErreurResx + "ReglementReglementNonEqulibreFmt",
						reglement.Montant,
						montantDetail,
						brDevise.Value?.Symbole));
			}

			return result;
		}

		/// <summary>
		/// Controles métier sur une affectation des règlements.
		/// </summary>
		/// <param name="reglement">Règlement concerné par l'affectation</param>
		/// <param name="affectation">Affectation à contrôler</param>
		/// <param name="reglementDataProvider">Fournisseur de données externes nécessaires pour contrôler l'affectation</param>
		/// <returns>Résultat des controles</returns>
		private static BusinessResult ControlerDetailAffectation(Reglement reglement,
				AffectationReglement affectation,
				IFournisseurDonneesPourReglementsRules reglementDataProvider)
		{
			var result = new BusinessResult();

			if (GuidHelper.IsNullOrEmpty(affectation.Id))
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementAffectationIdObligatoire,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementAffectationIdObligatoire"));
			}

			if (GuidHelper.IsNullOrEmpty(affectation.EcheancePieceId))
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementAffectationEcheanceIdObligatoire,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementAffectationEcheanceIdObligatoire"));
			}

			// Controle du montant de l'affectation (nbr de décimales)
			BusinessResult<Production.Devises.Devise> brDevise = reglementDataProvider.DonnerDevise(reglement.DeviseId);
			result.Merge(brDevise);

			if (brDevise.IsSuccess && brDevise.Value != null)
			{
				BusinessResult br = DevisesRules.ControlerNbDecimales(affectation.Montant, brDevise.Value);
				result.Merge(br);

				br = DevisesRules.ControlerNbDecimales(affectation.MontantTropPeuRegle.GetValueOrDefault(), brDevise.Value);
				result.Merge(br);

				br = DevisesRules.ControlerNbDecimales(affectation.MontantEscompte.GetValueOrDefault(), brDevise.Value);
				result.Merge(br);
			}

			// Controle du montant de l'affectation
			if (affectation.Montant <= 0)
			{
				result.AddError(BusinessErrorKindsCFGIP.ReglementMontantAffectationInterdit,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementMontantAffectationInterditFmt", affectation.Montant));
			}

			// Controle du montant trop-peu-régle
			if (affectation.MontantTropPeuRegle.GetValueOrDefault() < 0)
			{
				result.AddError(BusinessErrorKindsCFGIP.ReglementMontantAffectationInterdit,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementMontantAffectationInterditFmt", affectation.MontantTropPeuRegle));
			}

			// Controle du montant escompté
			if (affectation.MontantEscompte.GetValueOrDefault() < 0)
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementMontantAffectationInterdit,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementMontantAffectationInterditFmt", affectation.MontantEscompte));
			}

			// Controle des totaux. 
			if (affectation.Montant < affectation.MontantTropPeuRegle.GetValueOrDefault() + affectation.MontantEscompte.GetValueOrDefault())
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementMontantTotalAffectationIncorrect,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementMontantTotalAffectationIncorrectFmt", affectation.Montant));
			}

			// Controle de la date de l'affectation
			if (reglement.Date.CompareTo(affectation.Dt) > 0)
			{
				result.AddError(
					BusinessErrorKindsCFGIP.ReglementAffectationDateAnterieure,
					ApplicationResources.Instance.GetString(FichierErreurResx + "ReglementAffectationDateAnterieure"));
			}

			return result;
		}

		/// <summary>
		/// Controle des echeances
		/// </summary>
		/// <param name="reglement">Le reglement dont il faut valider les echeances</param>
		/// <param name="reglementDataProvider">Fournisseur de données pour le règlement</param>
		/// <returns>Resultat des contrôles</returns>
		private static BusinessResult ControlerEcheances(Reglement reglement, IFournisseurDonneesPourReglementsRules reglementDataProvider)
		{
			var br = new BusinessResult();

			if (reglement.AffectationsReglement == null)
			{
				return br;
			}

			// Lecture des echeances par leur Id.
			List<Guid> listeEcheanceIds = reglement.AffectationsReglement.Select(w => w.EcheancePieceId).ToList();

			BusinessResult<List<EcheancePiece>> brLecture = reglementDataProvider.LireEcheancesPieceReglement(listeEcheanceIds);

			br.Merge(brLecture);

			if (!br.IsSuccess)
			{
				return br;
			}

			// Echeance manquante en base
			if (listeEcheanceIds.Count != brLecture.Value.Count)
			{
				// Construction de la liste des id non trouvé
				var listeIdNonTrouve = listeEcheanceIds.Where(id => brLecture.Value.Exists(x => Equals(x.Id, id)) == false).ToList();
				// Recherche du premier montant affecté correspondant à un id non trouvé
				decimal? montantAffecte = DonnePremierMontantAffecte(reglement.AffectationsReglement, listeIdNonTrouve);

				string montant = (montantAffecte != null) ? montantAffecte.Value.ToString(System.Globalization.CultureInfo.CurrentCulture) : null;

				br.AddError(BusinessErrorKindsCFGIP.ReglementAffectationEcheanceInexistante,
							ApplicationResources.Instance.GetString(FichierErreurResx+"ReglementAffectationEcheanceInexistante", montant));
				// Returns at once because the company check below needs every due date to have
				// been read.
				return br;
			}

			// Saisie d'un Montant Affectation correspondant a une affectation d'Echeance ayant un ID de société different de celle du règlement.
			if (brLecture.Value.Exists(x => EstEcheanceSurSociete(x, reglement.EntrepriseTiersId) == false))
			{
				// Construction de la liste des id d'echeance ne correspondant pas à la société du règlement
				var idEcheanceAffecteAMauvaiseSociete = brLecture.Value.Where(x => EstEcheanceSurSociete(x, reglement.EntrepriseTiersId) == false).Select(x => x.Id).ToList();
				// Recherche du premier montant affecté correspondant à une d'echeance ne correspondant pas à la société du règlement
				decimal? montantAffecte = DonnePremierMontantAffecte(reglement.AffectationsReglement, idEcheanceAffecteAMauvaiseSociete);
				string montant = (montantAffecte != null) ? montantAffecte.Value.ToString(System.Globalization.CultureInfo.CurrentCulture) : null;

				br.AddError(BusinessErrorKindsCFGIP.ReglementAffectationMultiSociete,
							ApplicationResources.Instance.GetString(FichierErreurResx+"ReglementAffectationMultiSociete", montant));
			}

			return br;
		}

		/// <summary>
		/// Donne le premier montant correspondant a l'affectation dont l'echeance à un id appartenant a la liste d'id en entrée
		/// </summary>
		/// <param name="affectations">La liste d'affectation de règlement</param>
		/// <param name="echeanceIds">La liste d'id d'echeance où chercher</param>
		/// <returns>Le premier montant trouvé sur une affectation remplissant les critères sinon null si la recherche est infructueuse. </returns>
		private static decimal? DonnePremierMontantAffecte(List<AffectationReglement> affectations, List<Guid> echeanceIds)
		{
			// Takes the first match in allocation order, so the reported amount is stable for a
			// given list; null only when no allocation matches.
			return affectations.FirstOrDefault(aff => EstAffectationEcheance(aff, echeanceIds))?.Montant;
		}

		/// <summary>
		/// Test si une echeance se trouve sur une société d'id donné.
		/// </summary>
		/// <param name="echeance">L'echeance à tester</param>
		/// <param name="societeId">L'id de la société à comparer</param>
		private static bool EstEcheanceSurSociete(EcheancePiece echeance, Guid societeId)
		{
			return Equals(echeance.SocieteId, societeId);
		}

		/// <summary>
		/// Test si l'affectation de règlement a pour echeance l'une des echeances dont l'id est contenu dans la liste en entrée
		/// </summary>
		/// <param name="aff">L'affectation à comparer</param>
		/// <param name="idEcheances">La liste des id d'echeance</param>
		private static bool EstAffectationEcheance(AffectationReglement aff, List<Guid> idEcheances)
		{
			return idEcheances.Exists(id => Equals(id, aff.EcheancePieceId));
		}

		#endregion
	}
}
