/*
 * Holds the piece-date rules used while capturing accounting entries, plus a few helpers driven by
 * the capture settings for payment mode, confirmation and automatic validation. Most methods build
 * a BusinessResult, read data through the supplier interface, and merge every sub-result so its
 * errors and warnings reach the caller; values are written onto the entry's info objects only when
 * the matching sub-result succeeded. InitialiserDatePiece either reuses the previous entry's date
 * or derives one from the journal type. It then goes through IniDatePieceAutreJournal and
 * DonnerDtPieceRenseigne, and may move the date to month end. ControlerDatePiece and
 * ControlerModifDatePiece chain checks, and some of those checks run only while the result is
 * still successful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class SaisieEcrituresRulesBase : EcritureRules
    {
        public virtual BusinessResult<LibelleAutomatique> RechercherLibelleAutoSuivantLibelle(Guid dossierId, string libelleRecherche, IFournisseurDonneesSaisieEcriture fournisseurDonnees, ContexteLibelleAuto contexteLibelleAuto)
        {
            // Hands the search straight to the data supplier; no rule is applied at this level.
            return fournisseurDonnees.RechercherSuivantLibelle(dossierId, libelleRecherche, contexteLibelleAuto);
        }

        public virtual BusinessResult<RightType> DonnerDroitAffichageModeReglement(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Starts from None, so a failed settings read, a missing settings object or a false
            // AffichageModeReglement all leave payment mode hidden.
            BusinessResult<RightType> resultat = new BusinessResult<RightType>();
            resultat.Value = RightType.None;

            BusinessResult<ParamSaisieEcritures> resParamSaisieEcritures = fournisseur.DonnerParamEcriture();
            // Merged before the test so that an error reading the settings reaches the caller even
            // though the right stays None.
            resultat.Merge(resParamSaisieEcritures);
            if (resParamSaisieEcritures.IsSuccess && resParamSaisieEcritures.Value != null && resParamSaisieEcritures.Value.AffichageModeReglement)
            {
                // Update is the only other value this method can return, and the payment-mode
                // methods below act only on Update.
                resultat.Value = RightType.Update;
            }
            return resultat;
        }

        public virtual BusinessResult InitialiserModeReglement(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            // The payment mode is touched only when the display right is Update; otherwise the
            // entry's ModeReglementId is left exactly as it was.
            BusinessResult<RightType> resRight = DonnerDroitAffichageModeReglement(fournisseur);
            resultat.Merge(resRight);

            if (resRight.IsSuccess && resRight.Value == RightType.Update)
            {
                IEcriture ecriture = representationEcriture.DonnerEcriture();
                IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();
                IEcritureInfosSaisie infosSaisie = representationEcriture.DonnerEcritureInfosSaisie();

                // Cleared first so that an entry with no counterpart account, or whose account has
                // no default mode, ends with no payment mode rather than one kept from earlier
                // input.
                infosSaisie.ModeReglementId = null;

                if (!GuidHelper.IsNullOrEmpty(infosBase.CompteContrepartieId))
                {
                    // The account is loaded at the ParamSaisie content level because the default
                    // payment mode is read from its CompteParamSaisie part.
                    BusinessResult<Compte> resCompte = fournisseur.DonnerCompte(ecriture.DossierId, infosBase.ExerciceId, infosBase.CompteContrepartieId.Value, NiveauContenuCompte.ParamSaisie);
                    resultat.Merge(resCompte);

                    if (resCompte.IsSuccess && resCompte.Value != null && resCompte.Value.CompteParamSaisie != null && !GuidHelper.IsNullOrEmpty(resCompte.Value.CompteParamSaisie.ModeReglementId))
                    {
                        // The mode is loaded only to confirm it can be found; its id is copied
                        // onto the entry only when this lookup succeeds and returns a value.
                        BusinessResult<ModeReglementCO> resMode = fournisseur.DonnerModeReglement(ecriture.DossierId, resCompte.Value.CompteParamSaisie.ModeReglementId.Value);
                        resultat.Merge(resMode);

                        if (resMode.IsSuccess && resMode.Value != null)
                        {
                            representationEcriture.DonnerEcritureInfosSaisie().ModeReglementId = resCompte.Value.CompteParamSaisie.ModeReglementId;
                        }
                    }
                }
            }
            return resultat;
        }

        public virtual BusinessResult<bool> MAJEcheanceEcriture(IRepresentationEcriture representationEcriture, IRepresentationMouvement representationMouvement, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            // Returns false when the entry has no movements, when the given movement's due-date
            // list is null, or when that list is empty.
            resultat.Value = false;
            IEnumerable<IRepresentationMouvement> mvts = representationEcriture.DonnerListeMouvement();
            if (mvts != null && mvts.HasElement() && representationMouvement.DonnerListeEcheance() != null)
            {
                if (representationMouvement.DonnerListeEcheance().HasElement())
                {
                    // True means the movement has at least one due date, whether or not the
                    // payment mode is then copied.
                    resultat.Value = true;
                    BusinessResult<RightType> resRight = DonnerDroitAffichageModeReglement(fournisseur);
                    resultat.Merge(resRight);
                    if (resRight.IsSuccess && resRight.Value == RightType.Update)
                    {
                        // The first due date in enumeration order supplies the payment mode. With
                        // two due dates, only the first one's ModeReglementId reaches the entry.
                        representationEcriture.DonnerEcritureInfosSaisie().ModeReglementId = representationMouvement.DonnerListeEcheance().ToList()[0].ModeReglementId;
                    }
                }
                else
                {
                    resultat.Value = false;
                }
            }
            return resultat;
        }

        public virtual BusinessResult InitialiserDatePiece(IRepresentationEcriture representationEcriture, IRepresentationEcriture representationEcriturePrecedente, IFournisseurDonneesSaisieEcriture fournisseur, bool sessionIdentique, bool dtPieceDejaInitialisee)
        {
            BusinessResult resultat = new BusinessResult();
            IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();
            // The previous representation is read here unconditionally, so callers pass an object
            // even when there is no previous entry; its DonnerEcriture then returns null.
            IEcritureInfosBase infosBasePrecedentes = representationEcriturePrecedente.DonnerEcritureInfosBase();

            // The previous date is reused only when a previous entry exists, the caller reports
            // the same session and both entries use the same journal; any other case derives the
            // date from the journal.
            if (representationEcriturePrecedente.DonnerEcriture() != null && sessionIdentique && GuidHelper.IsEqual(infosBase.JournalId, infosBasePrecedentes.JournalId))
            {
                // The journal ids were already compared just above, so on this path the helper
                // returns the previous entry's date unchanged.
                BusinessResult<DateTime?> resDate = SaisieEcrituresRulesBase.IniDatePieceMemeJournal(infosBase.JournalId, infosBasePrecedentes.JournalId, infosBasePrecedentes.DatePiece.Value);
                resultat.Merge(resDate);
                if (resDate.IsSuccess)
                {
                    // Assigned only on success, so a failed lookup keeps whatever date the entry
                    // already had.
                    infosBase.DatePiece = resDate.Value;
                }
            }
            else
            {
                BusinessResult<DateTime?> resDate = SaisieEcrituresRulesBase.IniDatePieceAutreJournal(representationEcriture, fournisseur, dtPieceDejaInitialisee);
                resultat.Merge(resDate);
                
                if (resDate.IsSuccess)
                {
                    infosBase.DatePiece = resDate.Value;
                }
            }

            // The month-end adjustment applies to a date from either path. For example, the 14th
            // of a 30-day month becomes the 30th when monthly capture outside situation applies.
            if (infosBase.DatePiece.HasValue)
            {
                BusinessResult<DateTime?> resDatePieceMensuelleHorsSituation = this.InitialiserDatePieceMensuelleHorsSituation(infosBase.DatePiece, infosBase.ProvenanceEcriture, representationEcriture.DonnerEcriture().DossierId, infosBase.ExerciceId, infosBase.JournalId, fournisseur);
                resultat.Merge(resDatePieceMensuelleHorsSituation);
                if (resDatePieceMensuelleHorsSituation.IsSuccess)
                {
                    // A null value from the adjustment means "not monthly capture", and the date
                    // found above is kept.
                    if (resDatePieceMensuelleHorsSituation.Value.HasValue)
                    {
                        infosBase.DatePiece = resDatePieceMensuelleHorsSituation.Value;
                    }
                }
            }

            return resultat;
        }

        public virtual BusinessResult<DateTime?> InitialiserDatePieceMensuelleHorsSituation(DateTime? datePiece, ProvenanceEcriture provenance, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<DateTime?> resultat = new BusinessResult<DateTime?>();
            // Null unless monthly capture outside situation is confirmed, so callers can tell "no
            // change" from a new date.
            resultat.Value = null;

            BusinessResult<bool> resSaisieMensuelleHorsSit = this.EstSaisieMensuelleHorsSituation(provenance, dossierId, exerciceId, journalId, fournisseur);
            resultat.Merge(resSaisieMensuelleHorsSit);

            if (resSaisieMensuelleHorsSit.IsSuccess)
            {
                // The value is compared to true because it is a bool carried in the result; a
                // failed check leaves the value null.
                if (resSaisieMensuelleHorsSit.Value == true)
                {
                    resultat.Value = DateTimeHelper.GetLastDayOfMonthDate(datePiece);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Initialiser la date de pièce à partir du journal en cours
        /// </summary>
        public static BusinessResult<DateTime?> IniDatePieceMemeJournal(Guid journalId, Guid journalIdPrecedent, DateTime datePiecePrecedente)
        {
            BusinessResult<DateTime?> resultat = new BusinessResult<DateTime?>();
            // Only an identical journal carries the previous date forward; any other journal
            // yields null.
            if (GuidHelper.IsEqual(journalId, journalIdPrecedent))
            {
                resultat.Value = datePiecePrecedente;
            }
            else
            {
                resultat.Value = null;
            }
            return resultat;
        }

        /// <summary>
        /// Initialiser la date de pièce à partir des variables de session
        /// </summary>
        public static BusinessResult<DateTime?> IniDatePieceAutreJournal(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseur, bool dtDejaInitialisee)
        {
            BusinessResult<DateTime?> resultat = new BusinessResult<DateTime?>();
            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();

            // Journal, fiscal year and period are each loaded and merged even if only one of them
            // ends up being used by the journal type below.
            BusinessResult<Journal> resJournal = fournisseur.DonnerJournal(ecriture.DossierId, infosBase.ExerciceId, infosBase.JournalId);
            resultat.Merge(resJournal);
            Journal journal = resJournal.Value;

            BusinessResult<Exercice> resExercice = fournisseur.DonnerExercice(ecriture.DossierId, infosBase.ExerciceId);
            resultat.Merge(resExercice);

            Periode periode = null;
            BusinessResult<Periode> resPeriode = fournisseur.DonnerPeriode(ecriture.DossierId, infosBase.ExerciceId, infosBase.PeriodeId);
            resultat.Merge(resPeriode);
            if (resPeriode.IsSuccess && resPeriode.Value != null)
            {
                periode = resPeriode.Value;
            }

            // If the journal cannot be loaded, no date is proposed and only the merged messages
            // are returned.
            if (resJournal.IsSuccess && resJournal.Value != null)
            {
                switch (journal.TypeJournal)
                {
                    // Both kinds of closing journal date their entries on the last day of the
                    // fiscal year.
                    case TypeJournal.ClotureExercice:
                    case TypeJournal.ClotureExerciceCommun:
                        if (resExercice.IsSuccess && resExercice.Value != null)
                        {
                            resultat.Value = resExercice.Value.DtFin;
                        }
                        break;
                    // A situation journal takes the period's end date, but only when the period is
                    // marked as a situation period; otherwise the value stays null.
                    case TypeJournal.Situation:
                        if (periode != null)
                        {
                            periode.Id = infosBase.PeriodeId;
                            if (periode.EstSituation)
                            {
                                resultat.Value = periode.DtFin;
                            }
                        }
                        break;
                    // AN journals date their entries on the first day of the fiscal year.
                    case TypeJournal.AN:
                        if (resExercice.IsSuccess && resExercice.Value != null)
                        {
                            resultat.Value = resExercice.Value.DtDeb;
                        }
                        break;
                    default:
                        // For every other journal type the date comes from the last entry and the
                        // journal's closing date. The returned result replaces the one built so
                        // far, so this path returns only that call's messages.
                        resultat = DonnerDtPieceRenseigne(fournisseur, dtDejaInitialisee, ecriture.DossierId, infosBase.ExerciceId, infosBase.JournalId, infosBase.DatePiece, journal, resExercice.Value);
                        break;
                }

                // The result is cleared when it falls outside the fiscal year's start and end
                // dates, so a stale date from the last entry or a closing date from another year
                // is never proposed. The check is skipped when no fiscal year was found.
                if (resExercice.Value != null && (DateHelper.IsLessThan(resultat.Value, resExercice.Value.DtDeb) || DateHelper.IsGreaterThan(resultat.Value, resExercice.Value.DtFin)))
                {
                    resultat.Value = null;
                }
            }

            return resultat;
        }

        public static BusinessResult<DateTime?> CalculerDerniereDatePieceJournal(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
        {
            // Works out the date a new entry in this journal would get by default, without looking
            // at the journal type, always from the last entry actually stored in the journal.
            BusinessResult<DateTime?> resultat = new BusinessResult<DateTime?>();

            BusinessResult<Journal> resJournal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            resultat.Merge(resJournal);
            Journal journal = resJournal.Value;

            BusinessResult<Exercice> resExercice = fournisseur.DonnerExercice(dossierId, exerciceId);
            resultat.Merge(resExercice);

            // Both the journal and the fiscal year must load. Otherwise the value stays null and
            // only the lookup messages are returned.
            if (resJournal.IsSuccess && resJournal.Value != null && resExercice.IsSuccess && resExercice.Value != null)
            {
                // False forces a read of the last stored entry's date instead of using a date the
                // caller already has.
                resultat = DonnerDtPieceRenseigne(fournisseur, false, dossierId, exerciceId, journalId, null, journal, resExercice.Value);

                // A derived date outside the fiscal year's start and end is dropped rather than
                // proposed.
                if (DateHelper.IsLessThan(resultat.Value, resExercice.Value.DtDeb) || DateHelper.IsGreaterThan(resultat.Value, resExercice.Value.DtFin))
                {
                    resultat.Value = null;
                }
            }

            return resultat;
        }

        /// <summary>
        /// Proposes a date that is never on or before the journal's closing date. It takes the last
        /// known date if that is later, otherwise the day after closing, and falls back to the
        /// fiscal year start when nothing fits.
        /// </summary>
        private static BusinessResult<DateTime?> DonnerDtPieceRenseigne(IFournisseurDonneesEcriture fournisseur, bool dtDejaInitialisee, Guid dossierId, Guid exerciceId, Guid journalId, DateTime? datePiece, Journal journal, Exercice exercice)
        {
            BusinessResult<DateTime?> resultat = new BusinessResult<DateTime?>();

            BusinessResult<DateTime?> resDernPiece = null;
            // When the date is already initialised, the caller's datePiece stands in for the last
            // entry's date and still goes through the closing-date test below.
            if (!dtDejaInitialisee)
            {
                resDernPiece = fournisseur.DonnerDtPieceDerniereEcriture(dossierId, exerciceId, journalId);
            }
            else
            {
                resDernPiece = new BusinessResult<DateTime?>();
                resDernPiece.Value = datePiece;
            }

            resultat.Merge(resDernPiece);
            if (resDernPiece.IsSuccess && resDernPiece.Value.HasValue)
            {
                // Kept only if strictly after the closing date. For example, with the journal
                // closed through the 31st and the last entry also on the 31st, the proposal
                // becomes the 1st of the next month.
                if (DateHelper.IsGreaterThan(resDernPiece.Value, journal.DateCloture))
                {
                    resultat.Value = resDernPiece.Value;
                }
                else
                {
                    resultat.Value = journal.DateCloture.AddDays(1);
                }
            }
            else
            {
                // With no last date and no fiscal year, the value stays null.
                if (exercice != null)
                {
                    // The day after closing is used only when it lies within the fiscal year. If
                    // the journal is closed through the last day of the year, the next day falls
                    // outside and DtDeb is used instead.
                    if (DateHelper.IsLessThanOrEqualTo(exercice.DtDeb, journal.DateCloture.AddDays(1)))
                    {
                        if (DateHelper.IsLessThanOrEqualTo(journal.DateCloture.AddDays(1), exercice.DtFin))
                        {
                            resultat.Value = journal.DateCloture.AddDays(1);
                        }
                        else
                        {
                            resultat.Value = exercice.DtDeb;
                        }
                    }
                    else
                    {
                        resultat.Value = exercice.DtDeb;
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Contrôler l'alimentation de la date de pièce par rapport à toutes les règles
        /// </summary>
        public virtual BusinessResult ControlerDatePiece(IRepresentationEcriture representationEcriture, DateTime? datePiece, IFournisseurDonneesSaisieEcriture fournisseur, bool estEcritureEnAjout)
        {
            BusinessResult resultat = new BusinessResult();

            // All the checks below run one after another, and each one's messages are merged
            // whatever the earlier ones returned.
            BusinessResult resObligatoire = base.ControlerDatePiece(datePiece);
            resultat.Merge(resObligatoire);

            IEcriture ecriture = representationEcriture.DonnerEcriture();

            // A date that falls in no open fiscal year of the dossier adds a DateHorsIntervalle
            // error; a null date passes this particular check.
            BusinessResult resDateDansExercice = ControlerDateDansExercice(ecriture.DossierId, datePiece, fournisseur);
            resultat.Merge(resDateDansExercice);

            BusinessResult resDateArreter = EcritureRules.ControlerDateArreter(representationEcriture, datePiece, fournisseur);
            resultat.Merge(resDateArreter);

            BusinessResult resDateSituation = EcritureRules.ControlerDateDansSituation(representationEcriture, datePiece, fournisseur);
            resultat.Merge(resDateSituation);

            IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();
            BusinessResult resDateProvenance = ControlerDateProvenanceEcri(infosBase.ProvenanceEcriture);
            resultat.Merge(resDateProvenance);

            if (estEcritureEnAjout)// Cas particulier pour l'ajout d'une ou plusieurs écritures (l'ajout simple délègue le contrôle à la méthode "ControlerPoserVerrou")
            {
                // The check on collaborative revision dates runs here only for entries being
                // added, as the inline comment explains.
                BusinessResult resControlerDateRevison = EcritureRules.ControlerModificationDateRevisionCollaboratif(datePiece, ecriture.DossierId, fournisseur, null, ModuleAppelant.SaisieEcritures);
                resultat.Merge(resControlerDateRevison);
            }

            // The lettering warning is looked up only for an existing entry and only when every
            // check above succeeded, so it never adds noise to an already failing result.
            if (resultat.IsSuccess)
            {
                if (!estEcritureEnAjout)
                {
                    resultat.Merge(ControlerMouvementsLettre(representationEcriture, fournisseur));
                }
            }

            return resultat;
        }

        private static BusinessResult ControlerMouvementsLettre(IRepresentationEcriture representationEcriture, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            // Asks for the lettered movements of the entry identified by its dossier and id.
            var listeIds = fournisseur.DonnerListeMvtLettreEcri(representationEcriture.DonnerEcriture().DossierId, representationEcriture.DonnerEcriture().Id);
            resultat.Merge(listeIds);
            if (listeIds.IsSuccess && listeIds.Value.IsNotNullOrEmpty())
            {
                // This is added as a warning, not an error, so it tells the user the lettering
                // will be cancelled without blocking the date change.
                resultat.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "Attention, vous avez modifié la date de pièce : le lettrage sera annulé !");
            }

            return resultat;
        }

        public virtual BusinessResult<Exercice> ControlerDateDansExerciceDifferent(Guid dossierId, Guid exerciceId, DateTime datePiece, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Only open fiscal years of the dossier are searched for the one containing the date.
            FiltreExercice filtreExercice = new FiltreExercice();
            filtreExercice.DossierId = dossierId;
            filtreExercice.EtatExercice = Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.FiltreEtatExercice.Ouvert;
            BusinessResult<Exercice> resExercice = fournisseur.DonnerExerciceParDate(filtreExercice, datePiece);

            BusinessResult<Exercice> resultat = new BusinessResult<Exercice>();
            resultat.Merge(resExercice);
            if (resExercice.IsSuccess && resExercice.Value != null)
            {
                // The value is set only when the date falls in an open fiscal year other than the
                // given one. A null value therefore means either the same fiscal year or none
                // found.
                if (!GuidHelper.IsEqual(resExercice.Value.Id, exerciceId))
                {
                    resultat.Value = resExercice.Value;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Contrôle que la date est dans un exercice nouveau
        /// </summary>
        public static BusinessResult ControlerDateDansExercice(Guid dossierId, DateTime? datePiece, IFournisseurDonneesEcriture fournisseur)
        {
            // Returns the same result typed as a plain BusinessResult; callers that also need the
            // fiscal year id call the method below directly.
            return ControlerDateDansExerciceChargerExerciceId(dossierId, datePiece, fournisseur);
        }

        public static BusinessResult<Guid> ControlerDateDansExerciceChargerExerciceId(Guid dossierId, DateTime? datePiece, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<Guid> resultat = new BusinessResult<Guid>();
            // Guid.Empty remains the value when the date is null or no open fiscal year contains
            // it.
            resultat.Value = Guid.Empty;

            if (datePiece != null)
            {
                FiltreExercice filtreExercice = new FiltreExercice();
                filtreExercice.DossierId = dossierId;
                filtreExercice.EtatExercice = Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.FiltreEtatExercice.Ouvert;
                BusinessResult<Exercice> resExercice = fournisseur.DonnerExerciceParDate(filtreExercice, datePiece.Value);
                resultat.Merge(resExercice);
                // A failed lookup and an empty lookup are reported the same way, as a date outside
                // the open periods.
                if (!resExercice.IsSuccess || resExercice.Value == null)
                {
                    resultat.AddError(BusinessErrorKindsCompta.Common.DateHorsIntervalle, "ComptaGenerale.Ecritures.EcrituresErrors.DateHsPeriodeOuv");
                }
                else
                {
                    resultat.Value = resExercice.Value.Id;
                }
            }

            return resultat;
        }

        public BusinessResult ControlerDateProvenanceEcri(ProvenanceEcriture provenance)
        {
            BusinessResult resultat = new BusinessResult();

            // Entries of GC provenance can never have their date changed, so this check always
            // fails for them and never fails for any other provenance.
            if (EstEcritureTypeeGC(provenance))
            {
                // Mvt GC : Contrôler les provenances GC
                resultat.AddError(Lanlavik.Compta.Common.BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.EcriGCModificationDateEcriImpossible");
            }

            return resultat;
        }

        /// <summary>
        /// Contrôler l'alimentation de la date de pièce par rapport à toutes les règles
        /// </summary>
        public virtual BusinessResult ControlerModifDatePiece(IRepresentationEcriture representationEcriture, DateTime? datePiece, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult resultat = new BusinessResult();

            #region Contrôles Ecriture

            // Contrôle de l'écriture basique
            BusinessResult resControlerEcriModifBasique = ControlerModificationEcriBasique(representationEcriture, fournisseur, ContexteControle.Modification);
            // Violations are merged against the "DatePiece" field so the messages are attached to
            // the date being edited.
            BusinessResultHelperCompta.MergeViolations(resultat, resControlerEcriModifBasique, representationEcriture, "DatePiece");

            // Contrôle de l'écriture avancé
            if (resultat.IsSuccess)
            {
                BusinessResult resControlerEcriModifAvance = ControlerModificationEcriAvance(representationEcriture, fournisseur, ContexteControle.Modification);
                BusinessResultHelperCompta.MergeViolations(resultat, resControlerEcriModifAvance, representationEcriture, "DatePiece");
            }

            #endregion Contrôles Ecriture

            #region Contrôle Mouvements

            if (resultat.IsSuccess)
            {
                // Movements are checked in list order, and the loop stops at the first one that
                // reports a DonneeIncorrecte violation. Violations of other kinds from the
                // movement checks are not merged.
                foreach (IRepresentationMouvement rm in representationEcriture.DonnerListeMouvement())
                {
                    BusinessResult resControlerMvt = ControlerModificationMvt(rm, representationEcriture, fournisseur, ModuleAppelant.SaisieEcritures, ContexteControle.Modification);
                    if (resControlerMvt.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
                    {
                        BusinessResultHelperCompta.MergeViolations(resultat, resControlerMvt, representationEcriture, "DatePiece");
                        break;
                    }
                }
            }
            #endregion Contrôle Mouvements

            #region Contrôle Date Pièce
            if (resultat.IsSuccess)
            {
                // The date is checked against the current fiscal year only after the entry and all
                // its movements passed.
                BusinessResult resControler = ControlerDatePieceExerciceCourant(representationEcriture, datePiece, fournisseur);
                resultat.Merge(resControler);
            }
            #endregion
            return resultat;
        }

        public virtual BusinessResult<string> InitialiserNoPiece(IRepresentationEcriture representationEcriture, IRepresentationEcriture representationEcriturePrecedente, IFournisseurDonneesSaisieEcriture fournisseur, bool sessionIdentique)
        {
            // Returns a successful result with a null value, so no piece number is proposed by
            // this class.
            BusinessResult<string> resultat = new BusinessResult<string>();
            return resultat;
        }

        public virtual bool VerifierSessionJournalEcriture(IRepresentationEcriture representationEcriture, IRepresentationEcriture representationEcriturePrecedente, List<Guid> listeIdEcrituresChargees)
        {
            bool resultat;

            // Without a previous representation or a previous entry, the session is never treated
            // as the same.
            if (representationEcriturePrecedente == null)
            {
                return false;
            }
            IEcriture ecriture = representationEcriturePrecedente.DonnerEcriture();
            if (ecriture == null)
            {
                return false;
            }

            IEcritureInfosBase infosBase = representationEcriture.DonnerEcritureInfosBase();
            IEcritureInfosBase infosBaseAncien = representationEcriturePrecedente.DonnerEcritureInfosBase();

            // The previous entry must not be among the entries already loaded and must share the
            // journal; Equals compares the two Guid values.
            if (listeIdEcrituresChargees.Contains(ecriture.Id) || !Equals(infosBaseAncien.JournalId, infosBase.JournalId))
            {
                resultat = false;
            }
            else
            {
                resultat = true;
            }
            return resultat;
        }

        public virtual BusinessResult<bool> AfficherBoiteConfirmation(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // The value stays false when the settings cannot be read or are missing.
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            BusinessResult<ParamSaisieEcritures> resParamSaisieEcritures = fournisseur.DonnerParamEcriture();
            resultat.Merge(resParamSaisieEcritures);
            if (resParamSaisieEcritures.IsSuccess && resParamSaisieEcritures.Value != null)
            {
                resultat.Value = resParamSaisieEcritures.Value.AfficherBoiteConfirmation;
            }
            return resultat;
        }

        public virtual BusinessResult<bool> DesactivationValidAutoPossible(IFournisseurDonneesSaisieEcriture fournisseur)
        {
            BusinessResult<bool> resultat = new BusinessResult<bool>();

            BusinessResult<ParamSaisieEcritures> resParamSaisieEcritures = fournisseur.DonnerParamEcriture();
            resultat.Merge(resParamSaisieEcritures);
            if (resParamSaisieEcritures.IsSuccess && resParamSaisieEcritures.Value != null)
            {
                // True when either validation option is set, that is, counterpart amount
                // validation or VAT consistency validation.
                resultat.Value = resParamSaisieEcritures.Value.ValidEcriMtContrepartie || resParamSaisieEcritures.Value.ValidEcriCoherenteTVA;
            }
            return resultat;
        }
    }
}
