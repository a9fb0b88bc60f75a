/*
 * Holds the consistency and modification checks that the entry rules run on accounting entries
 * (écritures) and their movements, each returning a BusinessResult that collects errors. Account
 * data, journals, exercises and situation periods come through an IFournisseurDonneesEcriture
 * passed to each check. ControlerModification and ControlerSuppression are the entry points: they
 * chain smaller checks and stop the chain as soon as the accumulated result fails. Many helpers
 * run one check on the stored version and then on the edited version, so at most one of the two
 * failures is reported. The balance methods compute a signed total of debits and credits and
 * decide whether an entry is balanced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public partial class EcritureRules
    {
        #region Methodes

        /// <summary>
        /// Checks the account number of one movement, only when the caller is entry input
        /// (SaisieEcritures) and the movement has an account id; every other caller gets an empty,
        /// successful result.
        /// </summary>
        public virtual BusinessResult ControlerNoCptMvt(IRepresentationEcriture representationEcriture,
            IRepresentationMouvement representationMouvement, short tailleNoCompte, ModuleAppelant appelant,
            IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult res = new BusinessResult();
            if (appelant == ModuleAppelant.SaisieEcritures)
            {
                IMouvement mvt = representationMouvement.DonnerMouvement();
                IMvtInfosBase mvtInfos = representationMouvement.DonnerMvtInfosBase();

                IEcritureInfosBase ecritureInfos = representationEcriture.DonnerEcritureInfosBase();

                if (!mvtInfos.CompteId.IsNullOrEmpty())
                {
                
                    //Récupération du compte du mouvement
                    BusinessResult<Compte> resResultatRecupCompte = fournisseur.DonnerCompte(mvt.DossierId, mvtInfos.ExerciceId,
                        mvtInfos.CompteId, NiveauContenuCompte.Base);
                     
                    // Merging first keeps any lookup error in the result even when no account
                    // comes back and the number check is skipped.
                    res.Merge(resResultatRecupCompte);

                    if (resResultatRecupCompte.IsSuccess && resResultatRecupCompte.Value != null)
                    {
                        //Contrôle du n° de compte
                        BusinessResult resResultatCompte = this.ControlerNumeroCompte(mvt.DossierId, mvtInfos.ExerciceId,
                            ecritureInfos.JournalId, resResultatRecupCompte.Value.CompteInfosBase.Compte, tailleNoCompte,
                            mvtInfos.MontantDebit, mvtInfos.MontantCredit, fournisseur);
                        res.Merge(resResultatCompte);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Balance of the whole entry: the signed total over every movement, as computed by
        /// CalculerSoldeMouvements.
        /// </summary>
        public virtual decimal CalculerSoldeEcriture(IRepresentationEcriture representationEcriture)
        {
            return this.CalculerSoldeMouvements(representationEcriture.DonnerListeMouvement());
        }

        /// <summary>
        /// Adds up debit and credit totals over the movements and returns total debit minus total
        /// credit. For example, movements with debits 100 and 20 and a credit of 120 give (100 +
        /// 20) - 120 = 0; an empty sequence gives 0.
        /// </summary>
        public virtual decimal CalculerSoldeMouvements(IEnumerable<IRepresentationMouvement> collectionMvts)
        {
            decimal montantCredit = 0M, montantDebit = 0M;
            // Per-movement totals are nullable; a null total adds nothing, so a movement with no
            // amount on one side counts as zero there.
            decimal? montantLocalDebit = null, montantLocalCredit = null;

            foreach (IRepresentationMouvement representationMvt in collectionMvts)
            {
                montantLocalCredit = this.SoldeMouvement.DonnerTotalCredit(representationMvt);

                montantLocalDebit = this.SoldeMouvement.DonnerTotalDebit(representationMvt);

                // The debit total goes into montantCredit and the credit total into montantDebit,
                // so the final montantCredit - montantDebit is debit minus credit.
                if (montantLocalDebit.HasValue)
                {
                    montantCredit += montantLocalDebit.Value;
                }
                if (montantLocalCredit.HasValue)
                {
                    montantDebit += montantLocalCredit.Value;
                }

            }
            return montantCredit - montantDebit;
        }

        /// <summary>
        /// An entry is balanced when its signed total is zero. When it has third-party (Tiers) or
        /// normal movements, two separate totals must both be zero: Tiers plus Fiscale, and Normale
        /// plus Fiscale.
        /// </summary>
        public virtual bool EstEquilibreEcriture(IRepresentationEcriture representationEcriture)
        {
            bool estEquilibre = false;
            if (EstEcritureAvecMvtsFiscalOuGestion(representationEcriture))
            {
                // Fiscal movements count in both subsets, so each side (third-party and general)
                // has to balance against them on its own.
                var lstMvtsTiersEtFiscauxGestion = representationEcriture.DonnerListeMouvement().Where(m =>
                    m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Tiers ||
                    m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Fiscale);

                var lstMvtsGenEtFiscauxGestion = representationEcriture.DonnerListeMouvement().Where(m =>
                    m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Normale ||
                    m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Fiscale);

                // Example: Normale debit 100, Tiers credit 100, no Fiscale: the whole entry sums
                // to 0, but Tiers alone gives -100, so the entry is not balanced.
                if (this.CalculerSoldeMouvements(lstMvtsTiersEtFiscauxGestion) == Decimal.Zero &&
                    this.CalculerSoldeMouvements(lstMvtsGenEtFiscauxGestion) == Decimal.Zero)
                {
                    estEquilibre = true;
                }
            }
            else
            {
                // Entries with neither Tiers nor Normale movements, including an empty one, are
                // checked on the full total only; an empty entry totals 0 and counts as balanced.
                estEquilibre = CalculerSoldeEcriture(representationEcriture) == Decimal.Zero;
            }

            return estEquilibre;
        }

        /// <summary>
        /// True when any movement has class Tiers; otherwise true only when any movement has class
        /// Normale. An entry whose movements are all Fiscale, or which has none, gives false.
        /// </summary>
        private static bool EstEcritureAvecMvtsFiscalOuGestion(IRepresentationEcriture representationEcriture)
        {
            var lstMvts = representationEcriture.DonnerListeMouvement();
            if (!lstMvts.Any(m => m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Tiers))
            {
                return lstMvts.Any(m => m.DonnerMvtInfosBase().ClasseEcriture == ClasseEcriture.Normale);
            }

            return true;
        }

        /// <summary>
        /// Rejects a piece date that falls on or before the journal's closing date (DateCloture). A
        /// null date is never rejected, and nothing is checked when the journal lookup fails or
        /// returns nothing.
        /// </summary>
        public static BusinessResult ControlerDateArreter(IRepresentationEcriture representationEcriture,
            DateTime? datePiece, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult result = new BusinessResult();

            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

            BusinessResult<Journal> journalResult =
                fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId,
                    ecritureInfosBase.JournalId);

            result.Merge(journalResult);

            if (journalResult.IsSuccess && journalResult.Value != null)
            {
                if (datePiece.HasValue && datePiece.IsLessThanOrEqualTo(journalResult.Value.DateCloture))
                {
                    // The error is attached to DatePiece and carries the closing date, formatted
                    // as a short date, as a message argument.
                    result.AddError(() => ecritureInfosBase.DatePiece, BusinessErrorKindsCompta.Common.DatePosterieureObligatoire,
                        "ComptaGenerale.Ecritures.EcrituresErrors.DateAnterieureClotureJournal",
                        journalResult.Value.DateCloture.Date.ToShortDateString());
                }
            }
            return result;


        }

        /// <summary>
        /// Overload that treats the caller as entry input, so the open-situation branch (the
        /// default case) of the full version applies.
        /// </summary>
        public static BusinessResult ControlerDateDansSituation(IRepresentationEcriture representationEcriture,
            DateTime? DatePiece, IFournisseurDonneesEcriture fournisseur)
        {
            return ControlerDateDansSituation(representationEcriture, DatePiece, fournisseur, ModuleAppelant.SaisieEcritures);
        }

        /// <summary>
        /// Applies only to journals of type Situation: the piece date has to match a situation
        /// period end date. Which periods apply depends on the calling module.
        /// </summary>
        public static BusinessResult ControlerDateDansSituation(IRepresentationEcriture representationEcriture,
            DateTime? DatePiece, IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
        {
            var result = new BusinessResult();

            var ecriture = representationEcriture.DonnerEcriture();
            var ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

            var journalResult = fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId,
                ecritureInfosBase.JournalId);

            result.Merge(journalResult);

            // For any other journal type, or when the journal cannot be read, only the lookup
            // result is returned.
            if (journalResult.IsSuccess && journalResult.Value != null &&
                journalResult.Value.TypeJournal == TypeJournal.Situation)
            {
                Periode periodeSituOuverte = null;
                switch (appelant)
                {
                    // These modules check against the list of computed situation periods, and the
                    // date must equal the end date (DtFin) of at least one of them.
                    case ModuleAppelant.Temporaire:
                    case ModuleAppelant.SoldesSituation:
                    case ModuleAppelant.ConsultationCommunication:
                        var listePeriodesSituationResult = fournisseur.DonnerListePeriodeSituationCalculee(ecriture.DossierId, ecritureInfosBase.ExerciceId);
                        result.Merge(listePeriodesSituationResult);
                        // An empty list and a null date both end in the else branch, which reports
                        // the journal-without-situation error and names the journal code.
                        if (!listePeriodesSituationResult.Value.IsNullOrEmpty() && DatePiece.HasValue)
                        {
                            if (!listePeriodesSituationResult.Value.Any(p => DateHelper.IsEqualTo(p.DtFin, DatePiece.Value)))
                            {
                                result.AddError(() => ecritureInfosBase.DatePiece, BusinessErrorKindsCompta.Common.DateHorsIntervalle,
                                    "ComptaGenerale.Ecritures.EcrituresErrors.DateEcrCorrespDateSitu", string.Empty);
                            }
                        }
                        else
                            result.AddError(BusinessErrorKindsCompta.Journaux.ErreurJnlSituationSansSituation,
                                "ComptaGenerale.Ecritures.EcrituresErrors.UtilJnlSituQdSituCalc", journalResult.Value.Code);
                        break;
                    default:
                        // Every other module checks against the single open computed situation
                        // period; a result without a value, or with an empty Id, counts as no
                        // period.
                        var periodeSituationOuverteResult = fournisseur.DonnerPeriodeSituationOuverteCalcule(ecriture.DossierId, ecritureInfosBase.ExerciceId);
                        result.Merge(periodeSituationOuverteResult);
                        if (periodeSituationOuverteResult.IsSuccess && periodeSituationOuverteResult.Value != null &&
                            !periodeSituationOuverteResult.Value.Id.IsNullOrEmpty())
                        {
                            periodeSituOuverte = periodeSituationOuverteResult.Value;
                        }
                        DateTime? dateModePreparatoire = null;
                        if (periodeSituOuverte != null)
                        {
                            dateModePreparatoire = periodeSituOuverte.DtFin;
                            // The date is rejected only when the period is open, is a situation,
                            // is fed in preparatory mode, and the piece date differs from its end
                            // date. In any other state of the period the date is accepted.
                            if (periodeSituOuverte.EtatPeriodeId == EtatPeriode.Ouverte && periodeSituOuverte.EstSituation &&
                                periodeSituOuverte.ModeAlimentationSituId.HasValue &&
                                periodeSituOuverte.ModeAlimentationSituId.Value == ModeAlimentationSituation.ModePreparatoire &&
                                !(DatePiece.IsEqualTo(dateModePreparatoire)))
                            {
                                // The expected date (the period end) is passed as the message
                                // argument.
                                result.AddError(() => ecritureInfosBase.DatePiece, BusinessErrorKindsCompta.Common.DateHorsIntervalle,
                                    "ComptaGenerale.Ecritures.EcrituresErrors.DateEcrCorrespDateSitu",
                                    dateModePreparatoire.Value.Date.Date.ToShortDateString());
                            }
                        }
                        else
                            result.AddError(BusinessErrorKindsCompta.Journaux.ErreurJnlSituationSansSituation,
                                "ComptaGenerale.Ecritures.EcrituresErrors.UtilJnlSituQdSituOuverte", journalResult.Value.Code);
                        break;
                }
            }

            return result;
        }

        /// <summary>
        /// Checks whether an entry may be deleted. The basic check comes first, and the TVA,
        /// AN/visa and per-movement checks run only when it succeeds.
        /// </summary>
        public virtual BusinessResult ControlerSuppression(IRepresentationEcriture representation,
            ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult res = new BusinessResult();
            // contrôle utilisé en Saisie, révision, temporaire pour suppression d'écriture. 
            res.Merge(ControlerModificationSuppressionEcriBasique(representation, appelant,
                ContexteControle.SuppressionMouvement, fournisseur));
            if (res.IsSuccess)
            {
                //on ne controle pas en temporaire, car on peut supprimer mais pas modifier une écriture avec de la TVA verrouillée
                if (appelant != ModuleAppelant.Temporaire)
                {
                    // Skipped in Temporaire, where an entry with locked VAT may be deleted even
                    // though it may not be modified.
                    res.Merge(ControlerModificationSuppressionEcriAvanceDeclTVA(representation,
                        ContexteControle.SuppressionMouvement));
                }

                if (EstControleObligatoire(appelant))
                {
                    // Runs after the VAT check whatever its outcome, and adds its own errors to
                    // the same result.
                    res.Merge(ControlerSuppressionEcriAvanceANVisa(representation, appelant, fournisseur, true));
                }

                // The per-movement loop runs only if nothing has failed so far.
                if (res.IsSuccess && EstControleObligatoire(appelant))

                {
                    foreach (IRepresentationMouvement representationMvt in representation.DonnerListeMouvement())
                    {
                        BusinessResult resMvt = ControlerModificationSuppressionMvt(representationMvt,
                            representation, null, ContexteControle.SuppressionMouvement, appelant, fournisseur);
                        // Only a movement whose result contains a DonneeIncorrecte violation is
                        // merged. Any other violations from the movements are dropped, and the
                        // loop stops at the first such movement.
                        if (resMvt.HasViolations(BusinessErrorKindsCompta.Common.DonneeIncorrecte))
                        {
                            res.Merge(resMvt);
                            break;
                        }
                    }
                }
            }

            return res;
        }



        /// <summary>
        /// Checks whether the stored entry (ecritureEnBase) may be replaced by the edited one. Both
        /// are wrapped in representations, and the checks run in a fixed order, each one only if
        /// everything before it succeeded: closed exercise, journal date, validation state, then
        /// (when the caller requires it) modifiability, the AN journal flag and the advanced
        /// checks, and finally the header and the movements.
        /// </summary>
        public virtual BusinessResult ControlerModification(Ecriture ecriture, Ecriture ecritureEnBase,
            ModuleAppelant appelant, bool comparerCptContrepartieMvt, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult();
            var representationEcriture = new RepresentationEcriture();
            representationEcriture.InitialiserRepresentationEcriture(ecriture);
            var representationEcritureBase = new RepresentationEcriture();
            representationEcritureBase.InitialiserRepresentationEcriture(ecritureEnBase);

            // A closed exercise on either version blocks every other check.
            result.Merge(ControlerModificationEcriExoClos(representationEcritureBase, representationEcriture, fournisseur));
            if (result.IsSuccess)
            {
                result.Merge(ControlerModificationEcriDateJournal(representationEcritureBase, representationEcriture,
                    fournisseur));
                if (result.IsSuccess)
                {
                    result.Merge(
                        ControlerModificationEcritureValidee(representationEcritureBase, representationEcriture, appelant,
                        fournisseur));
                }
                if (result.IsSuccess && EstControleObligatoire(appelant))
                {
                    result.Merge(ControlerModificationEcritureModifiable(representationEcritureBase,
                        representationEcriture));
                    if (result.IsSuccess)
                    {
                        // The AN flag is worked out from both journals; a journal lookup failure
                        // here stops the chain before the advanced checks.
                        BusinessResult<bool> estControleJnlANObligatoireRes = EstControleJnlANObligatoire(ecriture, ecritureEnBase, fournisseur);
                        result.Merge(estControleJnlANObligatoireRes);
                        if (result.IsSuccess)
                        {
                            result.Merge(ControlerModificationEcritureAvance(representationEcritureBase, representationEcriture,
                            appelant, fournisseur, estControleJnlANObligatoireRes.Value));
                        }
                    }
                }

                // The header and movement checks also run for callers that skip the mandatory
                // block, as long as no earlier check has failed.
                if (result.IsSuccess)
                {

                    // Movements are checked only when the header check passed.
                    result.Merge(ControlerModificationEnteteEcriture(ecritureEnBase, ecriture, representationEcritureBase, representationEcriture, fournisseur, appelant));
                    if (result.IsSuccess)
                        result.Merge(ControlerModificationMouvements(ecritureEnBase, ecriture, representationEcritureBase, representationEcriture, fournisseur, appelant));
                }


            }

            return result;
        }

        /// <summary>
        /// Runs the movement-level modification checks for every edited movement that matches a
        /// stored movement by Id and has changed accounting fields. Movements with no stored
        /// counterpart are not checked here, and nothing is checked when either list is null.
        /// </summary>
        private BusinessResult ControlerModificationMouvements(Ecriture ecritureEnBase, Ecriture ecriture, RepresentationEcriture representationEcritureBase, RepresentationEcriture representationEcriture
            , IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
        {
            var result = new BusinessResult();
            if (ecriture.ListeMouvement != null && ecritureEnBase.ListeMouvement != null)
            {
                // test sur les mouvements : pour un numéro de mouvement donné, s'il y a au moins 1 modif OU 1 ajout d'un mvt ayant le même numéro 
                // de mvt qu'un autre mvt déjà existant => contrôle php08bal
                foreach (Mouvement mvt in ecriture.ListeMouvement)
                {
                    // Matching is by Id; if several stored movements share that Id, only the first
                    // is used.
                    IEnumerable<Mouvement> listeMvts = ecritureEnBase.ListeMouvement.Where(mvtBase => mvt.Id.IsEqual(mvtBase.Id)).ToList();
                    if (listeMvts.Any())
                    {
                        Mouvement mvtBase = listeMvts.ToList().FirstOrDefault();
                        if (mvtBase != null && EstModifComptableMouvement(mvt, mvtBase))
                        {
                            //on vérifie s'il y a eu un changement concernant des champs comptables dans les mouvements
                            var repMvt = new RepresentationMouvement();
                            repMvt.InitialiserRepresentationMvt(mvt);
                            var repMvtBase = new RepresentationMouvement();
                            repMvtBase.InitialiserRepresentationMvt(mvtBase);

                            var resMvt = ControlerModificationMvt(repMvtBase, repMvt, representationEcritureBase, representationEcriture, fournisseur, appelant);
                            // Stops at the first failing movement, so at most one movement's
                            // errors are reported.
                            if (!resMvt.IsSuccess)
                            {
                                result.Merge(resMvt);
                                break;
                                //pas besoin d'aller + loin
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the validated-entry check on the stored version and then, except in Temporaire, on
        /// the edited version. The second call happens only when the first one passes.
        /// </summary>
        public static BusinessResult ControlerModificationEcritureValidee(IRepresentationEcriture representationEcritureBase, IRepresentationEcriture representationEcriture, ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult();
            result.Merge(ControlerModificationSuppressionEcriValidee(representationEcritureBase, ContexteControle.Modification, appelant, fournisseur));
            if (result.IsSuccess)
            {
                if (appelant != ModuleAppelant.Temporaire)
                {
                    result.Merge(ControlerModificationSuppressionEcriValidee(representationEcriture, ContexteControle.Modification, appelant, fournisseur));
                }
            }
            return result;
        }

        /// <summary>
        /// Exercise-closed check on the stored entry, then on the edited one (whose exercise may
        /// differ) if the first passes.
        /// </summary>
        static BusinessResult ControlerModificationEcriExoClos(IRepresentationEcriture representationEcritureBase, IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult();
            result.Merge(ControlerModificationSuppressionEcriExoClos(representationEcritureBase, ContexteControle.Modification, fournisseur));
            if (result.IsSuccess)
            {
                result.Merge(ControlerModificationSuppressionEcriExoClos(representationEcriture, ContexteControle.Modification, fournisseur));
            }
            return result;
        }

        /// <summary>
        /// Journal date check on both versions, the edited one only if the stored one passes.
        /// </summary>
        static BusinessResult ControlerModificationEcriDateJournal(IRepresentationEcriture representationEcritureBase, IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult();
            result.Merge(ControlerModificationSuppressionEcriDateJournal(representationEcritureBase, ContexteControle.Modification, fournisseur));
            if (result.IsSuccess)
            {
                result.Merge(ControlerModificationSuppressionEcriDateJournal(representationEcriture, ContexteControle.Modification, fournisseur));
            }
            return result;
        }

        /// <summary>
        /// Modifiability check on both versions, stored version first.
        /// </summary>
        static BusinessResult ControlerModificationEcritureModifiable(IRepresentationEcriture representationEcritureBase, IRepresentationEcriture representationEcriture)
        {
            var result = new BusinessResult();
            result.Merge(ControlerModificationSuppressionEcriModifiable(representationEcritureBase, ContexteControle.Modification));
            if (result.IsSuccess)
            {
                result.Merge(ControlerModificationSuppressionEcriModifiable(representationEcriture, ContexteControle.Modification));
            }
            return result;
        }

        /// <summary>
        /// Advanced check on both versions; estControleJnlANObligatoire is passed unchanged to both
        /// calls.
        /// </summary>
        static BusinessResult ControlerModificationEcritureAvance(IRepresentationEcriture representationEcritureBase, IRepresentationEcriture representationEcriture, ModuleAppelant appelant,
            IFournisseurDonneesEcriture fournisseur, bool estControleJnlANObligatoire)
        {
            var result = new BusinessResult();
            result.Merge(ControlerModificationEcriAvance(representationEcritureBase, appelant, fournisseur, estControleJnlANObligatoire));
            if (result.IsSuccess)
            {
                result.Merge(ControlerModificationEcriAvance(representationEcriture, appelant, fournisseur, estControleJnlANObligatoire));
            }
            return result;
        }

        /// <summary>
        /// Header-level modification check. When both entries are present, the caller requires the
        /// header check and accounting header fields changed, every movement of the stored entry
        /// and then of the edited entry is checked.
        /// </summary>
        static BusinessResult ControlerModificationEnteteEcriture(Ecriture ecritureEnBase, Ecriture ecriture
            , IRepresentationEcriture representationEcritureBase, IRepresentationEcriture representationEcriture
            , IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
        {
            var result = new BusinessResult();
            //Contrôle des mouvements s'il y a eu modif de l'en-tête des écritures
            if (ecritureEnBase != null && ecriture != null)
            {
                if (EstControleEnteteObligatoire(appelant) && EstModifComptableEnteteEcriture(ecriture, ecritureEnBase))
                {
                    result.Merge(ControlerModificationListeMvtRepresentation(representationEcritureBase, appelant, fournisseur));
                    if (result.IsSuccess)
                    {
                        // The edited entry's movements are checked only if all stored movements
                        // passed.
                        result.Merge(ControlerModificationListeMvtRepresentation(representationEcriture, appelant, fournisseur));
                    }

                }
            }
            return result;
        }

        /// <summary>
        /// Runs the modification check on each movement in turn and returns only the first failing
        /// result, leaving the rest unchecked.
        /// </summary>
        static BusinessResult ControlerModificationListeMvtRepresentation(IRepresentationEcriture representationEcriture,
            ModuleAppelant appelant, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult();
            foreach (IRepresentationMouvement representationMvt in representationEcriture.DonnerListeMouvement())
            {
                BusinessResult resTmp = ControlerModificationSuppressionMvt(representationMvt, representationEcriture, null,
                    ContexteControle.Modification, appelant, fournisseur);
                if (!resTmp.IsSuccess)
                {
                    result.Merge(resTmp);
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Temporaire and ConsultationCommunication skip every movement check. For other callers
        /// the four checks all run, and their errors are merged without stopping between them.
        /// </summary>
        static BusinessResult ControlerModificationMvt(IRepresentationMouvement representationMvtBase,
            IRepresentationMouvement representationMvt,
            IRepresentationEcriture representationEcritureBase, IRepresentationEcriture representationEcriture,
            IFournisseurDonneesEcriture fournisseur, ModuleAppelant appelant)
        {
            var result = new BusinessResult();
            switch (appelant)
            {
                case ModuleAppelant.Temporaire:
                case ModuleAppelant.ConsultationCommunication:
                    break;
                default:
                    result.Merge(ControlerModificationMvtVerrouille(representationMvtBase, representationMvt));
                    result.Merge(ControlerMvtSupervisa(representationMvtBase, representationMvt, representationEcritureBase,
                        representationEcriture, fournisseur));
                    result.Merge(ControlerModificationSuppressionMvtEcheanceRglt(representationMvt, representationMvtBase,
                        ContexteControle.Modification, appelant));
                    // This check works on the entries rather than the movement, so it repeats for
                    // each modified movement that reaches this point.
                    result.Merge(ControlerModificationDateRevisionCollaboratif(representationEcritureBase, representationEcriture,
                        fournisseur, appelant));
                    break;

            }
          
            return result;
        }

        /// <summary>
        /// Lock check on the stored movement, then on the edited one if the stored one passes.
        /// </summary>
        static BusinessResult ControlerModificationMvtVerrouille(IRepresentationMouvement representationMvtBase, IRepresentationMouvement representationMvt)
        {
            var result = new BusinessResult();
            result.Merge(ControlerModificationSuppressionMvtVerrou(representationMvtBase, ContexteControle.Modification));
            if (result.IsSuccess)
            {
                result.Merge(ControlerModificationSuppressionMvtVerrou(representationMvt, ContexteControle.Modification));
            }
            return result;
        }
        /// <summary>
        /// Supervisor-visa check, stored movement with its entry first, then the edited movement
        /// with the edited entry.
        /// </summary>
        static BusinessResult ControlerMvtSupervisa(IRepresentationMouvement representationMvtBase, IRepresentationMouvement representationMvt, IRepresentationEcriture representationEcritureBase,
            IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult();
            result.Merge(ControlerModificationSuppressionMvtSuperVisa(representationMvtBase, representationEcritureBase, ContexteControle.Modification, fournisseur));
            if (result.IsSuccess)
            {
                result.Merge(ControlerModificationSuppressionMvtSuperVisa(representationMvt, representationEcriture, ContexteControle.Modification, fournisseur));
            }
            return result;
        }

        /// <summary>
        /// Collaborative revision date check on the stored entry, then on the edited entry if the
        /// first passes.
        /// </summary>
        static BusinessResult ControlerModificationDateRevisionCollaboratif(IRepresentationEcriture representationEcritureBase, IRepresentationEcriture representationEcriture,
            IFournisseurDonneesEcriture fournisseurDonnees, ModuleAppelant appelant)
        {
            var result = new BusinessResult();

            result.Merge(ControlerModificationDateRevisionCollaboratif(representationEcritureBase, fournisseurDonnees, ContexteControle.Modification, appelant));
            if (result.IsSuccess)
            {
                result.Merge(ControlerModificationDateRevisionCollaboratif(representationEcriture, fournisseurDonnees, ContexteControle.Modification, appelant));
            }
            return result;
        }

        /// <summary>
        /// Decides whether the AN journal control must run. The answer is true unless an entry that
        /// originates as an AN entry is moved from a non-AN journal to an AN journal. If either
        /// journal lookup fails or returns nothing, the value stays true and any lookup error
        /// travels with the result.
        /// </summary>
        static BusinessResult<bool> EstControleJnlANObligatoire(Ecriture ecriture, Ecriture ecritureEnBase, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult<bool>();
            result.Value = true;
            // The new journal is read from the edited entry's exercise and journal ids.
            BusinessResult<Journal> journalNouveauResult = fournisseur.DonnerJournal(ecriture.DossierId, ecriture.EcritureInfosBase.ExerciceId, ecriture.EcritureInfosBase.JournalId);
            result.Merge(journalNouveauResult);
            if (result.IsSuccess && journalNouveauResult.Value != null)
            {
                //On vérifie dans ce cas si c'était un journal d'a nouveau : on se base sur le journal de la représentation de l'écriture
                //car l'élément EnBase n'est pas tjrs chargé complet (ex: ReconductionSoldes)
                BusinessResult<Journal> journalOldResult = fournisseur.DonnerJournal(ecritureEnBase.DossierId, ecritureEnBase.EcritureInfosBase.ExerciceId, ecritureEnBase.EcritureInfosBase.JournalId);
                result.Merge(journalOldResult);
                if (result.IsSuccess && journalOldResult.Value != null)
                {
                    if (
                        (
                            //On vérifie si c'est bien une écriture d'an nouveau dans son orginie
                            (ecriture.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.EcritureANouveau)
                            //Si l'ancien journal n'était pas le journal d'an nouveau
                            && (journalOldResult.Value.TypeJournal != TypeJournal.AN)
                            //Si le nouveau journal sélectionné est bien le journal d'an nouveau
                            && (journalNouveauResult.Value.TypeJournal == TypeJournal.AN)
                        )
                    )
                    {
                        // Example: ProvenanceEcriture is EcritureANouveau, the old journal is of
                        // another type and the new one is AN, so the control is not required.
                        result.Value = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Rejects the operation when the entry's exercise is in any state other than Ouvert. The
        /// message depends on the context: deletion (SuppressionMouvement) or modification. When
        /// the entry or its base info is null, nothing is checked.
        /// </summary>
        protected static BusinessResult ControlerModificationSuppressionEcriExoClos(IRepresentationEcriture representationEcritureUI, ContexteControle contexte, IFournisseurDonneesEcriture fournisseur)
        {
            var result = new BusinessResult();

            var ecritureUI = representationEcritureUI.DonnerEcriture();
            var ecritureInfosBaseUI = representationEcritureUI.DonnerEcritureInfosBase();

            if (ecritureUI != null && ecritureInfosBaseUI != null)
            {
                var exoResult = fournisseur.DonnerExercice(ecritureUI.DossierId, ecritureInfosBaseUI.ExerciceId);
                result.Merge(exoResult);

                // A failed exercise lookup or a missing exercise adds no error of its own here;
                // only the merged lookup result reports it.
                if (exoResult != null && exoResult.IsSuccess && exoResult.Value != null && exoResult.Value.EtatExerciceId != EtatExercice.Ouvert)
                {
                    if (contexte == ContexteControle.SuppressionMouvement)
                    {
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.SuppressEcriInterditeExoClos");
                    }
                    else
                        result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdExoClos");

                }
            }

            return result;
        }

        #endregion
    }
}
