/*
 * Turns bank statement operations into accounting entries (Ecriture) with their movements.
 * GenererListeEcritureDepuisReleve walks the operations in order and checks each one with
 * EstGenerationEcriturePossible. It then builds the entry with GenererEcritureDepuisReleve, which
 * resolves the exercice, the journal linked to the bank account, the piece number and the period
 * before producing movements. Operations with one statement line go through
 * GenererListeMvtOperationNonVentilee and split ones through GenererListeMvtOperationVentilee;
 * both can add a TVA movement from CreerMouvementTVA and finish with a bank counterpart from
 * GenererMouvementComplementaire. Account-to-journal lookups are kept in _compteJnlCache for the
 * life of the instance, and errors pile up in BusinessResult objects through Merge rather than as
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Journaux;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Instances hold the account-to-journal cache, so one instance reused across several batches
    /// keeps the journals it found earlier.
    /// </summary>
    public class ReleveBancaireGenerationEcritureRules : ReleveBancaireEcritureRules
    {
        #region Create
        /// <summary>
        /// Récupère les journaux associés aux comptes (environ 0,00025 sec par enregistrement)
        /// </summary>
        /// <remarks>La clé est le compte, la valeur le Journal</remarks>
        Dictionary<Guid, Guid?> _compteJnlCache;

        /// <summary>
        /// Générer la liste des écritures comptables depuis relevé bancaire
        /// </summary>
        /// <param name="listeOperation"></param>
        /// <param name="compteId"></param>
        /// <param name="codeColla"></param>
        /// <param name="nombreDecimalesArrondi"></param>
        /// <param name="dicoOpIdEcriId"></param>
        /// <param name="fournisseurDonneesEcriture"></param>
        /// <param name="fournisseurCompteBancaire"></param>
        /// <returns></returns>
        public virtual Dictionary<Guid, BusinessResult<Ecriture>> GenererListeEcritureDepuisReleve(List<OperationReleveBancaire> listeOperation, Guid compteId, string codeColla, int nombreDecimalesArrondi, Dictionary<Guid, Guid> dicoOpIdEcriId, IFournisseurDonneesEcriture fournisseurDonneesEcriture, IFournisseurCompteBancaireCompteJournal fournisseurCompteBancaire)
        {
            // Holds one result per operation Id. An operation that is skipped or fails still gets
            // a result here, carrying its errors, so callers can report per operation.
            Dictionary<Guid, BusinessResult<Ecriture>> dico = new Dictionary<Guid, BusinessResult<Ecriture>>();
            // The last entry generated successfully, passed to the next operation so its piece
            // number follows on from it; it stays null until the first success, and then the
            // journal's last piece number is read instead.
            Ecriture ecritureGenereePrecedente = null;

            foreach (OperationReleveBancaire operation in listeOperation)
            {
                BusinessResult<Ecriture> br = new BusinessResult<Ecriture>();
                
                // A successful check whose Value is false (for example no dossier or no exercice
                // found) skips the operation without error: br stays successful and its Value
                // stays null.
                BusinessResult<bool> brEstGenerationPossible = EstGenerationEcriturePossible(compteId, operation, fournisseurDonneesEcriture, fournisseurCompteBancaire);
                br.Merge(brEstGenerationPossible);

                if (br.IsSuccess && brEstGenerationPossible.Value)
                {
                    //tous les mouvements d'une opération ont la même date
                    //on peut donc prendre la première date des mouvements
                    //pour trouver exercice
                    BusinessResult<Ecriture> brEcriture = GenererEcritureDepuisReleve(operation, ecritureGenereePrecedente, compteId, codeColla, nombreDecimalesArrondi, fournisseurDonneesEcriture, fournisseurCompteBancaire);
                    // Even when generation fails, the partly built Ecriture is kept as the value
                    // alongside the errors, because GenererEcritureDepuisReleve creates it before
                    // any step that can fail.
                    br.Merge(brEcriture);

                    br.Value = brEcriture.Value;
                    if (br.IsSuccess && br.Value != null)
                    {
                        // Only successful entries move the piece-number chain forward; a failed
                        // operation leaves the previous entry in place for the next one.
                        ecritureGenereePrecedente = br.Value;
                    }
                }

                // For duplicate operation Ids the first result is kept. Later duplicates are still
                // generated and can still move ecritureGenereePrecedente forward, but their
                // results are dropped.
                if (!dico.ContainsKey(operation.Id))
                {
                    dico.Add(operation.Id, br);
                }
            }
            return dico;
        }

        /// <summary>
        /// Vérifie que toutes les informations nécessaire à la génération de l'écriture soit présentes
        /// </summary>
        /// <param name="compteId"></param>
        /// <param name="operationReleveBancaire"></param>
        /// <param name="fournisseurDonneesEcriture"></param>
        /// <param name="fournisseurCompteBancaireCompteJournal"></param>
        private BusinessResult<bool> EstGenerationEcriturePossible(Guid compteId, OperationReleveBancaire operationReleveBancaire, IFournisseurDonneesEcriture fournisseurDonneesEcriture, IFournisseurCompteBancaireCompteJournal fournisseurCompteBancaireCompteJournal)
        {
            // Value starts as false, so the early exits below (dossier or exercice not found)
            // answer "not possible" without adding an error of their own; only errors from the
            // provider are reported.
            BusinessResult<bool> br = new BusinessResult<bool>();
            var brDossier = fournisseurDonneesEcriture.DonnerDossierEntreprise(operationReleveBancaire.DossierId);
            br.Merge(brDossier);
            if (br.IsSuccess && brDossier.Value != null)
            {
                // The exercice is picked by the operation date, and the journal link is then
                // looked up for that exercice.
                var brExercice = fournisseurDonneesEcriture.DonnerExerciceParDate(operationReleveBancaire.DossierId, operationReleveBancaire.DateOperation);
                br.Merge(brExercice);
                if (br.IsSuccess && brExercice.Value != null)
                {
                    // Goes through _compteJnlCache, so only the first operation for a given bank
                    // account queries the link.
                    var brJournal = ObtientJournalId(compteId, operationReleveBancaire.DossierId, brExercice.Value.Id, fournisseurCompteBancaireCompteJournal);
                    br.Merge(brJournal);

                    // A null or empty journal raises CompteBancairePasLieJournal. This includes a
                    // failed lookup, in which case the lookup's own errors were merged just above
                    // as well.
                    if (!GuidHelper.IsNullOrEmpty(brJournal.Value))
                    {
                        var brGetJournal =
                            fournisseurDonneesEcriture.DonnerJournal(operationReleveBancaire.DossierId,
                                brExercice.Value.Id, brJournal.Value.Value);
                        br.Merge(brGetJournal);

                        // The final yes or no comes from ReleveBancaireRules, using the dossier,
                        // the journal and the operation, and only when every lookup succeeded.
                        if (br.IsSuccess)
                        {
                            br.Value = ReleveBancaireRules.EstGenerationEcriturePossible(brDossier.Value, brGetJournal.Value, operationReleveBancaire);
                        }
                    }
                    else
                    {
                        br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireErrors.CompteBancairePasLieJournal");
                        return br;
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Returns the journal linked to a bank account. Successful non-null results are cached
        /// under the account id alone, so dossierId and exerciceId only matter for the first
        /// successful lookup of that account on this instance.
        /// </summary>
        private BusinessResult<Guid?> ObtientJournalId(Guid compteId, Guid dossierId, Guid exerciceId, IFournisseurCompteBancaireCompteJournal fournisseurCompteBancaire)
        {
            BusinessResult<Guid?> br = new BusinessResult<Guid?>();

            // The cache is created on first use and lives as long as the instance.
            if (_compteJnlCache == null) 
            {
                _compteJnlCache = new Dictionary<Guid, Guid?>();
            }

            // An account with no linked journal, or whose lookup failed, is not cached and is
            // queried again on every call.
            if (!_compteJnlCache.ContainsKey(compteId))
            {
                br = CompteBancaireCompteJournalRule.RecupererJournalLieAuCompte(compteId, dossierId, exerciceId, fournisseurCompteBancaire);
                if (br.IsSuccess)
                {
                    if (br.Value.HasValue)
                    {
                        _compteJnlCache.Add(compteId, br.Value);
                    }
                }
            }

            Guid? journalCompteLie;
            journalCompteLie = null;

            // On a cache hit br is a new successful result. After a failed lookup br keeps the
            // errors, and TryGetValue sets its Value to null.
            _compteJnlCache.TryGetValue(compteId, out journalCompteLie);
            br.Value = journalCompteLie;

            return br;
        }

        /// <summary>
        /// Genere une écriture à partir d'une opération d'un relevé bancaire
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="ecritureGenereePrecedente"></param>
        /// <param name="compteId"></param>
        /// <returns></returns>
        public virtual BusinessResult<Ecriture> GenererEcritureDepuisReleve(OperationReleveBancaire operation, Ecriture ecritureGenereePrecedente, Guid compteId, string codeColla, int nombreDecimalesArrondi, IFournisseurDonneesEcriture fournisseur, IFournisseurCompteBancaireCompteJournal fournisseurCompteBancaire)
        {
            // Entries generated from a statement are always booked at an exchange rate of 1.
            int tauxChange = 1;
            BusinessResult<Ecriture> br = new BusinessResult<Ecriture>();
            // The entry and its three info parts are created before any check, so the returned
            // value is never null, even on the early returns below.
            br.Value = new Ecriture();
            br.Value.EcritureInfosBase = new EcritureInfosBase();
            br.Value.EcritureInfosComplementaire = new EcritureInfosComplementaire();
            br.Value.EcritureInfosSaisie = new EcritureInfosSaisie();

            br.Value.Id = Guid.NewGuid();
            br.Value.DossierId = operation.DossierId;
            // The bank account becomes the entry's counterpart account; its movement is added last
            // by GenererMouvementComplementaire.
            br.Value.EcritureInfosBase.CompteContrepartieId = compteId;
            br.Value.EcritureInfosBase.DatePiece = operation.DateOperation;
            // Must run before the journal, piece-number and period steps, which all use
            // ExerciceId. A missing date or exercice stops generation here.
            MettreAJourExercice(fournisseur, br);
            if (!br.IsSuccess)
                return br;

            Guid idExercice = br.Value.EcritureInfosBase.ExerciceId;

            // Stops with CompteBancairePasLieJournal when the account has no journal, after
            // merging any lookup errors.
            var brJournal = ObtientJournalId(compteId, br.Value.DossierId, idExercice, fournisseurCompteBancaire);
            br.Merge(brJournal);
            MiseAJourJournalEcriture(br, brJournal.Value);
            if (!br.IsSuccess)
                return br;

            //si id compte vide alors on utilisera un nouveau guid lors de l'enregistrement du compte banque auquel on accorde un mouvement
            Guid compteBanqueId = Guid.Empty;
            if (!GuidHelper.IsNullOrEmpty(compteId))
            {
                compteBanqueId = compteId;
            }

            //Préparation des modifications à renseigner dans l'écriture générée
            if (string.IsNullOrWhiteSpace(operation.LibelleEntete))
            {
                // The header label wins. Without one, a lone statement line lends its label, and a
                // split operation with no header label leaves the entry label unset.
                if (operation.ListeMouvement != null && operation.ListeMouvement.HasOnlyOneElement())
                {
                    br.Value.EcritureInfosBase.Libelle = operation.ListeMouvement[0].Libelle;
                }
            }
            else
            {
                br.Value.EcritureInfosBase.Libelle = operation.LibelleEntete;
            }

            // Entry totals are copied straight from the operation and not recomputed from the
            // movements; the bank counterpart reuses them as its amounts.
            br.Value.EcritureInfosBase.MontantCredit = operation.MontantCredit;
            br.Value.EcritureInfosBase.MontantDebit = operation.MontantDebit;

            // Snapshot of the new entry, used as the current side when working out the next usable
            // piece number.
            RepresentationEcriture representationEcritureTest = new RepresentationEcriture();
            representationEcritureTest.InitialiserRepresentationEcriture(br.Value);


            Ecriture ecritureUtiliseePourNoPiece;
            // For the first entry of a batch, a minimal entry is built in the same dossier,
            // exercice and journal that carries the journal's last piece number, so numbering goes
            // on from what is already saved.
            if (ecritureGenereePrecedente == null)
            {
                ecritureUtiliseePourNoPiece = new Ecriture()
                {
                    DossierId = operation.DossierId,
                    EcritureInfosBase = new EcritureInfosBase()
                    {
                        ExerciceId = idExercice,
                        JournalId = br.Value.EcritureInfosBase.JournalId
                    },
                };
                // If this lookup fails, its errors are not merged and NoPiece is simply left unset
                // on the reference entry.
                var brNoPiece = fournisseur.DonnerDernierNoPieceJournal(br.Value.DossierId, br.Value.EcritureInfosBase.ExerciceId, br.Value.EcritureInfosBase.JournalId);
                if (brNoPiece.IsSuccess)
                    ecritureUtiliseePourNoPiece.EcritureInfosBase.NoPiece = brNoPiece.Value;
            }
            else
            {
                // Later entries in the batch number on from the previous generated entry rather
                // than from the journal.
                ecritureUtiliseePourNoPiece = ecritureGenereePrecedente;
            }

            RepresentationEcriture representationEcriturePrecedente = new RepresentationEcriture();
            representationEcriturePrecedente.InitialiserRepresentationEcriture(ecritureUtiliseePourNoPiece);

            // A piece number given on the operation always wins. Otherwise one is computed only
            // when the entry settings enable auto-increment (anything other than Aucun); with
            // Aucun, NoPiece stays unset.
            if (String.IsNullOrEmpty(operation.NumeroPiece))
            {
                var brParametrageEcritures = fournisseur.DonnerParamEcriture();
                br.Merge(brParametrageEcritures);
                if (brParametrageEcritures.IsSuccess && brParametrageEcritures.Value != null)
                {
                    if (brParametrageEcritures.Value.TypeIncrementAutoNoPiece != TypeIncrementAutoNoPiece.Aucun)
                    {
                        // Derives the number from the previous entry's representation. A failed
                        // computation merges its errors and leaves NoPiece unset.
                        var brNoPieceUtilisable = DonnerDernierNoPieceUtilisable(representationEcritureTest, representationEcriturePrecedente, fournisseur, true);
                        br.Merge(brNoPieceUtilisable);
                        if (brNoPieceUtilisable.IsSuccess)
                            br.Value.EcritureInfosBase.NoPiece = brNoPieceUtilisable.Value;
                    }
                }
            }
            else
            {
                br.Value.EcritureInfosBase.NoPiece = operation.NumeroPiece;
            }

            // The period is set only when found; a missing period with a successful call is not
            // treated as an error here.
            var brPeriode = fournisseur.DonnerPeriodeExercice(br.Value.DossierId, br.Value.EcritureInfosBase.ExerciceId);
            br.Merge(brPeriode);
            if (brPeriode.IsSuccess && brPeriode.Value != null)
            {
                br.Value.EcritureInfosBase.PeriodeId = brPeriode.Value.Id;
            }
            // Marks the entry as coming from a bank statement, created by the given user code and
            // still editable.
            br.Value.EcritureInfosBase.ProvenanceEcriture = ProvenanceEcriture.ReleveBancaire;
            br.Value.EcritureInfosComplementaire.CollaCreation = codeColla;
            br.Value.EcritureInfosComplementaire.DateCreation = DateTime.Now;
            br.Value.EcritureInfosComplementaire.EstModifiable = true;
            br.Value.EcritureInfosComplementaire.TauxChange = tauxChange;
            br.Value.EcritureInfosSaisie.DateFacture = operation.DateFacture;

            // Starts as an empty list so the entry never has a null movement list. It stays empty
            // when movement generation fails or yields nothing.
            br.Value.ListeMouvement = new List<Ecritures.Mouvement>();
            if (operation.ListeMouvement != null)
            {
                BusinessResult<List<Ecritures.Mouvement>> brMouvements = null;

                // Exactly one statement line takes the non-split path; any other count goes to the
                // split path.
                if (operation.ListeMouvement.HasOnlyOneElement())
                {
                    brMouvements = GenererListeMvtOperationNonVentilee(operation.ListeMouvement[0], br.Value, compteBanqueId, nombreDecimalesArrondi, fournisseur);
                    br.Merge(brMouvements);
                }
                else
                {
                    brMouvements = GenererListeMvtOperationVentilee(operation, br.Value, compteBanqueId, fournisseur);
                    br.Merge(brMouvements);
                }

                // A failed or empty result does not replace the list, but its errors are already
                // merged into br.
                if (brMouvements.IsSuccess && brMouvements.Value.HasElement())
                {
                    br.Value.ListeMouvement = brMouvements.Value;
                }

                // Renumbers 1..n in final list order, overriding the NoOrdre copied from statement
                // lines; for example a split result [A, B, TVA of B, bank] becomes 1, 2, 3, 4.
                for (int i = 0; i < br.Value.ListeMouvement.Count; i++)
                {
                    br.Value.ListeMouvement[i].MvtInfosBase.NoOrdre = i + 1;//Utilisé pour l'ordre des écritures par la suite.
                }

                // Ajout d'un objet EcritureCommentaire pour éviter un NullReferenceException
                // Si aucun commentaire alors objet vide ET PAS NULL
                br.Value.EcritureCommentaire = new EcritureCommentaire();
                // The comment is copied only when the operation has one; otherwise the empty
                // object set just above stays.
                if (operation.OperationReleveBancaireCommentaire != null)
                {
                    br.Value.EcritureCommentaire.Commentaire = operation.OperationReleveBancaireCommentaire.Commentaire;
                }
            }

            return br;
        }


        /// <summary>
        /// Sets the journal or records CompteBancairePasLieJournal. It does not stop anything
        /// itself, so the caller must test br.IsSuccess afterwards, as GenererEcritureDepuisReleve
        /// does.
        /// </summary>
        private static void MiseAJourJournalEcriture(BusinessResult<Ecriture> br, Guid? journalId)
        {
            if (!GuidHelper.IsNullOrEmpty(journalId))
            {
                br.Value.EcritureInfosBase.JournalId = journalId.Value;
            }
            else
            {
                br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireErrors.CompteBancairePasLieJournal");
            }
        }

        /// <summary>
        /// Resolves ExerciceId from DatePiece. A null date raises DateOperationNonRenseignee and an
        /// unfound exercice raises ExerciceNonTrouve; the provider's errors are merged first, so a
        /// failed lookup can report both.
        /// </summary>
        private static void MettreAJourExercice(IFournisseurDonneesEcriture fournisseur, BusinessResult<Ecriture> br)
        {
            if (br.Value.EcritureInfosBase.DatePiece.HasValue)
            {
                var brExerciceParDate = fournisseur.DonnerExerciceParDate(br.Value.DossierId,
                    br.Value.EcritureInfosBase.DatePiece.Value);
                br.Merge(brExerciceParDate);

                if (brExerciceParDate.Value != null)
                {
                    br.Value.EcritureInfosBase.ExerciceId = brExerciceParDate.Value.Id;
                }
                else
                {
                    br.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireErrors.ExerciceNonTrouve");
                }
            }
            else
            {
                br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ReleveBancaireErrors.DateOperationNonRenseignee");
            }
        }

        /// <summary>
        /// Genere une liste de mouvement d'une écriture avec une opération sans ventilation
        /// </summary>
        /// <param name="mvtReleve"></param>
        /// <param name="ecritureGeneree"></param>
        /// <param name="compteBanqueId"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<List<Ecritures.Mouvement>> GenererListeMvtOperationNonVentilee(MouvementReleve mvtReleve, Ecriture ecritureGeneree, Guid compteBanqueId, int nombreDecimalesArrondi, IFournisseurDonneesEcriture fournisseur)
        {
            var br = new BusinessResult<List<Ecritures.Mouvement>>();
            br.Value = new List<Ecritures.Mouvement>();

            string libellePremierMvt = string.Empty;
            string numeroPremierMvt = string.Empty;

            // Builds the movement from the single statement line. When the line has no amount, the
            // entry amounts are used with debit and credit swapped.
            var brMvtAutonome = GenererPremierMouvement(mvtReleve, ecritureGeneree.Id, ecritureGeneree.EcritureInfosBase.PeriodeId,
                ecritureGeneree.EcritureInfosBase.JournalId, ecritureGeneree.EcritureInfosBase.MontantDebit,
                ecritureGeneree.EcritureInfosBase.MontantCredit, ecritureGeneree.EcritureInfosBase.DatePiece, nombreDecimalesArrondi, fournisseur,
                ecritureGeneree.EcritureInfosBase.ExerciceId);
            br.Merge(brMvtAutonome);

            if (brMvtAutonome.IsSuccess && brMvtAutonome.Value != null)
            {
                // The TVA step works on a copy holding only this movement, so the generated
                // entry's own list is untouched; the final list is built in br.Value.
                var clonedEcriture = ecritureGeneree.DeepCopy();
                clonedEcriture.ListeMouvement = new List<Ecritures.Mouvement>();
                clonedEcriture.ListeMouvement.Add(brMvtAutonome.Value);

                br.Value.Add(brMvtAutonome.Value);

                // Taken from the first movement and passed below as both the first and the last
                // label and number, since a non-split operation has only one line.
                libellePremierMvt = brMvtAutonome.Value.MvtInfosSaisie.Libelle;
                numeroPremierMvt = brMvtAutonome.Value.MvtInfosSaisie.Numero;

                // A TVA movement is attempted only when the line carries a TVA id;
                // CreerMouvementTVA can still return no movement, for example when no TVA account
                // matches the exercice.
                if (!GuidHelper.IsNullOrEmpty(brMvtAutonome.Value.MvtInfosTVA.TVAId))
                {
                    var brMvtTva = AjouterMouvementTVA(mvtReleve, clonedEcriture, brMvtAutonome.Value, fournisseur);
                    br.Merge(brMvtTva);

                    if (br.IsSuccess && brMvtTva.Value != null)
                    {
                        br.Value.Add(brMvtTva.Value);
                    }
                }

                // The bank counterpart is added only if every step so far succeeded, so a failed
                // TVA step leaves the list without it. The order in the list is: line, optional
                // TVA, bank.
                if (br.IsSuccess)
                {
                    var brMvtComplementaire = GenererMouvementComplementaire(ecritureGeneree.Id,
                        ecritureGeneree.EcritureInfosBase, compteBanqueId, ecritureGeneree.DossierId,
                        brMvtAutonome.Value.MvtInfosSaisie.Libelle, libellePremierMvt,
                        brMvtAutonome.Value.MvtInfosSaisie.Numero, numeroPremierMvt,
                        fournisseur);
                    br.Merge(brMvtComplementaire);

                    if (brMvtComplementaire.IsSuccess && brMvtComplementaire.Value != null)
                    {
                        br.Value.Add(brMvtComplementaire.Value);
                    }
                }
            }

            return br;
        }



        /// <summary>
        /// Genere un mouvement complémentaire
        /// </summary>
        /// <param name="ecritureId"></param>
        /// <param name="compteId"></param>
        /// <returns></returns>
        public virtual BusinessResult<Ecritures.Mouvement> GenererMouvementComplementaire(Guid ecritureId, EcritureInfosBase ecriInfosBase, Guid compteId, Guid dossierId, string libellePremierMvt, string libelleDernierMvt, string numeroPremierMvt, string numeroDernierMvt, IFournisseurDonneesEcriture fournisseur)
        {
            // Starts from a blank movement tied to the entry. If its journal lookup failed,
            // nothing below is filled in and the errors come back to the caller, which then leaves
            // the movement out.
            var br = RenseignerMvt(dossierId, ecriInfosBase.ExerciceId, ecriInfosBase.JournalId, ecriInfosBase.PeriodeId, ecritureId, ecriInfosBase.DatePiece, fournisseur);
            if (br.IsSuccess && br.Value != null)
            {
                var brParametrageEcriture = fournisseur.DonnerParamEcriture();
                br.Merge(brParametrageEcriture);
                if (brParametrageEcriture.IsSuccess)
                {
                    // The entry settings choose the label: Libelle takes the last movement's
                    // label, Libelle2 the first one's, LibelleCompte the bank account's label at
                    // exercice level, and Vide leaves it empty.
                    switch (brParametrageEcriture.Value.LibelleContrepartieAutogeneree)
                    {
                        case ModeAlimentationLibelleSaisie.Libelle:
                            br.Value.MvtInfosSaisie.Libelle = libelleDernierMvt;
                            break;
                        case ModeAlimentationLibelleSaisie.Libelle2:
                            br.Value.MvtInfosSaisie.Libelle = libellePremierMvt;
                            break;
                        case ModeAlimentationLibelleSaisie.LibelleCompte:
                            var brCompteBanque = fournisseur.DonnerCompte(dossierId, ecriInfosBase.ExerciceId, compteId, ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte.Exercice);
                            br.Merge(brCompteBanque);
                            if (brCompteBanque.IsSuccess && brCompteBanque.Value != null)
                            {
                                br.Value.MvtInfosSaisie.Libelle = brCompteBanque.Value.CompteInfosExercice.Libelle;
                            }
                            break;
                        case ModeAlimentationLibelleSaisie.Vide:
                            break;
                        default:
                            break;
                    }

                    // For the number, LibelleCompte has no source and is treated like Vide;
                    // Libelle and Libelle2 pick the last and the first number in the same way as
                    // for the label.
                    switch (brParametrageEcriture.Value.NumeroContrepartieAutogeneree)
                    {
                        case ModeAlimentationLibelleSaisie.Vide:
                        case ModeAlimentationLibelleSaisie.LibelleCompte:
                            break;
                        case ModeAlimentationLibelleSaisie.Libelle:
                            br.Value.MvtInfosSaisie.Numero = numeroDernierMvt;
                            break;
                        case ModeAlimentationLibelleSaisie.Libelle2:
                            br.Value.MvtInfosSaisie.Numero = numeroPremierMvt;
                            break;
                        default:
                            break;
                    }
                }

                // The bank movement carries the entry totals taken from the operation, not a sum
                // of the generated movements. compteId can be Guid.Empty when no bank account id
                // was given.
                br.Value.MvtInfosBase.CompteId = compteId;
                br.Value.MvtInfosBase.MontantDebit = ecriInfosBase.MontantDebit;
                br.Value.MvtInfosBase.MontantCredit = ecriInfosBase.MontantCredit;
            }
            return br;
        }

        /// <summary>
        /// Créer un mouvement avec le montant de la tva du mouvement releve en paramètre
        /// </summary>
        /// <param name="mouvementUI"></param>
        /// <param name="rulesManager"></param>
        /// <param name="ecriture"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="estEcritureEnModification"></param>
        /// <returns>null si pas d'affectation possible vers la TVA, le mouvement si une affectation vers la TVA est possible</returns>
        public virtual BusinessResult<Ecritures.Mouvement> CreerMouvementTVA(MouvementReleve mouvementUI, EcritureRulesManager rulesManager, Ecriture ecriture, IFournisseurDonneesEcriture fournisseurDonnees, bool estEcritureEnModification)
        {
            // Value stays null whenever a condition below fails, which callers read as "no TVA
            // movement".
            var br = new BusinessResult<Ecritures.Mouvement>();

            //si l'ecriture a une TVA saisie et au moins un Montant
            if (!GuidHelper.IsNullOrEmpty(mouvementUI.TvaId.Value) && (mouvementUI.MontantTvaCredit.HasValue || mouvementUI.MontantTvaDebit.HasValue))
            {
                //vérifie si elle a pas une TVA ratachée de type exoneration et classe 6/7
                var brEstRatache = EcritureRules.EstTVARatacheAutoLiquidation(ecriture.DossierId, mouvementUI.TvaId.Value, fournisseurDonnees);
                // When EstTVARatacheAutoLiquidation answers true for this TVA, no movement is
                // created here.
                br.Merge(brEstRatache);

                //la tva exoneration choisi en saisie donne un mouvement de TVA déductible
                //et l'on a pas une tva ratachée de type exonération et classe 6/7
                if (br.IsSuccess && !brEstRatache.Value)
                {
                    //récupère la tva liée au mouvement
                    BusinessResult<TVA> brTva = fournisseurDonnees.DonnerTVA(ecriture.DossierId, mouvementUI.TvaId.Value);
                    br.Merge(brTva);
                    if (br.IsSuccess && brTva.Value != null)
                    {
                        // The TVA record is needed for its ListeTvaExo, which supplies the account
                        // of the movement.
                        var TVA = brTva.Value;

                        //prépare sensid, montant et tva id pour initialiser le mouvement de tva
                        decimal montant = mouvementUI.MontantTvaCredit.HasValue ? mouvementUI.MontantTvaCredit.Value : mouvementUI.MontantTvaDebit.Value;
                        // Credit wins when both sides are set: MontantTvaCredit 20 with
                        // MontantTvaDebit 5 gives an amount of 20 on the credit side, and the
                        // debit value is ignored.
                        SensMontant sensMontant = mouvementUI.MontantTvaCredit.HasValue ?
                            SensMontant.Credit
                            : SensMontant.Debit;

                        //récupère le compte tva lié à la tva liée au mouvement
                        Guid compteTVA = RecupCompteTVA(TVA.ListeTvaExo, ecriture.EcritureInfosBase.ExerciceId);
                        // When no TVA account matches the entry's exercice, no movement is made
                        // and no error is added.
                        if (!GuidHelper.IsNullOrEmpty(compteTVA))
                        {
                            // The rules manager builds the movement for the given entry, which
                            // callers pass as a copy holding the movements generated so far.
                            var brMvtTva = rulesManager.InitialiserMouvement(ecriture, fournisseurDonnees, compteTVA,
                                montant, sensMontant, estEcritureEnModification);
                            br.Merge(brMvtTva);
                            br.Value = brMvtTva.Value;
                            if (br.IsSuccess && br.Value != null)
                            {
                                Mouvement mvt = br.Value;

                                // The movement is marked deductible, with imported-external
                                // provenance, whatever the type of the statement line.
                                mvt.MvtInfosTVA.TVAId = mouvementUI.TvaId;
                                mvt.MvtInfosTVA.TauxTVA = mouvementUI.TauxTva;
                                mvt.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.TvaImportationEcrituresExternes;
                                mvt.MvtInfosTVA.TypeMouvementTVA = Enumerations.TypeMouvementTVA.Déductible;

                                // A failed label lookup merges its errors but keeps the movement
                                // with its default label.
                                br.Merge(ReprendreLibelleMvtTVA(mouvementUI, ecriture, fournisseurDonnees,
                                    compteTVA, mvt));
                            }
                        }
                    }
                }
            }
            return br;
        }

        /// <summary>
        /// Gets the TVA movement label from the line label, the entry and the TVA account. The
        /// label is applied only when that lookup succeeded, and any errors are returned to the
        /// caller.
        /// </summary>
        private static BusinessResult ReprendreLibelleMvtTVA(MouvementReleve mouvementUI, Ecriture ecriture,
            IFournisseurDonneesEcriture fournisseurDonnees, Guid compteTVA, Mouvement mvt)
        {
            BusinessResult br = new BusinessResult();
            var brLibelle = Ecritures.EcritureRules.ReprendreLibelleMvtTVA(mouvementUI.Libelle, ecriture,
                fournisseurDonnees, compteTVA);
            br.Merge(brLibelle);
            if (br.IsSuccess)
            {
                mvt.MvtInfosSaisie.Libelle = brLibelle.Value;
            }
            return br;
        }

        /// <summary>
        /// Returns the account of the first TVAExo line whose exercice matches, or Guid.Empty when
        /// the list is null or nothing matches. For example, with lines for exercices E1 and E2 and
        /// exerciceId E2, the E2 line's account is returned.
        /// </summary>
        private static Guid RecupCompteTVA(List<TVAExo> liste, Guid exerciceId)
        {
            Guid compte = Guid.Empty;
            if (liste != null)
            {
                // on prend le premier car dans un relevé il n'est pas possible d'afficher un crochet pour choisir la ligne d'exo TVA
                compte = (from t in liste where GuidHelper.IsEqual(t.ExerciceId, exerciceId) select t.CompteId).FirstOrDefault();
            }

            return compte;
        }

        /// <summary>
        /// Ajouter mouvement TVA dans liste mouvements
        /// </summary>
        /// <param name="mouvement"></param>
        /// <param name="ecriture"></param>
        /// <param name="mouvementPrecedent"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public BusinessResult<Ecritures.Mouvement> AjouterMouvementTVA(MouvementReleve mouvement, Ecriture ecriture, Mouvement mouvementPrecedent, IFournisseurDonneesEcriture fournisseur)
        {
            // Each call uses a new EcritureRulesManager in creation mode
            // (estEcritureEnModification false).
            var brMvtTva = CreerMouvementTVA(mouvement, new EcritureRulesManager(), ecriture, fournisseur, false);
            if (brMvtTva.IsSuccess && brMvtTva.Value != null)
            {
                // The TVA movement shares the date and piece number of the movement it follows.
                brMvtTva.Value.MvtInfosBase.DatePiece = mouvementPrecedent.MvtInfosBase.DatePiece;
                brMvtTva.Value.MvtInfosBase.NoPiece = mouvementPrecedent.MvtInfosBase.NoPiece;
            }
            return brMvtTva;
        }

        /// <summary>
        /// Creates a blank movement whose four info parts share one new Id and takes ClasseEcriture
        /// from the journal. A failed journal lookup is merged but the movement is still returned,
        /// so callers that test IsSuccess leave it out.
        /// </summary>
        private static BusinessResult<Ecritures.Mouvement> RenseignerMvt(Guid dossierId, Guid exerciceId, Guid journalId, Guid periodeId, Guid ecritureId, DateTime? datePiece, IFournisseurDonneesEcriture fournisseur)
        {
            BusinessResult<Ecritures.Mouvement> br = new BusinessResult<Ecritures.Mouvement>();
            br.Value = new Ecritures.Mouvement();
            br.Value.MvtInfosBase = new MvtInfosBase();
            br.Value.MvtInfosComplementaire = new MvtInfosComplementaire();
            br.Value.MvtInfosSaisie = new MvtInfosSaisie();
            br.Value.MvtInfosTVA = new MvtInfosTVA();

            br.Value.Id = Guid.NewGuid();
            br.Value.MvtInfosBase.Id = br.Value.Id;
            br.Value.MvtInfosComplementaire.Id = br.Value.Id;
            br.Value.MvtInfosSaisie.Id = br.Value.Id;
            br.Value.MvtInfosTVA.Id = br.Value.Id;
            br.Value.DossierId = dossierId;
            // Starts with no due dates, as an empty list rather than null.
            br.Value.ListeEcheanceMouvement = new List<EcheanceMouvement>();

            var brJournal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
            br.Merge(brJournal);
            if (brJournal.IsSuccess && brJournal.Value != null)
            {
                br.Value.MvtInfosBase.ClasseEcriture = brJournal.Value.ClasseEcriture;
            }
            br.Value.MvtInfosBase.EcritureId = ecritureId;
            br.Value.MvtInfosBase.ExerciceId = exerciceId;
            br.Value.MvtInfosBase.PeriodeId = periodeId;
            br.Value.MvtInfosBase.DatePiece = datePiece;
            br.Value.MvtInfosComplementaire.EstModifiable = true;
            br.Value.MvtInfosComplementaire.EstVerrouille = false;
            br.Value.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Ecriture;
            return br;
        }

        /// <summary>
        /// Générer un mouvement à partir d'un mouvement relevé bancaire
        /// </summary>
        /// <param name="mvtReleve"></param>
        /// <returns></returns>
        public virtual BusinessResult<Ecritures.Mouvement> GenererPremierMouvement(MouvementReleve mvtReleve, Guid ecritureId, Guid periodeId, Guid journalId, decimal? montantDebitEcri, decimal? montantCreditEcri, DateTime? datePiece, int nombreDecimalesArrondi, IFournisseurDonneesEcriture fournisseur, Guid exerciceId)
        {

            // The movement is built in the same dossier, exercice, journal, period and date as the
            // entry.
            var br = RenseignerMvt(mvtReleve.DossierId, exerciceId, journalId, periodeId, ecritureId, datePiece, fournisseur);
            if (br.IsSuccess && br.Value != null)
            {
                br.Value.MvtInfosBase.CompteId = mvtReleve.CompteId;

                // The line amounts are used when either side is set. Only when both are null does
                // it fall back to the entry amounts with sides swapped: an entry with credit 100
                // and no debit gives this movement a debit of 100 and no credit, while
                // GenererMouvementComplementaire puts the credit of 100 on the bank account.
                if (mvtReleve.MontantDebit != null || mvtReleve.MontantCredit != null)
                {
                    br.Value.MvtInfosBase.MontantDebit = mvtReleve.MontantDebit;
                    br.Value.MvtInfosBase.MontantCredit = mvtReleve.MontantCredit;
                }
                else
                {
                    // Si le montant de l'opération est de 0, on prend père et mère aussi pour gérer ce cas
                    br.Value.MvtInfosBase.MontantDebit = montantCreditEcri;
                    br.Value.MvtInfosBase.MontantCredit = montantDebitEcri;
                }

                br.Value.MvtInfosSaisie.Date1 = mvtReleve.Date1;
                br.Value.MvtInfosSaisie.Date2 = mvtReleve.Date2;
                br.Value.MvtInfosSaisie.Libelle = mvtReleve.Libelle;
                if (!String.IsNullOrWhiteSpace(mvtReleve.Numero)) //Ne pas supprimer le numéro car il est lié à l'échéance
                {
                    br.Value.MvtInfosSaisie.Numero = mvtReleve.Numero;
                }
                br.Value.MvtInfosSaisie.Quantite1 = mvtReleve.Quantite1;
                br.Value.MvtInfosSaisie.Quantite2 = mvtReleve.Quantite2;
                br.Value.MvtInfosTVA.TVAId = mvtReleve.TvaId;
                br.Value.MvtInfosTVA.TauxTVA = mvtReleve.TauxTva;
                // The type is set to DéductibleOuCollecté only when a TVA id is present; otherwise
                // the new MvtInfosTVA keeps its default.
                if (!GuidHelper.IsNullOrEmpty(br.Value.MvtInfosTVA.TVAId))
                {
                    br.Value.MvtInfosTVA.TypeMouvementTVA = Ecritures.Enumerations.TypeMouvementTVA.DéductibleOuCollecté;
                }

                // Analytic lines are copied into a new list owned by the movement; with none, the
                // movement's list is left as it is.
                if (!mvtReleve.ListeAffectationAnalytique.IsNullOrEmpty())
                {
                    br.Value.ListeAffectationAnalytique = new List<LigneAffectationAnalytique>();
                    br.Value.ListeAffectationAnalytique.AddRange(mvtReleve.ListeAffectationAnalytique);
                }
            }
            return br;
        }

        /// <summary>
        /// Genere une liste de mouvement avec ventilation
        /// </summary>
        /// <param name="operation"></param>
        /// <param name="ecritureGeneree"></param>
        /// <param name="compteBanqueId"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public virtual BusinessResult<List<Ecritures.Mouvement>> GenererListeMvtOperationVentilee(OperationReleveBancaire operation, Ecriture ecritureGeneree, Guid compteBanqueId, IFournisseurDonneesEcriture fournisseur)
        {
            var br = new BusinessResult<List<Ecritures.Mouvement>>();
            br.Value = new List<Ecritures.Mouvement>();

            // NonDefinie is used when the journal can't be read; the journal error is still merged
            // and turns the result into a failure.
            ClasseEcriture classEcri = ClasseEcriture.NonDefinie;
            var brJournal = fournisseur.DonnerJournal(ecritureGeneree.DossierId, ecritureGeneree.EcritureInfosBase.ExerciceId,
                ecritureGeneree.EcritureInfosBase.JournalId);
            br.Merge(brJournal);
            if (brJournal.IsSuccess && brJournal.Value != null)
            {
                classEcri = brJournal.Value.ClasseEcriture;
            }

            // A copy of the entry that collects the converted movements, so each TVA computation
            // sees the lines before it and its own line.
            var clonedEcriture = ecritureGeneree.DeepCopy();
            clonedEcriture.ListeMouvement = new List<Ecritures.Mouvement>();

            foreach (MouvementReleve mouvementReleve in operation.ListeMouvement)
            {
                // Each movement keeps the statement line's Id and NoOrdre, and the caller
                // renumbers NoOrdre afterwards.
                Mouvement mouvement = MouvementReleveVersMouvement(mouvementReleve, ecritureGeneree.EcritureInfosBase.ExerciceId, ecritureGeneree.Id, fournisseur);
                if (mouvement != null)
                {
                    // Class, provenance, flags, period, date and entry link are set from the
                    // generated entry, overriding what the conversion put there.
                    mouvement.MvtInfosBase.ClasseEcriture = classEcri;
                    mouvement.MvtInfosTVA.ProvenanceMouvement = ProvenanceMouvement.Ecriture;
                    mouvement.MvtInfosComplementaire.EstModifiable = true;
                    mouvement.MvtInfosComplementaire.EstVerrouille = false;
                    mouvement.MvtInfosBase.PeriodeId = ecritureGeneree.EcritureInfosBase.PeriodeId;
                    mouvement.MvtInfosBase.DatePiece = ecritureGeneree.EcritureInfosBase.DatePiece;
                    mouvement.MvtInfosBase.EcritureId = ecritureGeneree.Id;
                    // A blank number is stored as null rather than as whitespace.
                    if (string.IsNullOrWhiteSpace(mouvement.MvtInfosSaisie.Numero))
                    {
                        mouvement.MvtInfosSaisie.Numero = null;
                    }

                    br.Value.Add(mouvement);

                    clonedEcriture.ListeMouvement.Add(mouvement);

                    // Unlike the single-line path, a TVA movement here also needs a TVA amount on
                    // either side, not just a TVA id.
                    if (!GuidHelper.IsNullOrEmpty(mouvementReleve.TvaId)
                        && (mouvementReleve.MontantTvaDebit != null || mouvementReleve.MontantTvaCredit != null))
                    {
                        var brMvtTva = AjouterMouvementTVA(mouvementReleve, clonedEcriture, mouvement, fournisseur);
                        br.Merge(brMvtTva);

                        if (br.IsSuccess && brMvtTva.Value != null)
                        {
                            br.Value.Add(brMvtTva.Value);
                        }
                    }
                }
                else
                {
                    break;
                }
            }

            // The bank counterpart is built only when there was no error and at least one movement
            // exists. Its label and number come from the first and last items of the list, and the
            // last can be a TVA movement: for lines A and B where B has TVA, the list is [A, B,
            // TVA of B].
            if (br.IsSuccess && br.Value.HasElement())
            {
                //création de l'opération complémentaire
                var brMvtComplementaire = GenererMouvementComplementaire(ecritureGeneree.Id, ecritureGeneree.EcritureInfosBase,
                                                    compteBanqueId, ecritureGeneree.DossierId, br.Value[0].MvtInfosSaisie.Libelle,
                                                    br.Value[br.Value.Count - 1].MvtInfosSaisie.Libelle,
                                                    br.Value[0].MvtInfosSaisie.Numero,
                                                    br.Value[br.Value.Count - 1].MvtInfosSaisie.Numero, fournisseur);
                br.Merge(brMvtComplementaire);

                if (brMvtComplementaire.IsSuccess && brMvtComplementaire.Value != null)
                {
                    br.Value.Add(brMvtComplementaire.Value);
                }
            }

            return br;
        }


        /// <summary>
        /// Convertir MouvementReleve en Mouvement pour affectation dans l'écriture
        /// </summary>
        /// <param name="mouvementReleve"></param>
        /// <returns></returns>
        static Mouvement MouvementReleveVersMouvement(MouvementReleve mouvementReleve, Guid idExercice, Guid ecritureId, IFournisseurDonneesEcriture fournisseur)
        {
            // Unlike RenseignerMvt, this reuses the statement line's Id and sets it only on the
            // movement itself, not on its info parts.
            Mouvement mouvement = new Mouvement();
            MvtInfosBase mvtInfosBase = new MvtInfosBase();
            MvtInfosTVA mvtInfosTVA = new MvtInfosTVA();
            MvtInfosSaisie mvtInfosSaisie = new MvtInfosSaisie();
            MvtInfosComplementaire mvtInfosComplementaire = new MvtInfosComplementaire();

            mouvement.Id = mouvementReleve.Id;
            mouvement.DossierId = mouvementReleve.DossierId;
            mouvement.MvtInfosBase = mvtInfosBase;
            mouvement.MvtInfosTVA = mvtInfosTVA;
            mouvement.MvtInfosSaisie = mvtInfosSaisie;
            mouvement.MvtInfosComplementaire = mvtInfosComplementaire;

            mvtInfosBase.CompteId = mouvementReleve.CompteId;
            mvtInfosSaisie.Date1 = mouvementReleve.Date1;
            mvtInfosSaisie.Date2 = mouvementReleve.Date2;
            mouvement.DossierId = mouvementReleve.DossierId;
            mvtInfosSaisie.Libelle = mouvementReleve.Libelle;
            mvtInfosBase.MontantCredit = mouvementReleve.MontantCredit;
            mvtInfosBase.MontantDebit = mouvementReleve.MontantDebit;
            mvtInfosSaisie.Numero = mouvementReleve.Numero;
            mvtInfosBase.NoOrdre = mouvementReleve.NoOrdre;
            mvtInfosSaisie.Quantite1 = mouvementReleve.Quantite1;
            mvtInfosSaisie.Quantite2 = mouvementReleve.Quantite2;
            mvtInfosTVA.TauxTVA = mouvementReleve.TauxTva;
            mvtInfosTVA.TVAId = mouvementReleve.TvaId;
            mvtInfosBase.EcritureId = ecritureId;
            mvtInfosBase.ExerciceId = idExercice;
            // Set first as the default; MouvementRules.MettreAJourTypeMouvementTva can then change
            // it based on the movement's data.
            mvtInfosTVA.TypeMouvementTVA = Enumerations.TypeMouvementTVA.DéductibleOuCollecté;
            MouvementRules.MettreAJourTypeMouvementTva(mouvement, fournisseur);
            // A NoOrdre of 0 from the statement line is raised to 1.
            if (mvtInfosBase.NoOrdre == 0)
            {
                mvtInfosBase.NoOrdre = 1;
            }


            return mouvement;
        }
        #endregion

    }
}
