/*
 * Builds and checks the balance-entry model (SaisieBalanceUI) and turns its lines into accounting
 * objects. There are two modes: a classic entry, which becomes one Ecriture with Mouvement items,
 * and a situation entry, which becomes Balance records. Lines are appended to a caller-held list,
 * either from the chart of accounts or from tab-separated clipboard text. Checks cover the piece
 * date, the journal, the required fields and debit/credit equality. Every method returns a
 * BusinessResult that merges the results of each provider call, so errors accumulate, and most
 * methods stop at the first failure. The class has no fields, so nothing is shared between calls
 * except the objects the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules
{
    /// <summary>
    /// Implémente les règles liées à l'objet métier SaisieBalanceUI.
    /// </summary>
    public static class SaisieBalanceUIRules
    {
        #region public methods

        #region méthodes chargement de données

        /// <summary>
        /// Initialiser saisie balance classique.
        /// </summary>
        /// <param name="dossierId">Dossier identifier.</param>
        /// <param name="exerciceId">Exercice identifier.</param>
        /// <param name="periodeProvider">Period provider.</param>
        /// <returns>Returns BusinessResult&lt;SaisieBalanceUI&gt;.</returns>
        public static BusinessResult<SaisieBalanceUI> InitialiserSaisieBalanceClassique(Guid dossierId, Guid exerciceId, PeriodeDataProvider periodeProvider)
        {
            // The classic model starts editable, with empty label, piece and comment, no situation
            // info, quantity entry off and an empty line list. PeriodeId stays unassigned until
            // the period lookup below succeeds.
            BusinessResult<SaisieBalanceUI> result = new BusinessResult<SaisieBalanceUI>
            {
                Value = new SaisieBalanceUI
                {
                    Commentaire = String.Empty,
                    DossierId = dossierId,
                    ExerciceId = exerciceId,
                    EstLectureSeule = false,
                    InfosClassique = new SaisieBalanceClassiqueUI { Libelle = String.Empty, Piece = String.Empty },
                    InfoSituation = null,
                    SaisieQuantites = false,
                    Ligne = new List<LigneBalanceUI>()
                }
            };

            // The period lookup's errors are merged into the result, but the model is returned
            // either way.
            BusinessResult<Periode> periodeResult = periodeProvider.ChargerPeriodeExerciceHorsSituation(dossierId, exerciceId);
            result.Merge(periodeResult);

            // If the lookup fails or finds nothing, PeriodeId keeps its default value and the
            // caller must rely on the merged errors.
            if (periodeResult.IsSuccess && periodeResult.Value != null)
            {
                result.Value.PeriodeId = periodeResult.Value.Id;
            }

            // Value is never null here, even when errors were merged.
            return result;
        }

        /// <summary>
        /// Importer plan comptable dans saisie.
        /// </summary>
        /// <param name="listeLigneBalanceUI">Liste ligne balance UI.</param>
        /// <param name="dossierId">Dossier identifier.</param>
        /// <param name="exerciceId">Exercice identifier.</param>
        /// <param name="compteProvider">Compte provider.</param>
        /// <returns>Returns BusinessResult.</returns>
        public static BusinessResult ImporterPlanComptableDansSaisie(List<LigneBalanceUI> listeLigneBalanceUI, Guid dossierId, Guid exerciceId, CompteDataProvider compteProvider)
        {
            // A null list is treated as a programming error and throws, rather than being reported
            // as a business error.
            if (listeLigneBalanceUI == null)
            {
                throw new ArgumentException("listeLigneBalanceUI is null");
            }

            // Loads every account of the dossier for the given exercise.
            BusinessResult<IEnumerable<Compte>> resultCompte = compteProvider.ChargerListeCompte(dossierId, exerciceId);

            // On failure or an empty chart, nothing is appended, and the provider result is
            // returned as-is so its errors reach the caller.
            if (resultCompte.IsSuccess && resultCompte.Value != null && resultCompte.Value.HasElement())
            {
                // Accounts are ordered by their number string, with ties broken by Compte's
                // default comparer. For example, "401000" comes before "411000".
                foreach (Compte compte in resultCompte.Value.OrderBy(compte => compte.CompteInfosBase.Compte).ThenBy(compte => compte))
                {
                    // Each account becomes a line with all amounts and quantities at zero. Lines
                    // are appended to whatever the list already holds, so importing twice yields
                    // each account twice.
                    listeLigneBalanceUI.Add(new LigneBalanceUI
                    {
                        CompteId = compte.Id,
                        CumulCredit = 0,
                        CumulDebit = 0,
                        LibelleCompte = compte.CompteInfosExercice.Libelle,
                        NumeroCompte = compte.CompteInfosBase.Compte,
                        Quantite1 = 0,
                        Quantite2 = 0
                    });
                }
            }

            // The account-loading result is returned as the non-generic BusinessResult.
            return resultCompte;
        }

        /// <summary>
        /// Importer presse papier dans saisie balance.
        /// </summary>
        /// <param name="listeLigneBalanceUI">Liste ligne balance UI.</param>
        /// <param name="pressePapier">Presse papier.</param>
        /// <param name="tailleNumeroCompte">Taille numero compte.</param>
        /// <returns>Returns BusinessResult.</returns>
        public static BusinessResult ImporterPressePapierDansSaisieBalance(List<LigneBalanceUI> listeLigneBalanceUI, string pressePapier, int tailleNumeroCompte)
        {
            // Same null rule as the chart import.
            if (listeLigneBalanceUI == null)
            {
                throw new ArgumentException("listeLigneBalanceUI is null");
            }

            var result = new BusinessResult();

            // StringReader throws ArgumentNullException if pressePapier is null.
            using (var stringReader = new StringReader(pressePapier))
            {
                string line;
                // The pasted-text line counter is 1-based and is incremented for every line, blank
                // ones included, so error messages point at the right line of the pasted text.
                int numeroLigne = 1;
                // The loop runs once more after the last real line: ReadLine then returns null,
                // TexteVersLigneBalanceUI returns no value for it, and the while condition ends
                // the loop. For example, "401\tX\t10" runs two iterations and adds one line.
                do
                {
                    line = stringReader.ReadLine();
                    var resultLigneBalanceUI = TexteVersLigneBalanceUI(line, numeroLigne++, tailleNumeroCompte);

                    result.Merge(resultLigneBalanceUI);
                    // The first unparsable line stops the import. Lines already appended before it
                    // stay in the list.
                    if (!result.IsSuccess)
                    {
                        return result;
                    }

                    // A null Value means the line was skipped without error. This happens for a
                    // blank line, or one whose first column does not start with three digits, such
                    // as a header row.
                    if (resultLigneBalanceUI.Value != null)
                    {
                        // The label is checked against the account number before the line is
                        // accepted. A rejected label also ends the import.
                        result.Merge(CompteRules.VerifierLibelleCompte(resultLigneBalanceUI.Value.LibelleCompte, resultLigneBalanceUI.Value.NumeroCompte));
                        if (!result.IsSuccess)
                        {
                            return result;
                        }

                        listeLigneBalanceUI.Add(resultLigneBalanceUI.Value);
                    }
                }
                while (line != null);
            }

            // Reached only when every line parsed and every label passed.
            return result;
        }

        #endregion

        #region méthodes de vérification

        /// <summary>
        /// Verifier date piece.
        /// </summary>
        /// <param name="datePiece">Date piece.</param>
        /// <param name="datePrec">Date prec.</param>
        /// <param name="journalId">Journal identifier.</param>
        /// <param name="listeLigneBalance">Liste ligne balance.</param>
        /// <param name="exerciceProvider">Exercice provider.</param>
        /// <param name="journalProvider">Journal provider.</param>
        /// <param name="dossierId">Dossier identifier.</param>
        /// <returns>Returns BusinessResult&lt;bool&gt;.</returns>
        public static BusinessResult<bool> VerifierDatePiece(DateTime datePiece, DateTime? datePrec, Guid? journalId, List<LigneBalanceUI> listeLigneBalance, ExerciceDataProvider exerciceProvider, JournalDataProvider journalProvider, Guid dossierId)
        {
            // Value starts false, so any path that stops early reports the date as invalid.
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;
            // Element 0 is used as the lower bound and element 1 as the upper bound. With fewer
            // than two elements, every check is skipped and Value stays false.
            BusinessResult<DateTime[]> dateFinDebutResult = exerciceProvider.ObtenirDatesDebutFinExosOuverts(dossierId);
            result.Merge(dateFinDebutResult);

            if (dateFinDebutResult.IsSuccess && dateFinDebutResult.Value != null && dateFinDebutResult.Value.Length > 1)
            {
                // Both bounds are inclusive, so a piece date equal to either bound is accepted.
                result.Value = (datePiece >= dateFinDebutResult.Value[0] && datePiece <= dateFinDebutResult.Value[1]);

                // Only the dossier is set and every state criterion is left null. The same filter
                // is reused below for the previous date.
                FiltreExercice filtreExercice = new FiltreExercice
                {
                    DossierId = dossierId,
                    EtatExercice = null,
                    EtatExerciceContrat = null,
                    EtatExerciceEmprunt = null,
                    EtatExerciceImmo = null,
                    EtatExerciceStock = null,
                    ExerciceIdParDefaut = null
                };

                // The exercise containing the piece date is reused both for the journal lookup and
                // for comparison with the previous piece date.
                BusinessResult<Exercice> exerciceResult = exerciceProvider.ChargerExerciceParDate(filtreExercice, datePiece);
                result.Merge(exerciceResult);

                // If this lookup fails, Value keeps the range result and only the merged errors
                // are reported.
                if (exerciceResult.IsSuccess)
                {
                    // An out-of-range date adds its own error, and the journal is not checked.
                    if (!result.Value)
                    {
                        result.AddError(BusinessErrorKindsCompta.Balance.DatePieceHorsExerciceOuvert, BusinessErrorResCompta.Balance.DatePieceHorsExerciceOuvert);
                    }
                    else
                    {
                        // The journal is checked only when an id is given and is not Guid.Empty.
                        // Otherwise Value stays true from the range test.
                        if (journalId.HasValue && journalId != Guid.Empty)
                        {
                            // The journal is searched within the exercise found for the piece
                            // date.
                            BusinessResult<Journal> journalResult = journalProvider.ChargerJournal(dossierId, exerciceResult.Value.Id, journalId.Value);
                            result.Merge(journalResult);

                            // Le journal doit exister dans l'exercice de la date de pièce, comme dans VerifierJournal.
                            if (!journalResult.IsSuccess || journalResult.Value == null)
                            {
                                result.Value = false;
                                result.AddError(BusinessErrorKindsCompta.Balance.JournalInexistant, BusinessErrorResCompta.Balance.JournalInexistant);
                            }
                            else
                            {
                                // Value becomes true when the journal's DateCloture IsLessThan the
                                // piece date under DateOnly comparison. A piece date on the
                                // closing day itself therefore fails and gets the posting error.
                                result.Value = (journalResult.Value.DateCloture).IsLessThan(datePiece, DateComparisonType.DateOnly);
                                if (!result.Value)
                                {
                                    result.AddError(BusinessErrorKindsCompta.Balance.DatePostDateDerArrJnl, BusinessErrorResCompta.Balance.DatePostDateDerArrJnl);
                                }
                            }
                        }
                    }

                    // IsSuccess reflects both merged and added errors, so the exercise-consistency
                    // test runs only when nothing so far has failed.
                    if (result.IsSuccess)
                    {
                        // This test is skipped for the first entry, when there is no previous date
                        // or no line yet. listeLigneBalance must not be null.
                        if (datePrec != null && listeLigneBalance.Count > 0)
                        {
                            //On utilise le même exercice pour le verifier que la date de la nouvelle date de pièce est dans le même exercice
                            //que la date de piece précédente de la saisie balance
                            BusinessResult<Exercice> exerciceResultPrec = exerciceProvider.ChargerExerciceParDate(filtreExercice, (DateTime)datePrec);
                            result.Merge(exerciceResultPrec);

                            if (exerciceResultPrec.IsSuccess)
                            {
                                // The previous date must fall in the same exercise as the new
                                // piece date. A previous date matching no exercise also gives
                                // false and the SupprimerLigneChgmtExo error.
                                result.Value = (exerciceResultPrec.Value != null && exerciceResult.Value.Id.Equals(exerciceResultPrec.Value.Id));
                                if (!result.Value)
                                {
                                    result.AddError(BusinessErrorKindsCompta.Balance.SupprimerLigneChgmtExo, BusinessErrorResCompta.Balance.SupprimerLigneChgmtExo);
                                }
                            }
                        }
                    }
                }
            }

            // Callers should read both Value and the error list: Value can be false without an
            // error of this method's own when the open-exercise dates were unavailable.
            return result;
        }

        /// <summary>
        /// Verifier saisie balance classique.
        /// </summary>
        /// <param name="infos">Infos.</param>
        /// <returns>Returns BusinessResult.</returns>
        public static BusinessResult VerifierSaisieBalanceClassique(SaisieBalanceClassiqueUI infos)
        {
            // The two checks are independent, so a missing date and a missing journal are both
            // reported in one pass.
            BusinessResult result = new BusinessResult();

            if (!infos.DatePiece.HasValue)
            {
                result.AddError(BusinessErrorKindsCompta.Balance.DatePieceAbsente, BusinessErrorResCompta.Balance.DatePieceAbsente);
            }

            // JournalId counts as missing when IsNullOrEmpty reports it so.
            if (infos.JournalId.IsNullOrEmpty())
            {
                result.AddError(BusinessErrorKindsCompta.Balance.JournalAbsent, BusinessErrorResCompta.Balance.JournalAbsent);
            }

            return result;
        }

        /// <summary>
        /// Verifier saisie balance.
        /// </summary>
        /// <param name="saisieBalance">Saisie balance.</param>
        /// <returns>Returns BusinessResult.</returns>
        public static BusinessResult VerifierSaisieBalance(SaisieBalanceUI saisieBalance)
        {
            BusinessResult result = new BusinessResult();

            // Null amounts count as zero. For example, debits 100 and null against credits 60 and
            // 40 give 100 = 100, which is balanced.
            decimal cumulDebit = 0;
            decimal cumulCredit = 0;
            foreach (var ligneBalance in saisieBalance.Ligne)
            {
                cumulDebit += ligneBalance.CumulDebit.GetValueOrDefault(decimal.Zero);
                cumulCredit += ligneBalance.CumulCredit.GetValueOrDefault(decimal.Zero);
            }

            // Comparison is exact decimal equality with no tolerance. An empty line list gives 0 =
            // 0 and passes.
            if (!cumulDebit.Equals(cumulCredit))
            {
                result.AddError(BusinessErrorKindsCompta.Balance.BalanceNonEquilibree, BusinessErrorResCompta.Balance.BalanceNonEquilibree);
            }

            return result;
        }

        #endregion

        #region méthodes de mappage Objet Métier

        #region méthodes de mappage écriture

        #region méthodes de chargement de données

        /// <summary>
        /// Initialiser balance situation.
        /// </summary>
        /// <param name="periodeId">Periode identifier.</param>
        /// <param name="periodeProvider">Period provider.</param>
        /// <param name="exerciceProvider">Exercice provider.</param>
        /// <param name="idDossier">Identifier dossier.</param>
        /// <returns>Returns BusinessResult&lt;SaisieBalanceUI&gt;.</returns>
        public static BusinessResult<SaisieBalanceUI> InitialiserBalanceSituation(Guid periodeId, PeriodeDataProvider periodeProvider, ExerciceDataProvider exerciceProvider, Guid idDossier)
        {
            // Unlike the classic initializer, InfosClassique is left unset, and ExerciceId and
            // PeriodeId are filled only by successful lookups below.
            BusinessResult<SaisieBalanceUI> result = new BusinessResult<SaisieBalanceUI>();

            result.Value = new SaisieBalanceUI();
            result.Value.InfoSituation = new SaisieBalanceSituationUI();
            result.Value.Ligne = new List<LigneBalanceUI>();
            result.Value.DossierId = idDossier;
            result.Value.SaisieQuantites = false;

            BusinessResult<Periode> periodeParIdResult = periodeProvider.ChargerPeriodeParId(idDossier, periodeId);
            result.Merge(periodeParIdResult);

            if (periodeParIdResult.IsSuccess && periodeParIdResult.Value != null)
            {
                // Comment, label and end date come from the period.
                result.Value.Commentaire = periodeParIdResult.Value.Commentaire;
                result.Value.InfoSituation.Libelle = periodeParIdResult.Value.Libelle;
                result.Value.InfoSituation.DateFin = periodeParIdResult.Value.DtFin;
                // The situation is read-only in three cases: the period is Close, the period is
                // fed from Ecritures, or the period is a harmonisation.
                result.Value.EstLectureSeule = periodeParIdResult.Value.EtatPeriodeId.Equals(EtatPeriode.Close) || periodeParIdResult.Value.ModeAlimentationSituId.Equals(ModeAlimentationSituation.Ecritures) || periodeParIdResult.Value.EstHarmonisation;
                result.Value.PeriodeId = periodeParIdResult.Value.Id;
                if (periodeParIdResult.Value.ModeAlimentationSituId.Equals(ModeAlimentationSituation.GestionAmortissements))
                {
                    result.Value.InfoSituation.ClasseEcriture = ClasseEcriture.Situation;
                }
                else
                {
                    result.Value.InfoSituation.ClasseEcriture = ClasseEcriture.Situation;
                }

                // The exercise is loaded through the period's ExerciceId, so the situation spans
                // from the exercise start to the period end.
                BusinessResult<Exercice> exerciceResult = exerciceProvider.ChargerExercice(idDossier, periodeParIdResult.Value.ExerciceId);
                result.Merge(exerciceResult);
                if (exerciceResult.IsSuccess && exerciceResult.Value != null)
                {
                    result.Value.InfoSituation.DateDebut = exerciceResult.Value.DtDeb;
                    result.Value.ExerciceId = exerciceResult.Value.Id ;
                }
            }

            // Value is never null, but its fields stay default when a lookup failed.
            return result;
        }

        #endregion

        #region mapping de données

        /// <summary>
        /// Preparer ecriture balance classique.
        /// </summary>
        /// <param name="fournisseurDonneesEcriture">Fournisseur donnees ecriture.</param>
        /// <param name="saisieBalance">Saisie balance.</param>
        /// <param name="tailleNumeroCompte">Taille numero compte.</param>
        /// <returns>Returns BusinessResult&lt;Ecriture&gt;.</returns>
        public static BusinessResult<Ecriture> PreparerEcritureBalanceClassique(IFournisseurDonneesEcriture fournisseurDonneesEcriture, SaisieBalanceUI saisieBalance, short tailleNumeroCompte)
        {
            // Both the classic info and the line list are required. Their absence throws instead
            // of producing a business error.
            if (saisieBalance.InfosClassique == null)
            {
                throw new ArgumentException("InfosClassique is empty");
            }
            if (saisieBalance.Ligne == null)
            {
                throw new ArgumentException("listeLigne is empty");
            }

            // One manager instance serves the header, every movement and the final control, so
            // they all work on the same Ecriture.
            EcritureRulesManager ecritureRulesManager = new EcritureRulesManager();

            // A missing DatePiece falls back to the current date and time. The collaborator code
            // comes from the default UI context, and provenance is Standard.
            BusinessResult<Ecriture> result = ecritureRulesManager.InitialiserEcriture(fournisseurDonneesEcriture, saisieBalance.DossierId, saisieBalance.ExerciceId, saisieBalance.InfosClassique.JournalId, saisieBalance.InfosClassique.DatePiece.GetValueOrDefault(DateTime.Now), UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur, ProvenanceEcriture.Standard, null);

            if (result.IsSuccess && result.Value != null)
            {
                // Label, piece number and comment are copied from the classic entry onto the
                // header.
                result.Value.EcritureInfosBase.Libelle = saisieBalance.InfosClassique.Libelle;
                result.Value.EcritureInfosBase.NoPiece = saisieBalance.InfosClassique.Piece;
                result.Value.EcritureCommentaire = new EcritureCommentaire();
                result.Value.EcritureCommentaire.Commentaire = saisieBalance.Commentaire;

                decimal debit = 0;
                decimal credit = 0;

                foreach (LigneBalanceUI ligneBalance in saisieBalance.Ligne)
                {
                    // Lines whose debit, credit and both quantities are all zero or null are
                    // skipped. A zero line from the chart import therefore produces no movement.
                    if (ligneBalance.CumulCredit.GetValueOrDefault(decimal.Zero) != decimal.Zero || ligneBalance.CumulDebit.GetValueOrDefault(decimal.Zero) != decimal.Zero || ligneBalance.Quantite1.GetValueOrDefault(decimal.Zero) != decimal.Zero || ligneBalance.Quantite2.GetValueOrDefault(decimal.Zero) != decimal.Zero)
                    {
                        // The returned movement list is only tested for null here.
                        BusinessResult<List<Mouvement>> mouvementsResult = PreparerMouvementBalanceClassique(fournisseurDonneesEcriture, ecritureRulesManager, result.Value, ligneBalance);
                        result.Merge(mouvementsResult);
                        if (!result.IsSuccess || mouvementsResult.Value == null)
                        {
                            // On any failure, Value is cleared so the caller never receives a
                            // partly built Ecriture.
                            result.Value = null;
                            return result;
                        }

                        // The label is checked only after the line's movements were prepared.
                        result.Merge(CompteRules.VerifierLibelleCompte(ligneBalance.LibelleCompte, ligneBalance.NumeroCompte));
                        if (!result.IsSuccess)
                        {
                            result.Value = null;
                            return result;
                        }

                        debit = debit + ligneBalance.CumulDebit.GetValueOrDefault(decimal.Zero);
                        credit = credit + ligneBalance.CumulCredit.GetValueOrDefault(decimal.Zero);
                    }
                }

                // The final control runs once all lines are processed, with tailleNumeroCompte,
                // false and ModuleAppelant.Balance. Its errors are merged while Value is kept.
                result.Merge(ecritureRulesManager.ControlerEtMAJEcriture(result.Value, fournisseurDonneesEcriture, tailleNumeroCompte, false, ModuleAppelant.Balance));
            }

            return result;
        }

        /// <summary>
        /// Preparer mouvement balance classique.
        /// </summary>
        /// <param name="fournisseurDonneesEcriture">Fournisseur donnees ecriture.</param>
        /// <param name="ecritureRulesManager">Classe de règles de vérification d'une écriture.</param>
        /// <param name="ecriture">Ecriture.</param>
        /// <param name="ligne">Ligne.</param>
        /// <returns>Returns BusinessResult&lt;List&lt;Mouvement&gt;&gt;.</returns>
        public static BusinessResult<List<Mouvement>> PreparerMouvementBalanceClassique(IFournisseurDonneesEcriture fournisseurDonneesEcriture, EcritureRulesManager ecritureRulesManager, Ecriture ecriture, LigneBalanceUI ligne)
        {
            // The list ends with one movement, or with two when both sides of the line are filled.
            BusinessResult<List<Mouvement>> result = new BusinessResult<List<Mouvement>>();

            result.Value = new List<Mouvement>();

            BusinessResult<Mouvement> mouvementResult;

            //Si le débit et le crédit sont saisis, on prépare 2 mouvements (1 au débit + 1 au crédit) car saisis comme lignes distinctes dans TR_SCRE
            decimal creditForSign = ligne.CumulCredit.GetValueOrDefault(decimal.Zero);
            // Null amounts count as zero for choosing the sides.
            decimal debitForSign = ligne.CumulDebit.GetValueOrDefault(decimal.Zero);
            // When both sides are filled, the larger side is created first and carries the
            // quantities, and the other side gets only the label. For example, debit 500 and
            // credit 200 give a debit movement of 500 with the quantities, then a credit movement
            // of 200.
            if (creditForSign != decimal.Zero && debitForSign != decimal.Zero)
            {
                BusinessResult<Mouvement> mouvementDebit = new BusinessResult<Mouvement>();
                // With equal amounts, the debit side comes first because the test is
                // greater-or-equal.
                if (debitForSign >= creditForSign)
                {
                    mouvementResult = ecritureRulesManager.InitialiserMouvement(ecriture, fournisseurDonneesEcriture, ligne.CompteId, debitForSign, SensMontant.Debit, false);
                    result.Merge(mouvementResult);
                    if (mouvementResult.IsSuccess && mouvementResult.Value != null)
                    {
                        mouvementResult.Value.MvtInfosSaisie.Libelle = ligne.LibelleCompte;
                        mouvementResult.Value.MvtInfosSaisie.Quantite1 = ligne.Quantite1;
                        mouvementResult.Value.MvtInfosSaisie.Quantite2 = ligne.Quantite2;

                        // In this branch mouvementDebit holds the second movement, which is on the
                        // credit side.
                        mouvementDebit = ecritureRulesManager.InitialiserMouvement(ecriture, fournisseurDonneesEcriture, ligne.CompteId, creditForSign, SensMontant.Credit, false);

                        result.Merge(mouvementDebit);
                        if (mouvementDebit.IsSuccess && mouvementDebit.Value != null)
                        {
                            mouvementDebit.Value.MvtInfosSaisie.Libelle = ligne.LibelleCompte;
                        }
                    }
                }
                else
                {
                    mouvementResult = ecritureRulesManager.InitialiserMouvement(ecriture, fournisseurDonneesEcriture, ligne.CompteId, creditForSign, SensMontant.Credit, false);

                    result.Merge(mouvementResult);
                    if (mouvementResult.IsSuccess && mouvementResult.Value != null)
                    {
                        mouvementResult.Value.MvtInfosSaisie.Libelle = ligne.LibelleCompte;
                        mouvementResult.Value.MvtInfosSaisie.Quantite1 = ligne.Quantite1;
                        mouvementResult.Value.MvtInfosSaisie.Quantite2 = ligne.Quantite2;

                        // Here the credit side is larger, so the second movement is the debit.
                        mouvementDebit = ecritureRulesManager.InitialiserMouvement(ecriture, fournisseurDonneesEcriture, ligne.CompteId, debitForSign, SensMontant.Debit, false);
                        result.Merge(mouvementDebit);
                        if (mouvementDebit.IsSuccess && mouvementDebit.Value != null)
                        {
                            mouvementDebit.Value.MvtInfosSaisie.Libelle = ligne.LibelleCompte;
                        }
                    }
                }

                // Both movements are added only when every merged result succeeded, larger side
                // first.
                if (result.IsSuccess)
                {
                    result.Value.Add(mouvementResult.Value);
                    result.Value.Add(mouvementDebit.Value);
                }
            }
            else //Sinon, un seul mouvement sera préparé car une seule ligne a été saisie dans TR_SCRE
            {
                // With only one side filled, that side is used. When both amounts are zero (a line
                // holding only quantities), a debit movement of zero is created to carry the
                // quantities.
                if (creditForSign != decimal.Zero) //Mouvement au crédit
                {
                    mouvementResult = ecritureRulesManager.InitialiserMouvement(ecriture, fournisseurDonneesEcriture, ligne.CompteId, creditForSign, SensMontant.Credit, false);
                }
                else //Mouvement au débit
                {
                    mouvementResult = ecritureRulesManager.InitialiserMouvement(ecriture, fournisseurDonneesEcriture, ligne.CompteId, debitForSign, SensMontant.Debit, false);
                }

                result.Merge(mouvementResult);

                // Value is not null-checked here before the label and quantities are set.
                if (mouvementResult.IsSuccess)
                {
                    mouvementResult.Value.MvtInfosSaisie.Libelle = ligne.LibelleCompte;
                    mouvementResult.Value.MvtInfosSaisie.Quantite1 = ligne.Quantite1;
                    mouvementResult.Value.MvtInfosSaisie.Quantite2 = ligne.Quantite2;
                    result.Value.Add(mouvementResult.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Preparer liste ligne balance UI situation.
        /// </summary>
        /// <param name="saisieBalance">Saisie balance.</param>
        /// <param name="compteProvider">Compte provider.</param>
        /// <param name="provider">Provider.</param>
        /// <param name="dossierId">Dossier identifier.</param>
        /// <param name="exerciceId">Exercice identifier.</param>
        /// <returns>Returns BusinessResult&lt;List&lt;Balance&gt;&gt;.</returns>
        public static BusinessResult<List<Balance>> PreparerListeLigneBalanceUISituation(SaisieBalanceUI saisieBalance, CompteDataProvider compteProvider, IObjectProvider provider, Guid dossierId, Guid exerciceId)
        {
            // Both the situation info and the line list are required.
            if (saisieBalance.InfoSituation == null)
            {
                throw new ArgumentException("InfoSituation is empty");
            }
            if (saisieBalance.Ligne == null)
            {
                throw new ArgumentException("listeLigne is empty");
            }

            BusinessResult<List<Balance>> result = new BusinessResult<List<Balance>>();
            result.Value = new List<Balance>();

            List<LigneBalanceUI> listeLigneUI = new List<LigneBalanceUI>();
            // Lines are grouped by account number plus ClasseEcriId, joined with "|". The same
            // account under two classes therefore stays as two separate lines.
            Dictionary<string, LigneBalanceUI> dicoNumeroCompteClasseEcri = new Dictionary<string, LigneBalanceUI>();

            LigneBalanceUI ligneBalanceUI;
            Balance balance;
            decimal qte1Debit;
            decimal qte1Credit;
            decimal qte2Credit;
            decimal qte2Debit;

            foreach (LigneBalanceUI ligneBalance in saisieBalance.Ligne)
            {
                // Every original line has its label checked before grouping. The first rejection
                // returns immediately.
                result.Merge(CompteRules.VerifierLibelleCompte(ligneBalance.LibelleCompte, ligneBalance.NumeroCompte));
                if (!result.IsSuccess)
                {
                    return result;
                }

                // A repeated key is summed into the first line of its group. The addition is
                // lifted over nullable decimals, so if either side is null the sum is null. For
                // example, 100 and 50 give 150.
                if (dicoNumeroCompteClasseEcri.ContainsKey(ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString()))
                {
                    dicoNumeroCompteClasseEcri[ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString()].CumulCredit = dicoNumeroCompteClasseEcri[ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString()].CumulCredit + ligneBalance.CumulCredit;
                    dicoNumeroCompteClasseEcri[ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString()].CumulDebit = dicoNumeroCompteClasseEcri[ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString()].CumulDebit + ligneBalance.CumulDebit;
                    dicoNumeroCompteClasseEcri[ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString()].Quantite1 = dicoNumeroCompteClasseEcri[ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString()].Quantite1 + ligneBalance.Quantite1;
                    dicoNumeroCompteClasseEcri[ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString()].Quantite2 = dicoNumeroCompteClasseEcri[ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString()].Quantite2 + ligneBalance.Quantite2;
                }
                else
                {
                    // The first line for a key goes through CloneableManager.DeepCopy into a new
                    // LigneBalanceUI. Later duplicates are summed into that new object.
                    ligneBalanceUI = new LigneBalanceUI();
                    CloneableManager.DeepCopy(ligneBalance, ligneBalanceUI);

                    dicoNumeroCompteClasseEcri.Add(ligneBalance.NumeroCompte + "|" + ligneBalance.ClasseEcriId.ToString(), ligneBalanceUI);
                    listeLigneUI.Add(ligneBalanceUI);
                }
            }

            // Each grouped line then has its account resolved and its quantities adjusted. The
            // first failure returns.
            foreach (LigneBalanceUI ligne in listeLigneUI)
            {
                result.Merge(PreparerUneLigneBalanceUISituation(ligne, compteProvider, provider, dossierId, exerciceId));
                if (!result.IsSuccess)
                {
                    return result;
                }
            }

            // Balances are emitted in account-number order.
            listeLigneUI = listeLigneUI.OrderBy(ligne => ligne.NumeroCompte).ToList();
            foreach (LigneBalanceUI ligne in listeLigneUI)
            {
                // Each grouped line becomes one Balance for the entry's dossier, period and
                // situation end date, with EstAN false and NbMvt 0. The quantity totals start at
                // zero and are set just below.
                balance = new Balance
                {
                    ClasseEcriId = ligne.ClasseEcriId,
                    CompteId = ligne.CompteId,
                    CumulCredit = ligne.CumulCredit.GetValueOrDefault(decimal.Zero),
                    CumulDebit = ligne.CumulDebit.GetValueOrDefault(decimal.Zero),
                    CumulQte1Credit = 0,
                    CumulQte1Debit = 0,
                    CumulQte2Credit = 0,
                    CumulQte2Debit = 0,
                    DossierId = saisieBalance.DossierId,
                    DtFin = saisieBalance.InfoSituation.DateFin,
                    EstAN = false,
                    NbMvt = 0,
                    PeriodeId = saisieBalance.PeriodeId
                };

                // The four quantity totals are derived from the line's amounts and its two
                // quantities, with nulls treated as zero.
                SaisieBalanceRules.MajQtesBalParSaisieBal(ligne.CumulDebit.GetValueOrDefault(decimal.Zero), ligne.CumulCredit.GetValueOrDefault(decimal.Zero), ligne.Quantite1.GetValueOrDefault(decimal.Zero), ligne.Quantite2.GetValueOrDefault(decimal.Zero), out qte1Debit, out qte1Credit, out qte2Debit, out qte2Credit);
                balance.CumulQte1Credit = qte1Credit;
                balance.CumulQte1Debit = qte1Debit;
                balance.CumulQte2Credit = qte2Credit;
                balance.CumulQte2Debit = qte2Debit;

                result.Value.Add(balance);
            }

            return result;
        }

        /// <summary>
        /// Preparer une ligne balance UI situation.
        /// </summary>
        /// <param name="ligne">Ligne.</param>
        /// <param name="compteProvider">Compte provider.</param>
        /// <param name="provider">Provider.</param>
        /// <param name="dossierId">Dossier identifier.</param>
        /// <param name="exerciceId">Exercice identifier.</param>
        /// <returns>Returns BusinessResult.</returns>
        private static BusinessResult PreparerUneLigneBalanceUISituation(LigneBalanceUI ligne, CompteDataProvider compteProvider, IObjectProvider provider, Guid dossierId, Guid exerciceId)
        {
            // The line is updated in place: its CompteId and quantities are rewritten.
            if (ligne == null)
            {
                throw new ArgumentException("ligne is empty");
            }

            BusinessResult<Compte> result = new BusinessResult<Compte>();

            // A line without a CompteId, such as one pasted from the clipboard, is resolved by its
            // number. Otherwise it is resolved by its id.
            if (ligne.CompteId.Equals(Guid.Empty))
            {
                result = compteProvider.ChargerCompteParNumero(dossierId, exerciceId, ligne.NumeroCompte);
            }
            else
            {
                result = compteProvider.ChargerCompteParId(dossierId, exerciceId, ligne.CompteId);
            }

            if (result.IsSuccess && result.Value != null)
            {
                // The resolved id is written back so the Balance built later references the
                // account.
                ligne.CompteId = result.Value.Id;

                // Intervals 112 and 113 are looked up for every line. Their errors are merged into
                // the account result.
                BusinessResult<IntervalleCompte> intervalleCreditResult = provider.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(dossierId, 112);
                result.Merge(intervalleCreditResult);
                BusinessResult<IntervalleCompte> intervalleDebitResult = provider.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description).CodeVersIntervalle(dossierId, 113);
                result.Merge(intervalleDebitResult);

                if (result.IsSuccess && intervalleCreditResult.Value != null && intervalleDebitResult.Value != null)
                {
                    decimal quantite1;
                    decimal quantite2;
                    // The quantities are recomputed from the account number, both amounts and both
                    // intervals, and then replace the line's quantities.
                    SaisieBalanceRules.MajSigneQuantiteLigneSaisieBal(result.Value.CompteInfosBase.Compte, ligne.CumulCredit.GetValueOrDefault(decimal.Zero), ligne.CumulDebit.GetValueOrDefault(decimal.Zero), intervalleCreditResult.Value, intervalleDebitResult.Value, ligne.Quantite1.GetValueOrDefault(decimal.Zero), ligne.Quantite2.GetValueOrDefault(decimal.Zero), out quantite1, out quantite2);

                    ligne.Quantite1 = quantite1;
                    ligne.Quantite2 = quantite2;
                }
                else
                {
                    // A missing interval throws with its code instead of returning a business
                    // error.
                    if (intervalleCreditResult.Value == null)
                    {
                        throw new ArgumentException("Intervalle 112 does not exist");
                    }
                    else if (intervalleDebitResult.Value == null)
                    {
                        throw new ArgumentException("Intervalle 113 does not exist");
                    }
                }
            }
            else if (result.Value == null)
            {
                throw new ArgumentException("Compte " + ligne.CompteId.ToString() + " does not exist");
            }

            return result;
        }

        #endregion

        #region méthodes de vérification

        /// <summary>
        /// Verifier journal.
        /// </summary>
        /// <param name="journalId">Journal id.</param>
        /// <param name="datePiece">Date piece.</param>
        /// <param name="journalProvider">Journal provider.</param>
        /// <param name="exerciceProvider">Exercice provider.</param>
        /// <param name="dossierId">Dossier identifier.</param>
        /// <returns>Returns BusinessResult&lt;bool&gt;.</returns>
        public static BusinessResult<bool> VerifierJournal(Guid journalId, DateTime datePiece, JournalDataProvider journalProvider, ExerciceDataProvider exerciceProvider, Guid dossierId)
        {
            // Value starts false, so an exercise that cannot be found also counts as a missing
            // journal.
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = false;
            // Same dossier-only filter as in VerifierDatePiece.
            FiltreExercice filtreExercice = new FiltreExercice
            {
                DossierId = dossierId,
                EtatExercice = null,
                EtatExerciceContrat = null,
                EtatExerciceEmprunt = null,
                EtatExerciceImmo = null,
                EtatExerciceStock = null,
                ExerciceIdParDefaut = null
            };

            BusinessResult<Exercice> exerciceResult = exerciceProvider.ChargerExerciceParDate(filtreExercice, datePiece);
            result.Merge(exerciceResult);

            if (exerciceResult.IsSuccess && exerciceResult.Value != null)
            {
                BusinessResult<Journal> journalResult = journalProvider.ChargerJournal(dossierId, exerciceResult.Value.Id, journalId);
                result.Merge(journalResult);

                // The journal must exist in the exercise that contains the piece date.
                result.Value = journalResult.IsSuccess && journalResult.Value != null;
            }

            // The error is added whenever Value is false, whether the exercise or the journal was
            // missing.
            if (!result.Value)
            {
                result.AddError(BusinessErrorKindsCompta.Balance.JournalInexistant, BusinessErrorResCompta.Balance.JournalInexistant);
            }

            return result;
        }

        #endregion

        #endregion

        /// <summary>
        /// Textes the vers ligne balance UI.
        /// </summary>
        /// <param name="texte">Texte.</param>
        /// <param name="numeroLigne">Numero ligne.</param>
        /// <param name="tailleNumeroCompte">Taille numero compte.</param>
        /// <returns>BusinessResult&lt;LigneBalanceUI&gt;.</returns>
        private static BusinessResult<LigneBalanceUI> TexteVersLigneBalanceUI(string texte, int numeroLigne, int tailleNumeroCompte)
        {
            // Null, empty or whitespace text returns a null Value with no error, which the import
            // loop treats as a skipped line.
            var result = new BusinessResult<LigneBalanceUI>();

            if (!string.IsNullOrWhiteSpace(texte))
            {
                // Tab-separated columns, in order: account number, label, debit, credit, quantity
                // 1, quantity 2. Extra columns are ignored.
                string[] ligne = texte.Split('\t');

                int tmp;

                // A line is accepted only if its first column has at least three characters and
                // those three parse as an int. Any other line yields no value and no error.
                if (ligne.Length >= 1 && ligne[0].Length > 2 && int.TryParse(ligne[0].Substring(0, 3), out tmp))
                {
                    // Defaults are zero, so columns that are missing or empty leave zero amounts
                    // and quantities.
                    result.Value = new LigneBalanceUI();
                    result.Value.CumulDebit = decimal.Zero;
                    result.Value.CumulCredit = decimal.Zero;
                    result.Value.Quantite1 = decimal.Zero;
                    result.Value.Quantite2 = decimal.Zero;

                    // The account number is first completed, then truncated, both to
                    // tailleNumeroCompte.
                    result.Value.NumeroCompte = CompteRules.CompleterCompte(ligne[0], null, tailleNumeroCompte);
                    result.Value.NumeroCompte = CompteRules.TronquerCompte(result.Value.NumeroCompte, tailleNumeroCompte);

                    if (ligne.Length >= 2)
                    {
                        // Labels longer than 30 characters are cut to their first 30.
                        if (ligne[1].Length > 30)
                        {
                            result.Value.LibelleCompte = ligne[1].Substring(0, 30);
                        }
                        else
                        {
                            result.Value.LibelleCompte = ligne[1];
                        }
                    }

                    decimal value;

                    // Amounts parse with NumberStyles.Number in the current culture. For example,
                    // "1234,50" reads as 1234.5 where the decimal separator is a comma.
                    if (ligne.Length >= 3 && !string.IsNullOrEmpty(ligne[2]))
                    {
                        if (decimal.TryParse(ligne[2], NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                        {
                            result.Value.CumulDebit = value;
                        }
                        else
                        {
                            result.AddError(BusinessErrorKindsCompta.Balance.ImportPPImpossible, String.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.Balance.ImportPPImpossible, CultureInfo.CurrentCulture), numeroLigne, 3));
                            return result;
                        }
                    }
                    // The credit column follows the same rules and reports column 4.
                    if (ligne.Length >= 4 && !string.IsNullOrEmpty(ligne[3]))
                    {
                        if (decimal.TryParse(ligne[3], NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                        {
                            result.Value.CumulCredit = value;
                        }
                        else
                        {
                            result.AddError(BusinessErrorKindsCompta.Balance.ImportPPImpossible, String.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.Balance.ImportPPImpossible, CultureInfo.CurrentCulture), numeroLigne, 4));
                            return result;
                        }
                    }
                    // Quantity 1 follows the same rules and reports column 5.
                    if (ligne.Length >= 5 && !string.IsNullOrEmpty(ligne[4]))
                    {
                        if (decimal.TryParse(ligne[4], NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                        {
                            result.Value.Quantite1 = value;
                        }
                        else
                        {
                            result.AddError(BusinessErrorKindsCompta.Balance.ImportPPImpossible, String.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.Balance.ImportPPImpossible, CultureInfo.CurrentCulture), numeroLigne, 5));
                            return result;
                        }
                    }
                    // Quantity 2 follows the same rules and reports column 6.
                    if (ligne.Length >= 6 && !string.IsNullOrEmpty(ligne[5]))
                    {
                        if (decimal.TryParse(ligne[5], NumberStyles.Number, CultureInfo.CurrentCulture, out value))
                        {
                            result.Value.Quantite2 = value;
                        }
                        else
                        {
                            result.AddError(BusinessErrorKindsCompta.Balance.ImportPPImpossible, String.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetStringByLanguage(BusinessErrorResCompta.Balance.ImportPPImpossible, CultureInfo.CurrentCulture), numeroLigne, 6));
                            return result;
                        }
                    }
                }
            }

            // Value is either a fully parsed line or null for a skipped line.
            return result;
        }

        #endregion

        #endregion
    }
}
