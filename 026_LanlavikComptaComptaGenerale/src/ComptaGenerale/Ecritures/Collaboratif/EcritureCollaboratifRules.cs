/*
 * Decides whether an accounting entry may still be modified during collaborative revision.
 * EstEcritureModifiable wraps the entry in a RepresentationEcriture and runs a fixed chain of
 * checks: entry flags and provenance, then fiscal year and period, then piece date against the
 * revision date and the journal, then each movement's lock, visa and settlement state, and finally
 * pointed or stock-ventilated movements through the data provider. Each check runs only if the
 * previous one passed. Every BusinessResult returned is merged into the outgoing result, so
 * provider messages reach the caller even when the answer is false. The answer becomes true only
 * when the whole chain passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Collaboratif
{
    /// <summary>
    /// Droit de modif Collaboratif.
    /// </summary>
    public static class EcritureCollaboratifRules
    {
        /// <summary>
        /// Value starts at false, so an early exit leaves the entry not modifiable; this includes a
        /// null complementary info and a failed provider call. dateRevisionCollaboratif may be
        /// null, and then the piece date is not compared with it.
        /// </summary>
        public static BusinessResult<bool> EstEcritureModifiable(Ecriture ecriture,
                                                        Guid exerciceTravailId,
                                                        DateTime? dateRevisionCollaboratif,
                                                        IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> estModifiableLib = new BusinessResult<bool>();
            estModifiableLib.Value = false;
            // The private checks below all read the entry, its base info, its complementary info
            // and its movements from this representation rather than from ecriture directly.
            RepresentationEcriture representationEcriture = new RepresentationEcriture();
            representationEcriture.InitialiserRepresentationEcriture(ecriture);

            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
            IEcritureInfosComplementaire ecritureInfosComplementaire
                            = representationEcriture.DonnerEcritureInfosComplementaire();

            if (ecritureInfosComplementaire != null && ecritureInfosComplementaire.EstModifiable)
            {
                // These entry-level gates need no provider call. The entry must have no validation
                // date, must not be included in a VAT declaration, and must have one of the four
                // accepted provenances.
                if (!ecritureInfosComplementaire.DateValidation.HasValue
                    && !ecritureInfosComplementaire.EstDansDeclTVA
                    && ControlerProvenanceEcriture(ecritureInfosBase))
                {
                    BusinessResult<bool> estPeriodeExerciceOuvert
                        = ControlerExercicePeriode(representationEcriture,
                                                    exerciceTravailId,
                                                    fournisseur);
                    estModifiableLib.Merge(estPeriodeExerciceOuvert);

                    if (estPeriodeExerciceOuvert.IsSuccess && estPeriodeExerciceOuvert.Value)
                    {
                        BusinessResult<bool> estDatePieceOuDateCompAutorisee
                                        = ControlerDatePieceEtJournal(representationEcriture,
                                                                            dateRevisionCollaboratif,
                                                                            fournisseur);
                        estModifiableLib.Merge(estDatePieceOuDateCompAutorisee);

                        if (estDatePieceOuDateCompAutorisee.IsSuccess && estDatePieceOuDateCompAutorisee.Value)
                        {
                            BusinessResult<bool> mvtNonRegleNiViseNonNonVerouille
                                            =  ControlerMvtNonVerrouilleNonViseNonRegle(representationEcriture,
                                                                                            fournisseur);
                            estModifiableLib.Merge(mvtNonRegleNiViseNonNonVerouille);

                            // The movement helper sets Value to true as soon as one movement fails
                            // its checks. The chain therefore continues only when Value is false,
                            // which is also the case for an entry with no movements.
                            if (!mvtNonRegleNiViseNonNonVerouille.Value)
                            {
                                BusinessResult<bool> ecrSansMvtPointeNiVentileStock
                                     = EstEcritureSansMvtPointeNiVentileStock(representationEcriture, fournisseur);
                                estModifiableLib.Merge(ecrSansMvtPointeNiVentileStock);

                                if (ecrSansMvtPointeNiVentileStock.IsSuccess && ecrSansMvtPointeNiVentileStock.Value)
                                {
                                    estModifiableLib.Value = true;
                                }
                            }
                        }
                    }
                }
            }
            return estModifiableLib;
        }

        /// <summary>
        /// Scans the movements in order and stops at the first one whose check fails or reports
        /// false, setting Value to true. Messages from movements after that one are never merged.
        /// When no movement fails, or there are no movements at all, Value stays false.
        /// </summary>
        private static BusinessResult<bool> ControlerMvtNonVerrouilleNonViseNonRegle(IRepresentationEcriture representationEcriture,
                                                                                        IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> mvtNonVerouilleNonViseNonRegle = new BusinessResult<bool>();
            mvtNonVerouilleNonViseNonRegle.Value = false;

            foreach (IRepresentationMouvement representationMvt in representationEcriture.DonnerListeMouvement())
            {
                BusinessResult<bool> mvtEstNonVerouilleNonViseNonRegle
                    = ControlerMvtNonVerrouilleNonViseNonRegle(representationMvt, representationEcriture, fournisseur);
                mvtNonVerouilleNonViseNonRegle.Merge(mvtEstNonVerouilleNonViseNonRegle);

                if (!(mvtEstNonVerouilleNonViseNonRegle.IsSuccess && mvtEstNonVerouilleNonViseNonRegle.Value))
                {
                    mvtNonVerouilleNonViseNonRegle.Value = true;
                    break;
                }
            }

            return mvtNonVerouilleNonViseNonRegle;
        }

        /// <summary>
        /// Asks the provider, by dossier id and entry id, whether the entry holds a pointed or
        /// stock-ventilated movement. Value is true only when that call succeeds and answers false.
        /// A null entry in the representation leaves Value false without calling the provider.
        /// </summary>
        private static BusinessResult<bool> EstEcritureSansMvtPointeNiVentileStock(IRepresentationEcriture representationEcriture, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> estSansMvtPointeNiVentileStock = new BusinessResult<bool>();
            estSansMvtPointeNiVentileStock.Value = false;

            IEcriture ecriture = representationEcriture.DonnerEcriture();
            if (ecriture != null)
            {
                BusinessResult<bool> ecrContientMvtPointeOuVentileStock
                                          = fournisseur.EcritureContientMvtPointeOuVentileStock(ecriture.DossierId, ecriture.Id);
                estSansMvtPointeNiVentileStock.Merge(ecrContientMvtPointeOuVentileStock);

                if (ecrContientMvtPointeOuVentileStock.IsSuccess && !ecrContientMvtPointeOuVentileStock.Value)
                {
                        estSansMvtPointeNiVentileStock.Value = true;
                }
            }

            return estSansMvtPointeNiVentileStock;
        }

        /// <summary>
        /// A movement passes when its complementary info exists and it is not locked.
        /// EcritureRules.ControlerVisaMvt, called with ModuleAppelant.RevisionsCollaboratif, must
        /// then succeed and report it as not visaed on the period. Finally, none of its due dates
        /// may be tied to a supplier settlement. The visa lookup is skipped for a locked movement,
        /// so only unlocked movements can add visa messages.
        /// </summary>
        private static BusinessResult<bool> ControlerMvtNonVerrouilleNonViseNonRegle(IRepresentationMouvement representationMvt,
                                                                                        IRepresentationEcriture representationEcriture,
                                                                                        IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> mvtEstNonVerouilleNonViseNonRegle = new BusinessResult<bool>();
            mvtEstNonVerouilleNonViseNonRegle.Value = false;

            if (ControlerMvtNonVerrouille(representationMvt))
            {
                BusinessResult<(bool estViseSurPeriode, TypeVisa? typeVisa)>estViseSurPeriode
                    = EcritureRules.ControlerVisaMvt(representationMvt,
                                                        representationEcriture,
                                                        fournisseur,
                                                        ModuleAppelant.RevisionsCollaboratif);
                mvtEstNonVerouilleNonViseNonRegle.Merge(estViseSurPeriode);

                if (estViseSurPeriode.IsSuccess && !estViseSurPeriode.Value.estViseSurPeriode
                    && ControlerMvtSansEcheanceReglement(representationMvt))
                {
                    mvtEstNonVerouilleNonViseNonRegle.Value = true;
                }
            }

            return mvtEstNonVerouilleNonViseNonRegle;
        }

        /// <summary>
        /// A movement without complementary info counts as locked, so it fails.
        /// </summary>
        private static bool ControlerMvtNonVerrouille(IRepresentationMouvement representationMouvement)
        {
            IMvtInfosComplementaire mvtInfosComplementaire = representationMouvement.DonnerMvtInfosComplementaire();
            return mvtInfosComplementaire != null && !mvtInfosComplementaire.EstVerrouille;
        }

        /// <summary>
        /// A null or empty due-date list passes. Otherwise, any due date whose NumeroReglement
        /// EcheanceRules links to a supplier settlement makes the movement fail.
        /// </summary>
        private static bool ControlerMvtSansEcheanceReglement(IRepresentationMouvement representationMvt)
        {
            IEnumerable<IEcheanceMouvement> echeances = representationMvt.DonnerListeEcheance();
            if (!EnumerableHelper.IsNullOrEmpty(echeances))
            {
                return !echeances.Any(ech => EcheanceRules.EstEcheanceLieeRgltFournisseur(ech.NumeroReglement));
            }

            return true;
        }

        /// <summary>
        /// Value becomes true only when all of these hold: the piece date passes the revision-date
        /// test, the journal is found, the piece date is after the journal closing date, and the
        /// journal is not monthly. Its entry class must also be Normale or AN, and its type must
        /// allow modification. If DateHelper.IsGreaterThan does not place the piece date after a
        /// given revision date, the check fails before the journal is even fetched.
        /// </summary>
        private static BusinessResult<bool> ControlerDatePieceEtJournal(IRepresentationEcriture representationEcriture,
                                                                            DateTime? dateRevisionCol,
                                                                            IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> estDatePieceOuDateCompAutorisee = new BusinessResult<bool>();
            estDatePieceOuDateCompAutorisee.Value = false;

            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

            if (ecriture != null && ecritureInfosBase != null)
            {
                // Without a revision date, this test is skipped and only the journal rules decide.
                if ((dateRevisionCol.HasValue && DateHelper.IsGreaterThan(ecritureInfosBase.DatePiece, dateRevisionCol.Value))
                    || !dateRevisionCol.HasValue)
                {
                    BusinessResult<ComptaGenerale.ParametresGeneraux.Journaux.Journal> journal
                                = fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
                    estDatePieceOuDateCompAutorisee.Merge(journal);

                    if (journal != null
                        && journal.IsSuccess
                        && journal.Value != null
                        && DateHelper.IsGreaterThan(ecritureInfosBase.DatePiece, journal.Value.DateCloture)
                        && !journal.Value.EstMensuel)
                    {
                        // Only the Normale and AN entry classes qualify; any other class leaves
                        // Value false.
                        if (journal.Value.ClasseEcriture == ClasseEcriture.Normale
                            || journal.Value.ClasseEcriture == ClasseEcriture.AN)
                        {

                            if (EstModificationAutorisee(journal.Value.TypeJournal))
                            {
                                estDatePieceOuDateCompAutorisee.Value = true;
                            }
                        }
                    }
                }
            }

            return estDatePieceOuDateCompAutorisee;
        }

        /// <summary>
        /// Modification is allowed only for the Banque, OD, Caisse, Tresorerie, Stock,
        /// AchatImmobilisation and Paye journal types; every other type returns false.
        /// </summary>
        private static bool EstModificationAutorisee(TypeJournal typeJnl)
        {
            return typeJnl == TypeJournal.Banque || typeJnl == TypeJournal.OD ||
                   typeJnl == TypeJournal.Caisse || typeJnl == TypeJournal.Tresorerie || typeJnl == TypeJournal.Stock ||
                   typeJnl == TypeJournal.AchatImmobilisation || typeJnl == TypeJournal.Paye || typeJnl == TypeJournal.Tresorerie;
        }

        /// <summary>
        /// A null base info fails. Otherwise the entry must come from SaisieAssistee, Controleur,
        /// ImportRIB or SaisiRelevBancTampon.
        /// </summary>
        private static bool ControlerProvenanceEcriture(IEcritureInfosBase ecritureInfosBase)
        {
            return ecritureInfosBase != null && (ecritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.SaisieAssistee
                    || ecritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.Controleur
                    || ecritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.ImportRIB
                    || ecritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.SaisiRelevBancTampon);
        }

        /// <summary>
        /// The entry's fiscal year must be open and must be the working year. Its period must not
        /// be a situation, and its visa must be absent, NonVise or NonApplicable.
        /// </summary>
        private static BusinessResult<bool> ControlerExercicePeriode(IRepresentationEcriture representationEcriture,
                                                                        Guid exerciceTravailId,
                                                                        IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<bool> estExerciceOuvertEtPeriodeNonViseeOpenedAOuNonExistante = new BusinessResult<bool>();
            estExerciceOuvertEtPeriodeNonViseeOpenedAOuNonExistante.Value = false;

            IEcriture ecriture = representationEcriture.DonnerEcriture();
            IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();

            if (ecriture != null && ecritureInfosBase != null)
            {
                BusinessResult<Periodes.Exercices.Exercice> exeMaitre
                            = fournisseur.DonnerExercice(ecriture.DossierId, ecritureInfosBase.ExerciceId);
                estExerciceOuvertEtPeriodeNonViseeOpenedAOuNonExistante.Merge(exeMaitre);

                // Both conditions are required together. An open year that is not the working year
                // fails, and so does the working year once its state is no longer Ouvert.
                if (exeMaitre != null && exeMaitre.IsSuccess 
                    && exeMaitre.Value != null
                    && exeMaitre.Value.EtatExerciceId == Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice.Ouvert
                    && GuidHelper.IsEqual(ecritureInfosBase.ExerciceId, exerciceTravailId))
                {
                    // Recuperer la periode maitre
                    BusinessResult<Periodes.Periode> periodeExeMaitre = fournisseur.DonnerPeriodeExercice(ecriture.DossierId,
                                                                                                    ecritureInfosBase.ExerciceId);
                    // The period is requested with only the dossier and the fiscal year, so its
                    // state cannot depend on the entry's piece date. A failed lookup still has its
                    // messages merged before Value is left false.
                    estExerciceOuvertEtPeriodeNonViseeOpenedAOuNonExistante.Merge(periodeExeMaitre);

                    if (periodeExeMaitre.IsSuccess && periodeExeMaitre.Value != null
                        && !periodeExeMaitre.Value.EstSituation)
                    {
                        if (periodeExeMaitre.Value.PerioVisa == null
                            || (periodeExeMaitre.Value.PerioVisa != null
                            && (periodeExeMaitre.Value.PerioVisa.EtatVisaId == EtatVisa.NonVise
                            || periodeExeMaitre.Value.PerioVisa.EtatVisaId == EtatVisa.NonApplicable)))
                        {
                            estExerciceOuvertEtPeriodeNonViseeOpenedAOuNonExistante.Value = true;
                        }
                    }
                }
            }

            return estExerciceOuvertEtPeriodeNonViseeOpenedAOuNonExistante;
        }
    }
}
