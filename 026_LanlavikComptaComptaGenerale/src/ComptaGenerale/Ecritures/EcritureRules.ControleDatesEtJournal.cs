/*
 * Validates accounting entries (écritures) and their movements against fiscal years (exercices),
 * periods, journals, counterpart accounts and visas, accumulating every failure in a
 * BusinessResult instead of stopping at the first. Each check builds its own result, loads what it
 * needs through the IFournisseurDonneesEcriture provider, merges the provider's result so lookup
 * failures surface, and adds errors keyed by resource-message names. ControlerEnteteEcriture is
 * the header entry point: it chains the journal, piece date, invoice date, counterpart and balance
 * checks. Several checks take an "is addition" flag, because a new entry and a modified one are
 * held to different date rules.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public partial class EcritureRules
	{
		/// <summary>
		/// Public entry point for checking a modified entry; it forwards to the shared internal
		/// routine with a fixed false flag and the caller's arguments reordered, so any change to
		/// that routine's signature must be mirrored here.
		/// </summary>
		public Lanlavik.Data.BusinessResult ControlerEcritureModification(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecritureEnBase, IFournisseurDonneesEcriture fournisseurDonneesEcriture, short tailleNoCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, bool comparerCptContrepartieMvt)
		{
			return ControlerEcritureModifieeInterne(ecriture, ecritureEnBase, fournisseurDonneesEcriture, false, tailleNoCompte, comparerCptContrepartieMvt, appelant);
		}
		/// <summary>
		/// Runs only for the ImportEcritures caller and only when the entry parameters enable
		/// counterpart-amount control. The movement net must match whichever header amount is
		/// filled: if MontantCredit is null, debit minus credit of the movement must equal
		/// MontantDebit; otherwise credit minus debit must equal MontantCredit. Example: credit
		/// null, debit 100, movement debit 150 and credit 50 gives 150 - 50 = 100, so there is no
		/// error. If both header amounts are null, nothing is compared.
		/// </summary>
		private static Lanlavik.Data.BusinessResult ControlerMontantContrepartie(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture, System.Nullable<decimal> montantDebitMvt, System.Nullable<decimal> montantCreditMvt, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant moduleAppelant)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			if (moduleAppelant == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant.ImportEcritures)
			{
				Lanlavik.Data.BusinessResult<ParamSaisieEcritures> businessResult2 = fournisseurDonneesEcriture.DonnerParamEcriture();
				businessResult.Merge(businessResult2);
				// The parameter's Value is read only after IsSuccess, because a failed lookup has
				// been merged and its value may be unusable.
				if (businessResult.IsSuccess && businessResult2.Value.ControlerMontantContrepartie)
				{
					System.Nullable<decimal> nullable = representationEcriture.DonnerEcritureInfosBase().MontantCredit;
					if (!(nullable != null))
					{
						System.Nullable<decimal> nullable2 = representationEcriture.DonnerEcritureInfosBase().MontantDebit;
						if (nullable2 != null && System.DecimalHelper.Add(montantDebitMvt, -montantCreditMvt) != representationEcriture.DonnerEcritureInfosBase().MontantDebit)
						{
							businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ErreurGeneration, "ComptaGenerale.Ecritures.EcrituresErrors.MontantContrepartieDifferent", System.Array.Empty<object>());
						}
					}
					else if (System.DecimalHelper.Add(montantCreditMvt, -montantDebitMvt) != representationEcriture.DonnerEcritureInfosBase().MontantCredit)
					{
						businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ErreurGeneration, "ComptaGenerale.Ecritures.EcrituresErrors.MontantContrepartieDifferent", System.Array.Empty<object>());
					}
				}
			}
			return businessResult;
		}
		/// <summary>
		/// Date rules for a movement, applied only when EstSaisieMensuelle reports monthly entry
		/// for the entry's journal. A fixed-asset purchase journal must date movements on the end
		/// date of an open situation period. Any other journal must keep the movement in the same
		/// month and fiscal year as the entry's piece date.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ControlerDatePieceMvt(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMvt, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			IMvtInfosBase mvtInfosBase = representationMvt.DonnerMvtInfosBase();
			IEcriture ecriture = representationEcriture.DonnerEcriture();
			IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
			Lanlavik.Data.BusinessResult<bool> businessResult2 = EstSaisieMensuelle(ecritureInfosBase.ProvenanceEcriture, ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId, fournisseurDonneesEcriture);
			businessResult.Merge(businessResult2);
			if (businessResult2.IsSuccess && businessResult2.Value)
			{
				Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> businessResult3 = fournisseurDonneesEcriture.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
				businessResult.Merge(businessResult3);
				// A null journal or a failed lookup sends control to the monthly-month branch
				// below, not to the fixed-asset rule.
				if (businessResult3.IsSuccess && businessResult3.Value != null && businessResult3.Value.TypeJournal == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal.AchatImmobilisation)
				{
					Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Periode> businessResult4 = fournisseurDonneesEcriture.DonnerPeriode(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.PeriodeId);
					businessResult.Merge(businessResult4);
					// The period check needs all of these at once: the period was found, the
					// movement has a date, the period is open, it is a situation period, and the
					// date differs from DtFin. The expected DtFin is passed as the message
					// argument.
					if (businessResult4.IsSuccess && businessResult4.Value != null && mvtInfosBase.DatePiece.HasValue && businessResult4.Value.EtatPeriodeId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatPeriode.Ouverte && businessResult4.Value.EstSituation && !object.Equals(mvtInfosBase.DatePiece.Value, businessResult4.Value.DtFin))
					{
						businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.EcritureCommonErrorsBase, "ComptaGenerale.Ecritures.EcrituresErrors.DateMvtDifferentDateSituation", businessResult4.Value.DtFin.ToShortDateString());
					}
				}
				else if (mvtInfosBase.DatePiece.HasValue)
				{
					// Looks up the fiscal year that contains the movement's own date, so it can be
					// compared with the entry's ExerciceId.
					Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> businessResult5 = fournisseurDonneesEcriture.DonnerExerciceParDate(ecriture.DossierId, mvtInfosBase.DatePiece.Value);
					businessResult.Merge(businessResult5);
					// One error covers four cases: a different month from the entry's piece date,
					// a failed lookup, no fiscal year found, or a fiscal year other than the
					// entry's. Only the month is compared, so 15/03 against 02/03 passes here, and
					// the fiscal-year test is what catches a different year.
					if (ecritureInfosBase.DatePiece.HasValue && (mvtInfosBase.DatePiece.Value.Month != ecritureInfosBase.DatePiece.Value.Month || !businessResult5.IsSuccess || businessResult5.Value == null || (businessResult5.IsSuccess && businessResult5.Value != null && !Lanlavik.GuidHelper.IsEqual(businessResult5.Value.Id, ecritureInfosBase.ExerciceId))))
					{
						businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.EcritureCommonErrorsBase, "ComptaGenerale.Ecritures.EcrituresErrors.DatePieceMvtMoisDifferent", System.Array.Empty<object>());
					}
					// The range check runs only when nothing has failed so far, including the
					// provider merges above, so at most one date error is reported for the
					// movement.
					if (businessResult.IsSuccess)
					{
						EcritureRules.ControlerJourMouvementEcriMensuelDansExercice(businessResult, businessResult5.Value, mvtInfosBase);
					}
				}
			}
			return businessResult;
		}
		/// <summary>
		/// Adds a DateHorsExercices error to the caller's result when the movement date falls
		/// strictly before DtDeb or after DtFin. Both bounds are inclusive, compared on the date
		/// only. It does nothing when the fiscal year is null or the movement has no date.
		/// </summary>
		private static void ControlerJourMouvementEcriMensuelDansExercice(Lanlavik.Data.BusinessResult br, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exo, IMvtInfosBase mvtInfosBase)
		{
			if (exo != null && mvtInfosBase.DatePiece.HasValue && (Lanlavik.DateHelper.IsLessThan(mvtInfosBase.DatePiece.Value, exo.DtDeb, Lanlavik.DateComparisonType.DateOnly) || Lanlavik.DateHelper.IsGreaterThan(mvtInfosBase.DatePiece.Value, exo.DtFin, Lanlavik.DateComparisonType.DateOnly)))
			{
				br.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Ecritures.EcrituresErrors.EcriMensuelleMouvementHorsExercice", System.Array.Empty<object>());
			}
		}
		/// <summary>
		/// Header validation for an entry. For an addition with a piece date, it first checks that
		/// the fiscal year containing that date exists, is open and passes the revision rules. The
		/// collaborative revision-date check runs only if those checks produced no error. The
		/// journal, piece date, invoice date, counterpart account, balance and currency-balance
		/// checks then always run and merge, so all their errors are reported together. The
		/// estSynchro flag reaches only the revision check.
		/// </summary>
		protected virtual Lanlavik.Data.BusinessResult ControlerEnteteEcriture(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture, bool estEcritureEnAjout, short tailleNoCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, bool estSynchro = false)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			if (estEcritureEnAjout)
			{
				bool hasValue = representationEcriture.DonnerEcritureInfosBase().DatePiece.HasValue;
				if (hasValue)
				{
					businessResult.Merge(this.ControlerExercice(representationEcriture.DonnerEcriture().DossierId, representationEcriture.DonnerEcritureInfosBase().DatePiece.Value, fournisseurDonneesEcriture, estSynchro));
					if (businessResult.IsSuccess)
					{
						businessResult.Merge(ControlerModificationDateRevisionCollaboratif(representationEcriture, fournisseurDonneesEcriture, null, appelant));
					}
				}
			}
			businessResult.Merge(this.ControlerJournal(representationEcriture, fournisseurDonneesEcriture));
			businessResult.Merge(this.ControlerDatePiece(representationEcriture, estEcritureEnAjout, fournisseurDonneesEcriture, appelant));
			businessResult.Merge(this.ControlerDateFacture(representationEcriture));
			businessResult.Merge(this.ControlerNoCptContrepartie(representationEcriture, tailleNoCompte, appelant, fournisseurDonneesEcriture));
			businessResult.Merge(this.ControlerEquilibre(representationEcriture));
			businessResult.Merge(this.ControlerEquilibreDevise(representationEcriture));
			return businessResult;
		}
		/// <summary>
		/// Rejects a piece date later than the end of the latest fiscal year in the dossier. It
		/// loads every fiscal year, sorts by DtFin and takes the last one, so the stored order of
		/// the list does not matter. Example: fiscal years ending 31/12/N and 31/12/N+1 with a
		/// piece date of 05/01/N+2 give DatePieceSuperieurDernierExo. An empty or null list adds no
		/// error.
		/// </summary>
		private static Lanlavik.Data.BusinessResult ControlerDateFinExercice(System.Guid dossierId, IEcritureInfosBase ecriture, IFournisseurDonneesEcriture fournisseur)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice filtreExercice = new Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.FiltreExercice();
			filtreExercice.DossierId = dossierId;
			Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>> businessResult2 = fournisseur.DonnerListeExercice(filtreExercice);
			businessResult.Merge(businessResult2);
			if (businessResult2.IsSuccess && businessResult2.Value != null && businessResult2.Value.Count > 0)
			{
				Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exercice = System.Linq.Enumerable.LastOrDefault<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>(System.Linq.Enumerable.OrderBy<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice, System.DateTime>(businessResult2.Value, (Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice e) => e.DtFin));
				if (exercice != null && Lanlavik.DateHelper.IsGreaterThan(ecriture.DatePiece, exercice.DtFin, Lanlavik.DateComparisonType.DateOnly))
				{
					businessResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.DatePieceSuperieurDernierExo", System.Array.Empty<object>());
				}
			}
			return businessResult;
		}
		/// <summary>
		/// Checks the piece date against the entry's own ExerciceId, not against the fiscal year
		/// found by date. Both DtDeb and DtFin are inclusive on the date only.
		/// </summary>
		private static Lanlavik.Data.BusinessResult ControlerDateDansExoCourant(IRepresentationEcriture representationEcriture, System.DateTime datePiece, IFournisseurDonneesEcriture fournisseur)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> businessResult2 = fournisseur.DonnerExercice(representationEcriture.DonnerEcriture().DossierId, representationEcriture.DonnerEcritureInfosBase().ExerciceId);
			businessResult.Merge(businessResult2);
			if (businessResult2.IsSuccess && businessResult2.Value != null && (Lanlavik.DateHelper.IsLessThan(datePiece, businessResult2.Value.DtDeb, Lanlavik.DateComparisonType.DateOnly) || Lanlavik.DateHelper.IsGreaterThan(datePiece, businessResult2.Value.DtFin, Lanlavik.DateComparisonType.DateOnly)))
			{
				businessResult.AddError(Lanlavik.Compta.Common.COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.DatePieceHorsExoCourant", System.Array.Empty<object>());
			}
			return businessResult;
		}
		/// <summary>
		/// Reports only absence. An error of kind DonneeObligatoire here is what the richer
		/// overload tests for to decide whether to continue.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ControlerDatePiece(System.Nullable<System.DateTime> datePiece)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			bool flag = !datePiece.HasValue;
			if (flag)
			{
				businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.DatePieceObligatoire", System.Array.Empty<object>());
			}
			return businessResult;
		}
		/// <summary>
		/// If the date is missing, the unbound error is replaced by one tied to the DatePiece
		/// property, and no other date check runs. Otherwise it runs, in order, the closed-date,
		/// last-fiscal-year, situation and current-fiscal-year checks, and merges them all. Taking
		/// .Value below relies on the missing-date case having returned through the first branch.
		/// Modifications also get the strict fiscal-year range check.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ControlerDatePiece(IRepresentationEcriture representationEcriture, bool ecritureEnAjout, IFournisseurDonneesEcriture fournisseur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
			Lanlavik.Data.BusinessResult businessResult2 = this.ControlerDatePiece(ecritureInfosBase.DatePiece);
			if (businessResult2.HasViolations(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire))
			{
				businessResult.AddError<System.Nullable<System.DateTime>>(() => ecritureInfosBase.DatePiece, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.DatePieceObligatoire", System.Array.Empty<object>());
			}
			else
			{
				businessResult.Merge(businessResult2);
				businessResult.Merge(EcritureRules.ControlerDateArreter(representationEcriture, ecritureInfosBase.DatePiece, fournisseur));
				businessResult.Merge(EcritureRules.ControlerDateFinExercice(representationEcriture.DonnerEcriture().DossierId, ecritureInfosBase, fournisseur));
				businessResult.Merge(EcritureRules.ControlerDateDansSituation(representationEcriture, ecritureInfosBase.DatePiece, fournisseur, appelant));
				businessResult.Merge(EcritureRules.ControlerDateDansExoCourant(representationEcriture, ecritureInfosBase.DatePiece.Value, fournisseur));
				if (!ecritureEnAjout)
				{
					businessResult.Merge(this.ControlerDatePieceExerciceCourant(representationEcriture, ecritureInfosBase.DatePiece, fournisseur));
				}
			}
			return businessResult;
		}
		/// <summary>
		/// Wraps the two-date check so that, when the invoice date is later than the piece date,
		/// the error is attached to the DateFacture property with both dates formatted as message
		/// arguments. Other outcomes are merged unchanged.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ControlerDateFacture(IRepresentationEcriture representationEcriture)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
			IEcritureInfosSaisie ecritureInfosSaisie = representationEcriture.DonnerEcritureInfosSaisie();
			Lanlavik.Data.BusinessResult businessResult2 = this.ControlerDateFacture(ecritureInfosSaisie.DateFacture, ecritureInfosBase.DatePiece);
			if (businessResult2.HasViolations(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte))
			{
				businessResult.AddError<System.Nullable<System.DateTime>>(() => ecritureInfosSaisie.DateFacture, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.DateFactureDatePiece", new object[]
				{
					ecritureInfosSaisie.DateFacture.ToShortDateString(),
					ecritureInfosBase.DatePiece.ToShortDateString()
				});
			}
			else
			{
				businessResult.Merge(businessResult2);
			}
			return businessResult;
		}
		/// <summary>
		/// An error only when both dates are present and the invoice date is strictly after the
		/// piece date, on the date only. The same day is allowed. Example: invoice 15/03 and piece
		/// 10/03 fails, while invoice 10/03 and piece 15/03 passes.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ControlerDateFacture(System.Nullable<System.DateTime> dateFacture, System.Nullable<System.DateTime> datePiece)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			bool flag = dateFacture.HasValue && datePiece.HasValue && Lanlavik.DateHelper.IsGreaterThan(dateFacture, datePiece, Lanlavik.DateComparisonType.DateOnly);
			if (flag)
			{
				businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.DateFactureDatePiece", new object[]
				{
					dateFacture.ToShortDateString(),
					datePiece.ToShortDateString()
				});
			}
			return businessResult;
		}
		public virtual Lanlavik.Data.BusinessResult ControlerDatePieceExerciceCourant(IRepresentationEcriture representationEcriture, System.Nullable<System.DateTime> datePiece, IFournisseurDonneesEcriture fournisseur)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			IEcriture ecriture = representationEcriture.DonnerEcriture();
			IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
			System.Guid exerciceId = ecritureInfosBase.ExerciceId;
			System.Guid dossierId = ecriture.DossierId;
			Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> businessResult2 = fournisseur.DonnerExercice(dossierId, exerciceId);
			businessResult.Merge(businessResult2);
			// The first part means the date is set and strictly before DtDeb (neither equal nor
			// greater). The second means strictly after DtFin (neither equal nor less). Example: a
			// fiscal year from 01/01 to 31/12 rejects 31/12 of the previous year and accepts both
			// bounds.
			bool flag = (datePiece.HasValue && !Lanlavik.DateHelper.IsEqualTo(datePiece, businessResult2.Value.DtDeb, Lanlavik.DateComparisonType.DateOnly) && !Lanlavik.DateHelper.IsGreaterThan(datePiece, businessResult2.Value.DtDeb, Lanlavik.DateComparisonType.DateOnly)) || (!Lanlavik.DateHelper.IsEqualTo(datePiece, businessResult2.Value.DtFin, Lanlavik.DateComparisonType.DateOnly) && !Lanlavik.DateHelper.IsLessThan(datePiece, businessResult2.Value.DtFin, Lanlavik.DateComparisonType.DateOnly));
			if (flag)
			{
				// The error is bound to DatePiece and names the fiscal year through its CodeAlpha.
				businessResult.AddError<System.Nullable<System.DateTime>>(() => ecritureInfosBase.DatePiece, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DateHorsExercices, "ComptaGenerale.Ecritures.EcrituresErrors.DateDiffPeriodeOrigine", new object[]
				{
					businessResult2.Value.CodeAlpha
				});
			}
			return businessResult;
		}
		/// <summary>
		/// Finds the fiscal year containing the piece date. Only when one exists does it check that
		/// the year is open and that revision allows entries. No fiscal year for the date adds
		/// nothing here beyond what the lookup itself reports.
		/// </summary>
		protected virtual Lanlavik.Data.BusinessResult ControlerExercice(System.Guid dossierId, System.DateTime datePiece, IFournisseurDonneesEcriture fournisseurDonneesEcriture, bool estSynchro = false)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> businessResult2 = fournisseurDonneesEcriture.DonnerExerciceParDate(dossierId, datePiece);
			businessResult.Merge(businessResult2);
			bool flag = businessResult2.Value != null;
			if (flag)
			{
				businessResult.Merge(this.VerifierOuvertureExercice(dossierId, businessResult2.Value.Id, fournisseurDonneesEcriture));
				businessResult.Merge(this.VerifierRevisionExercice(dossierId, businessResult2.Value.Id, fournisseurDonneesEcriture, estSynchro));
			}
			return businessResult;
		}
		/// <summary>
		/// The closed-year error is added to the lookup result before it is merged, so a failed
		/// lookup and a closed year both reach the caller through the same merge. The fiscal year's
		/// CodeAlpha is the message argument.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult VerifierOuvertureExercice(System.Guid dossierId, System.Guid exerciceId, IFournisseurDonneesEcriture fournisseur)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> businessResult2 = fournisseur.DonnerExercice(dossierId, exerciceId);
			bool success = businessResult2.IsSuccess;
			if (success)
			{
				bool flag = businessResult2.Value != null && businessResult2.Value.EtatExerciceId == Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Clos;
				if (flag)
				{
					businessResult2.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.ExerciceClosCreationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.ExerciceClosCreationEcritureImpossible", businessResult2.Value.CodeAlpha);
				}
			}
			businessResult.Merge(businessResult2);
			return businessResult;
		}
		/// <summary>
		/// A missing journal id gets an error bound to JournalId, and the existence lookup is
		/// skipped because there is no id to look up. Otherwise the journal must exist in the
		/// entry's fiscal year.
		/// </summary>
		protected virtual Lanlavik.Data.BusinessResult ControlerJournal(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
			Lanlavik.Data.BusinessResult businessResult2 = this.ControlerJournalPresent(ecritureInfosBase.JournalId);
			if (businessResult2.HasViolations(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire))
			{
				businessResult.AddError<System.Guid>(() => ecritureInfosBase.JournalId, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.CodeJournalObligatoire", System.Array.Empty<object>());
			}
			else
			{
				businessResult.Merge(businessResult2);
				businessResult2 = this.ControlerJournalExercice(representationEcriture, fournisseurDonneesEcriture);
				businessResult.Merge(businessResult2);
			}
			return businessResult;
		}
		public virtual Lanlavik.Data.BusinessResult ControlerJournalPresent(System.Guid journalId)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			// GuidHelper.IsNullOrEmpty treats the id as missing, so Guid.Empty counts as no
			// journal.
			bool flag = Lanlavik.GuidHelper.IsNullOrEmpty(journalId);
			if (flag)
			{
				businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.CodeJournalObligatoire", System.Array.Empty<object>());
			}
			return businessResult;
		}
		public virtual Lanlavik.Data.BusinessResult ControlerJournalExercice(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseurDonneesEcriture)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			IEcriture ecriture = representationEcriture.DonnerEcriture();
			IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
			Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> businessResult2 = fournisseurDonneesEcriture.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
			businessResult.Merge(businessResult2);
			// A successful lookup that returns no journal means the journal id is not defined for
			// this fiscal year. A failed lookup is reported only through the merge above.
			if (businessResult2.IsSuccess && businessResult2.Value == null)
			{
				businessResult.AddError<System.Guid>(() => ecritureInfosBase.JournalId, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Journaux.ErreurJournalInexistant, "ComptaGenerale.Common.JournalErrors.JournalInexistantExercice", System.Array.Empty<object>());
			}
			return businessResult;
		}
		public virtual Lanlavik.Data.BusinessResult ControlerEquilibre(IRepresentationEcriture representationEcriture)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			// An entry needs at least two movements and must balance according to
			// EstEquilibreEcriture. A single movement fails even if it would balance itself.
			bool flag = System.Linq.Enumerable.Count<IRepresentationMouvement>(representationEcriture.DonnerListeMouvement()) < 2 || !this.EstEquilibreEcriture(representationEcriture);
			if (flag)
			{
				businessResult.AddError<IRepresentationEcriture>(() => representationEcriture, Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.EcritureNonEquilibre", System.Array.Empty<object>());
			}
			return businessResult;
		}
		/// <summary>
		/// Applies only to the ImportEcritures caller. When a counterpart account id is set, it
		/// loads that account and validates its number together with the header debit and credit
		/// amounts through ControlerNumeroCompte, passing tailleNoCompte on. With no counterpart
		/// id, nothing is checked.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ControlerNoCptContrepartie(IRepresentationEcriture representationEcriture, short tailleNoCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			bool flag = appelant != Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant.ImportEcritures;
			if (!flag)
			{
				IEcriture ecriture = representationEcriture.DonnerEcriture();
				IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
				bool flag2 = !Lanlavik.GuidHelper.IsNullOrEmpty(ecritureInfosBase.CompteContrepartieId);
				if (flag2)
				{
					Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> businessResult2 = fournisseur.DonnerCompte(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.CompteContrepartieId.Value, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Aucun);
					businessResult.Merge(businessResult2);
					bool flag3 = businessResult2.IsSuccess && businessResult2.Value != null && representationEcriture.DonnerEcritureInfosBase() != null;
					if (flag3)
					{
						System.Nullable<decimal> montantDebit = representationEcriture.DonnerEcritureInfosBase().MontantDebit;
						System.Nullable<decimal> montantCredit = representationEcriture.DonnerEcritureInfosBase().MontantCredit;
						Lanlavik.Data.BusinessResult businessResult3 = this.ControlerNumeroCompte(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId, businessResult2.Value.CompteInfosBase.Compte, tailleNoCompte, montantDebit, montantCredit, fournisseur);
						businessResult.Merge(businessResult3);
					}
				}
			}
			return businessResult;
		}
		/// <summary>
		/// Blocks adding an entry that touches a movement under visa. It runs only for additions
		/// and only when EstControleObligatoire holds for the caller. ControlerVisaMvt returns
		/// whether a visa blocks the movement and, optionally, the visa type.
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ControlerPresenceSupervsolriTixte(IRepresentationMouvement representationMouvement, IRepresentationEcriture representationEcriture, bool estEcritureEnAjout, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur)
		{
			Lanlavik.Data.BusinessResult businessResult = new Lanlavik.Data.BusinessResult();
			bool flag = estEcritureEnAjout;
			if (flag)
			{
				bool flag2 = EstControleObligatoire(appelant);
				if (flag2)
				{
					Lanlavik.Data.BusinessResult<System.ValueTuple<bool, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa>>> businessResult2 = ControlerVisaMvt(representationMouvement, representationEcriture, fournisseur, appelant);
					businessResult.Merge(businessResult2);
					bool flag3 = businessResult2.IsSuccess && businessResult2.Value.Item1;
					if (flag3)
					{
						// The account number is only a message argument. It stays empty when the
						// movement, its base info or its account id is missing, or when the
						// account cannot be resolved, and the error is still raised.
						string text = string.Empty;
						IMouvement mouvement = representationMouvement.DonnerMouvement();
						IMvtInfosBase mvtInfosBase = representationMouvement.DonnerMvtInfosBase();
						bool flag4 = mouvement != null && mvtInfosBase != null && !Lanlavik.GuidHelper.IsNullOrEmpty(mvtInfosBase.CompteId);
						if (flag4)
						{
							Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> businessResult3 = fournisseur.DonnerCompte(mouvement.DossierId, mvtInfosBase.ExerciceId, mvtInfosBase.CompteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Aucun);
							businessResult.Merge(businessResult3);
							bool flag5 = businessResult3.IsSuccess && businessResult3.Value != null && businessResult3.Value.CompteInfosBase != null && !string.IsNullOrWhiteSpace(businessResult3.Value.CompteInfosBase.Compte);
							if (flag5)
							{
								text = businessResult3.Value.CompteInfosBase.Compte;
							}
						}
						// A supervisor visa gets its own message; any other visa type, or none
						// reported, uses the general visa message.
						bool flag6 = businessResult2.Value.Item2 != null && businessResult2.Value.Item2.Value == Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa.VisaSuperviseur;
						if (flag6)
						{
							businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.CreationEcriInterditeMvtSuperVisa", text);
						}
						else
						{
							businessResult.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.CreationEcriInterditeMvtVisa", text);
						}
					}
				}
			}
			return businessResult;
		}
	}
}
