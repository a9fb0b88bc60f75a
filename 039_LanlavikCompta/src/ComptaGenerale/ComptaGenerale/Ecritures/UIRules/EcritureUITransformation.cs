/*
 * Converts accounting entries between their stored form (Ecriture with separate base,
 * complementary, input and comment blocks) and the editing form (EcritureUI), in both directions
 * and for single entries or lists. From stored to editing form, the complementary block is copied
 * first because the base block reads the currency and currency amounts it sets. Movements are then
 * converted, which also sets the lock flag and collects one key per VAT movement, and
 * AlimenterRecapTVA uses these to decide whether to turn VAT movements into recap lines. From
 * editing to stored form, the blocks are rebuilt and each movement is converted, with generated
 * VAT movements and currency rounding gaps handled along the way. Errors from each step are merged
 * into the returned BusinessResult, and a value is still returned when a step fails.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Devises;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// Stateless: every dependency (data provider, rule objects, display mode) comes in as a
    /// parameter, so the methods can be called from any context without setup.
    /// </summary>
    public static class EcritureUITransformation
    {
        #region Ecriture to EcritureUI
        /// <summary>
        /// Convertit une écriture en ecritureUI
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="ecritureRules"></param>
        /// <param name="ecritureUIRules"></param>
        /// <param name="modeAffichage"></param>
        /// <returns></returns>
        public static BusinessResult<EcritureUI> EcritureVersEcritureUI(Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, EcritureRules ecritureRules, SaisieEcrituresUIRulesBase ecritureUIRules, ModeAffichageSaisieEcriture modeAffichage)
        {
            // Passes estRecapTVAParametre as false, so no VAT keys are collected and
            // AlimenterRecapTVA returns at once: entries converted through this overload never get
            // recap lines and keep all their VAT movements.
            return EcritureVersEcritureUI(ecriture, fournisseurDonnees, ecritureRules, ecritureUIRules, modeAffichage, false);
        }

        /// <summary>
        /// Convertit une écriture en ecritureUI
        /// </summary>
        /// <param name="ecriture"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="ecritureRules"></param>
        /// <param name="ecritureUIRules"></param>
        /// <param name="modeAffichage"></param>
        /// <param name="estRecapTVAParametre"></param>
        /// <returns></returns>
        public static BusinessResult<EcritureUI> EcritureVersEcritureUI(Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, EcritureRules ecritureRules, SaisieEcrituresUIRulesBase ecritureUIRules, ModeAffichageSaisieEcriture modeAffichage, bool estRecapTVAParametre)
        {
            // Collects the outcome of every step below; a failing step does not stop the
            // conversion, it only marks this result.
            BusinessResult<EcritureUI> resultat = new BusinessResult<EcritureUI>();

            EcritureUI resultatEcritureUI = new EcritureUI()
            {
                Id = ecriture.Id,
                DossierId = ecriture.DossierId,
            };

            // On complète les informations compl
            if (ecriture.EcritureInfosComplementaire != null)
            {
                // Must run before the base block: CompleterEcritureUIInfosBase reads DeviseId and
                // the currency amounts set here to choose which debit and credit to show. Without
                // a complementary block, DeviseId stays unset and the base amounts are used.
                CompleterEcritureUIInfosCompl(resultatEcritureUI, ecriture.EcritureInfosComplementaire);
            }

            // On complète les informations de Base
            if (ecriture.EcritureInfosBase != null)
            {
                // Also resolves the counterpart account and the piece date, both of which may call
                // the data provider; their errors are merged but conversion goes on.
                BusinessResult resultatCompleterPorte = CompleterEcritureUIInfosBase(resultatEcritureUI, ecriture.EcritureInfosBase, ecriture.DossierId, ecritureRules, ecritureUIRules, fournisseurDonnees);
                resultat.Merge(resultatCompleterPorte);
            }

            if (ecriture.EcritureInfosSaisie != null)
            {
                // DateEcheance copied here can be replaced further down by the first due date
                // found on a movement.
                CompleterEcritureUIInfosSaisie(resultatEcritureUI, ecriture.EcritureInfosSaisie);
            }

            // The comment block is optional; when it is missing, Commentaire stays at its default.
            if (ecriture.EcritureCommentaire != null)
            {
                resultatEcritureUI.Commentaire = ecriture.EcritureCommentaire.Commentaire;
            }

            resultatEcritureUI.ListeDocumentEcriture = new List<Document>();
            if (ecriture.ListeDocument == null)
            {
                // This writes back into the input entity, so after the call the caller's Ecriture
                // has a non-null document list.
                ecriture.ListeDocument = new List<Document>();
            }

            // The source list cannot be null here thanks to the step above.
            resultatEcritureUI.ListeDocumentEcriture = CloneableManager.DeepCopy(ecriture.ListeDocument);
            resultatEcritureUI.PossedeDocumentAssocie = ecriture.PossedeDocumentAssocie;
            // Starts empty so the recap list is never null on the result, even when no recap is
            // built.
            resultatEcritureUI.ListeEcritureRecapTVA = new List<EcritureRecapTVA>();

            // Stays false when the entity has no movement list, which keeps AlimenterRecapTVA from
            // building a recap.
            bool uniciteMouvementTVA = false;
            if (ecriture.ListeMouvement != null)
            {
                // Filled by ListeMouvementVersListeMouvementUI with one key per unlocked VAT
                // movement, made of the VAT id followed by the formatted rate.
                List<string> listeCleMouvementTVA = new List<string>();

                // This call also sets resultatEcritureUI.EstVerrouillee from the movements, which
                // AlimenterRecapTVA reads later.
                var resultatListeMouvementPorte = ListeMouvementVersListeMouvementUI(ecriture, resultatEcritureUI, fournisseurDonnees, ecritureRules, modeAffichage, estRecapTVAParametre, listeCleMouvementTVA);
                resultatEcritureUI.ListeMouvement = resultatListeMouvementPorte.Value;
                resultat.Merge(resultatListeMouvementPorte);

                // True only when at least one key exists and no key repeats. Keys K1, K2 give
                // true; K1, K1 give false because the same VAT id and rate appear twice; no keys
                // give false.
                uniciteMouvementTVA = listeCleMouvementTVA.HasElement() && !DetecterPresenceDoublon(listeCleMouvementTVA);
            }

            // When the entity's list is empty, the loop is skipped and the due date from the input
            // block stays.
            if (!ecriture.ListeMouvement.IsNullOrEmpty())
            {
                foreach (MouvementUI mouv in resultatEcritureUI.ListeMouvement)
                {
                    //MANTIS 62359 : on met a jour l'ecriture avec la premiere date d'echeance trouvée dans les mouvements
                    if (mouv.ListeEcheanceMouvement != null && mouv.ListeEcheanceMouvement.Count > 0)
                    {
                        // Movements are taken in list order and the first one that has any due
                        // date wins; later movements are ignored because of the break.
                        resultatEcritureUI.DateEcheance = mouv.ListeEcheanceMouvement[0].DateEcheance;
                        break;
                    }
                }
            }

            // Runs last because it needs the converted movements, the lock flag and the uniqueness
            // flag computed above; it may remove VAT movements from ListeMouvement.
            resultat.Merge(AlimenterRecapTVA(resultatEcritureUI, estRecapTVAParametre, uniciteMouvementTVA, fournisseurDonnees, ecritureUIRules));

            resultat.Value = resultatEcritureUI;

            return resultat;
        }

        /// <summary>
        /// Strings are compared with the default ordinal string equality of HashSet, so keys that
        /// differ only by case count as different. Stops at the first repeated key; an empty list
        /// returns false, and a null list makes the foreach throw NullReferenceException.
        /// </summary>
        public static bool DetecterPresenceDoublon(List<string> listeCleMvtTVA)
        {
            bool doublonDetecte = false;
            HashSet<string> uniqueStrings = new HashSet<string>();

            foreach (string mvt in listeCleMvtTVA)
            {
                // HashSet.Add returns false when the key is already present, which is the
                // duplicate signal.
                if (!uniqueStrings.Add(mvt))
                {
                    doublonDetecte = true;
                    break;
                }
            }

            return doublonDetecte;
        }

        /// <summary>
        /// Entry point used on the stored-to-editing path: when the setting is on, the recap list
        /// is reset and then rebuilt only if the entry is neither in a VAT declaration nor locked,
        /// its VAT keys are unique, its input mask allows a recap, its journal has class CA or AC,
        /// and the counterpart-account rule agrees. When the setting is off, the existing recap
        /// list is left untouched.
        /// </summary>
        public static BusinessResult AlimenterRecapTVA(EcritureUI ecritureUI, bool estRecapTVAParametre, bool uniciteMvtTVA, IFournisseurDonneesSaisieEcriture fournisseurDonnees, SaisieEcrituresUIRulesBase ecritureUIRules)
        {
            BusinessResult resultatAlimenterRecapTVA = new BusinessResult();

            if (estRecapTVAParametre)
            {
                // Reset happens before the checks, so an entry that fails any condition ends with
                // an empty recap list, not a stale one.
                ecritureUI.ListeEcritureRecapTVA = new List<EcritureRecapTVA>();

                // The cheap flags are tested first; because && short-circuits, the mask rule is
                // asked only when all three flags pass.
                if (!ecritureUI.EstDansDeclTVA && !ecritureUI.EstVerrouillee && uniciteMvtTVA && ecritureUIRules.EstMasqueSaisieAutorisePrRecapTva(ecritureUI.MasqueSaisieEcriture))
                {
                    // The journal is looked up through the provider rather than passed in; a
                    // failed or null lookup leaves the recap empty while its error is merged.
                    BusinessResult<Journal> resultatObtenirJournal = fournisseurDonnees.DonnerJournal(ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.JournalId);
                    resultatAlimenterRecapTVA.Merge(resultatObtenirJournal);
                    if (resultatObtenirJournal.IsSuccess && resultatObtenirJournal.Value != null)
                    {
                        // Only journals of class CA or AC can carry a recap; any other class
                        // leaves the list empty with a successful result.
                        if (resultatObtenirJournal.Value.ClasseEcriture == ClasseEcriture.CA || resultatObtenirJournal.Value.ClasseEcriture == ClasseEcriture.AC)
                        {
                            // Can still refuse the recap based on the entry's counterpart account;
                            // a failure of this rule is merged and also blocks the recap.
                            BusinessResult<bool> resultatObtenirType = ecritureUIRules.EstRecapTvaAAfficherSelonCptContrepartie(ecritureUI, fournisseurDonnees);
                            resultatAlimenterRecapTVA.Merge(resultatObtenirType);
                            if (resultatObtenirType.IsSuccess && resultatObtenirType.Value)
                            {
                                // Calls the private overload that does the actual building and VAT
                                // movement removal.
                                resultatAlimenterRecapTVA.Merge(AlimenterRecapTVA(ecritureUI, fournisseurDonnees, ecritureUIRules));
                            }
                        }
                    }
                }
            }

            return resultatAlimenterRecapTVA;
        }

        /// <summary>
        /// Variant for callers that already know the journal class and hold separate key lists for
        /// HT and VAT movements; no journal is fetched here. The same flags and mask are checked,
        /// and uniqueness is judged by EstEcritureAvecMvtTvaUniqueParCoupleCodeTauxTva over both
        /// lists.
        /// </summary>
        public static BusinessResult AlimenterRecapTVA(EcritureUI ecritureUI, bool estRecapTVAParametre, List<string> listeCleMvtTVA, List<string> listeCleMvtHT, ClasseEcriture classeJournal, IFournisseurDonneesSaisieEcriture fournisseurDonnees, SaisieEcrituresUIRulesBase ecritureUIRules)
        {
            BusinessResult resultatAlimenterRecapTVA = new BusinessResult();

            if (estRecapTVAParametre)
            {
                ecritureUI.ListeEcritureRecapTVA = new List<EcritureRecapTVA>();
                // An entry already in a VAT declaration or locked keeps its VAT movements and gets
                // no recap.
                if (!ecritureUI.EstDansDeclTVA && !ecritureUI.EstVerrouillee)
                {
                    if (classeJournal == ClasseEcriture.CA || classeJournal == ClasseEcriture.AC)
                    {
                        if (ecritureUIRules.EstMasqueSaisieAutorisePrRecapTva(ecritureUI.MasqueSaisieEcriture))
                        {
                            BusinessResult<bool> resultatObtenirType = ecritureUIRules.EstRecapTvaAAfficherSelonCptContrepartie(ecritureUI, fournisseurDonnees);
                            resultatAlimenterRecapTVA.Merge(resultatObtenirType);
                            // The uniqueness rule is evaluated last, so it runs only after the
                            // counterpart rule has succeeded and returned true.
                            if (resultatObtenirType.IsSuccess && resultatObtenirType.Value && SaisieSurPieceEcritureUIRules.EstEcritureAvecMvtTvaUniqueParCoupleCodeTauxTva(listeCleMvtHT, listeCleMvtTVA))
                            {
                                resultatAlimenterRecapTVA.Merge(AlimenterRecapTVA(ecritureUI, fournisseurDonnees, ecritureUIRules));
                            }
                        }
                    }
                }
            }

            return resultatAlimenterRecapTVA;
        }

        /// <summary>
        /// Turns every VAT movement that has a VAT id into a recap line, then removes those
        /// movements and renumbers the rest. All or nothing: if any line fails or comes back null,
        /// the list is cleared, the loop stops and the movements are left as they were.
        /// </summary>
        private static BusinessResult AlimenterRecapTVA(EcritureUI ecritureUI, IFournisseurDonneesSaisieEcriture fournisseurDonnees, SaisieEcrituresUIRulesBase ecritureUIRules)
        {
            BusinessResult resultatAlimenterRecapTVA = new BusinessResult();
            // The currency's decimal count is used for every recap line; at this point the result
            // holds only this lookup, so a failure here skips the whole building step.
            BusinessResult<short> resultatObtenirPrecision = fournisseurDonnees.DonnerNbDecimalMontant(ecritureUI.DeviseId);
            resultatAlimenterRecapTVA.Merge(resultatObtenirPrecision);
            if (resultatAlimenterRecapTVA.IsSuccess)
            {
                // Direction of the whole entry, derived from its debit and credit, shared by every
                // recap line conversion below.
                SensMontant? sensMontant = EcritureRules.DeterminerSensMontant(ecritureUI.MontantDebit, ecritureUI.MontantCredit);
                
                //set des NoOrdre pour suppression des mvts TVA une fois la ligne créée
                HashSet<int> setNoOrdre = new HashSet<int>();

                //Ajout des lignes de type TVA
                foreach (MouvementUI mouvement in ecritureUI.ListeMouvement)
                {
                    // A movement qualifies only when it is typed as VAT and carries a non-empty
                    // VAT id; HT and other movements stay in the list.
                    if (mouvement.TypeMouvementTVA != null && mouvement.TypeMouvementTVA == TypeMouvementTVA.TVA
                        && !GuidHelper.IsNullOrEmpty(mouvement.TVAId))
                    {
                        var resultatMouvementUIVersEcritureRecapTVA = EcritureRecapTVATransformation.MouvementUIVersEcritureRecapTVA(mouvement, sensMontant, resultatObtenirPrecision.Value, fournisseurDonnees, ecritureUIRules);
                        resultatAlimenterRecapTVA.Merge(resultatMouvementUIVersEcritureRecapTVA);

                        if (resultatMouvementUIVersEcritureRecapTVA.IsSuccess && resultatMouvementUIVersEcritureRecapTVA.Value != null)
                        {
                            ecritureUI.ListeEcritureRecapTVA.Add(resultatMouvementUIVersEcritureRecapTVA.Value);
                            // The order number is remembered for removal after the loop; if two
                            // movements share an order number, both are removed.
                            setNoOrdre.Add(mouvement.NoOrdre);
                        }
                        else
                        {
                            // Discards lines already built; since the list is then empty, the
                            // removal block below is skipped and no movement is lost.
                            ecritureUI.ListeEcritureRecapTVA.Clear();
                            break;
                        }
                    }
                }

                //suppression des mvts Tva includs dans les lignes ITT
                if (resultatAlimenterRecapTVA.IsSuccess && !ecritureUI.ListeEcritureRecapTVA.IsNullOrEmpty())
                {
                    // Removes exactly the movements that produced a recap line, matched by order
                    // number.
                    ecritureUI.ListeMouvement.RemoveAll(m => setNoOrdre.Contains(m.NoOrdre));

                    // Renumbers the remaining movements from 1 without gaps. Example: movements 1,
                    // 2, 3, 4 where 2 and 4 were VAT become movements 1 and 3, renumbered 1 and 2.
                    for (int i = 0; i < ecritureUI.ListeMouvement.Count; i++)
                    {
                        ecritureUI.ListeMouvement[i].NoOrdre = i + 1; // +1 pour start a l'index 1
                    }

                    // Lines are sorted by VAT code, then by rate within the same code; OrderBy is
                    // stable, so ties keep movement order.
                    ecritureUI.ListeEcritureRecapTVA = ecritureUI.ListeEcritureRecapTVA
                    .OrderBy(ligne => ligne.CodeTva)
                    .ThenBy(ligne => ligne.Taux)
                    .ToList();
                }
            }

            return resultatAlimenterRecapTVA;
        }

        private static void CompleterEcritureUIInfosSaisie(EcritureUI ecritureUI, EcritureInfosSaisie ecritureInfosSaisie)
        {
            // Straight field copy of the input block; DateEcheance may later be replaced by a
            // movement's due date in EcritureVersEcritureUI.
            ecritureUI.DateFacture = ecritureInfosSaisie.DateFacture;
            ecritureUI.EstSaisieLibLibre = ecritureInfosSaisie.EstSaisieLibLibre;
            ecritureUI.NoFacture = ecritureInfosSaisie.NoFacture;
            ecritureUI.TypeDocument = ecritureInfosSaisie.TypeDocument;
            ecritureUI.ModeReglementId = ecritureInfosSaisie.ModeReglementId;
            ecritureUI.DateEcheance = ecritureInfosSaisie.DateEcheance;
        }

        /// <summary>
        /// Fills the header from the base block and decides which amounts to show, which
        /// counterpart account to use and which piece date to display. Depends on DeviseId and the
        /// currency amounts already copied from the complementary block.
        /// </summary>
        private static BusinessResult CompleterEcritureUIInfosBase(EcritureUI ecritureUI, EcritureInfosBase ecritureInfosBase, Guid dossierId, EcritureRules ecriRules, SaisieEcrituresUIRulesBase ecriUIRules, IFournisseurDonneesSaisieEcriture fournisseurDonnees)
        {
            BusinessResult resultatMiseAJourEcritureInfosBase = new BusinessResult();

            ecritureUI.ExerciceId = ecritureInfosBase.ExerciceId;
            ecritureUI.JournalId = ecritureInfosBase.JournalId;

            var resultatPorteDeviseBase = fournisseurDonnees.DonnerDeviseBase();
            //gestion d'affichage et de saisie des montants en devise de tenue ou devise de base
            resultatMiseAJourEcritureInfosBase.Merge(resultatPorteDeviseBase);
            // Base amounts are shown when the entry has no currency or its currency matches the
            // base currency, ignoring case. Example: base currency EUR with DeviseId "eur" shows
            // the base amounts; DeviseId USD shows the currency amounts instead.
            if (string.IsNullOrWhiteSpace(ecritureUI.DeviseId) || string.Equals(ecritureUI.DeviseId, resultatPorteDeviseBase.Value, StringComparison.CurrentCultureIgnoreCase))
            {
                ecritureUI.MontantDebit = ecritureInfosBase.MontantDebit;
                ecritureUI.MontantCredit = ecritureInfosBase.MontantCredit;
            }
            else
            {
                // For a foreign currency entry, the currency amounts move into the main debit and
                // credit and the currency fields are reset to their default, so the screen holds
                // one set of amounts.
                ecritureUI.MontantDebit = ecritureUI.MontantDebitDevise;
                ecritureUI.MontantCredit = ecritureUI.MontantCreditDevise;
                ecritureUI.MontantCreditDevise = default;
                ecritureUI.MontantDebitDevise = default;
            }

            ecritureUI.Libelle = ecritureInfosBase.Libelle;
            ecritureUI.NoPiece = ecritureInfosBase.NoPiece;
            ecritureUI.PeriodeId = ecritureInfosBase.PeriodeId;
            ecritureUI.ProvenanceEcriture = ecritureInfosBase.ProvenanceEcriture;

            //Si droit CP par défaut, on prend cptde contrepartie de saisie du journal
            var resultatDroits = ecriUIRules.DonnerDroitsCptContrepartieLigneEntete(ecritureUI.DossierId,
                ecritureUI.ExerciceId,
                ecritureUI.JournalId,
                fournisseurDonnees);

            resultatMiseAJourEcritureInfosBase.Merge(resultatDroits);
            // The journal's default counterpart account is used only when everything so far
            // succeeded and the user's right on the header counterpart field is None; if an
            // earlier step failed, for example the base currency lookup, the stored account is
            // kept.
            if (resultatMiseAJourEcritureInfosBase.IsSuccess && resultatDroits.Value == RightType.None)
            {
                var resultatCptContrepartieSaisie = SaisieEcrituresRulesBase.DonnerCptContrepartieSuivantJnl(
                    ecritureUI.DossierId, ecritureUI.ExerciceId, ecritureUI.JournalId, fournisseurDonnees);
                resultatMiseAJourEcritureInfosBase.Merge(resultatCptContrepartieSaisie);
                if (resultatMiseAJourEcritureInfosBase.IsSuccess)
                {
                    // Set only when the journal lookup also succeeded; on failure
                    // CompteContrepartieId is not assigned by this method.
                    ecritureUI.CompteContrepartieId = resultatCptContrepartieSaisie.Value;
                }
            }
            else
            {
                ecritureUI.CompteContrepartieId = ecritureInfosBase.CompteContrepartieId;
            }

            //La date de pièce doit être égale à la date de période pour les saisies en HT mensuelles hors situation, sauf dans le cas d'une écriture en saisie libre
            if (ecritureInfosBase.DatePiece != null)
            {
                // For monthly input outside a situation, the displayed piece date is replaced by
                // the value from GetLastDayOfMonthDate; otherwise, or when the rule fails, the
                // stored date is shown.
                var resultatEstSaisieMensuelle = ecriRules.EstSaisieMensuelleHorsSituation(ecritureInfosBase.ProvenanceEcriture,
                dossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId, fournisseurDonnees);
                resultatMiseAJourEcritureInfosBase.Merge(resultatEstSaisieMensuelle);
                if (resultatEstSaisieMensuelle.IsSuccess && resultatEstSaisieMensuelle.Value)
                {
                    ecritureUI.DatePiece = DateTimeHelper.GetLastDayOfMonthDate(ecritureInfosBase.DatePiece);
                }
                else
                {
                    ecritureUI.DatePiece = ecritureInfosBase.DatePiece;
                }
            }
            else
            {
                // A null piece date stays null and no rule lookup is made.
                ecritureUI.DatePiece = ecritureInfosBase.DatePiece;
            }

            return resultatMiseAJourEcritureInfosBase;
        }

        private static void CompleterEcritureUIInfosCompl(EcritureUI ecritureUI, EcritureInfosComplementaire ecritureInfosComplementaire)
        {
            // Straight copy of the complementary block; it includes DeviseId, TauxChange and the
            // currency amounts that CompleterEcritureUIInfosBase reads next.
            ecritureUI.DateDerniereModif = ecritureInfosComplementaire.DateDerniereModif;
            ecritureUI.CollaCreation = ecritureInfosComplementaire.CollaCreation;
            ecritureUI.DateValidation = ecritureInfosComplementaire.DateValidation;
            ecritureUI.EstExporte = ecritureInfosComplementaire.EstExporte;
            ecritureUI.EstModifiable = ecritureInfosComplementaire.EstModifiable;
            ecritureUI.EstDansDeclTVA = ecritureInfosComplementaire.EstDansDeclTVA;
            ecritureUI.EstValide = ecritureInfosComplementaire.EstValide;
            ecritureUI.NoFiscal = ecritureInfosComplementaire.NoFiscal;
            ecritureUI.NoOrdre = ecritureInfosComplementaire.NoOrdre;
            ecritureUI.OrigineEcriture = ecritureInfosComplementaire.OrigineEcriture;
            ecritureUI.DeviseId = ecritureInfosComplementaire.DeviseId;
            ecritureUI.TauxChange = ecritureInfosComplementaire.TauxChange;
            ecritureUI.MontantCreditDevise = ecritureInfosComplementaire.MontantCreditDevise;
            ecritureUI.MontantDebitDevise = ecritureInfosComplementaire.MontantDebitDevise;
            ecritureUI.SiteCreation = ecritureInfosComplementaire.SiteCreation;
            ecritureUI.DateCreation = ecritureInfosComplementaire.DateCreation;
            ecritureUI.MasqueSaisieEcriture = ecritureInfosComplementaire.MasqueSaisieEcriture;
        }
        #endregion Ecriture to EcritureUI

        #region ecritureUI to Ecriture
        /// <summary>
        /// Converti un ecritureUI en écriture
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="ecritureUIRules"></param>
        /// <param name="ecritureRules"></param>
        /// <param name="estEcritureEnModification"></param>
        /// <returns></returns>
        public static BusinessResult<Ecriture> EcritureUIVersEcriture(EcritureUI ecritureUI, IFournisseurDonneesSaisieEcriture fournisseurDonnees, EcritureUIRules ecritureUIRules, EcritureRules ecritureRules, bool estEcritureEnModification)
        {
            // Builds a new entity rather than updating an existing one; all four sub-blocks are
            // always created, so the result never has a null block even when the editing form is
            // sparse.
            BusinessResult<Ecriture> result = new BusinessResult<Ecriture>();
            Ecriture ecritureCompleter = new Ecriture();
            EcritureInfosComplementaire ecritureInfosComplementaire = new EcritureInfosComplementaire();
            EcritureInfosBase ecritureInfosBase = new EcritureInfosBase();
            EcritureInfosSaisie ecritureInfosSaisie = new EcritureInfosSaisie();
            EcritureCommentaire ecritureCommentaire = new EcritureCommentaire();

            ecritureCompleter.Id = ecritureUI.Id;
            ecritureCompleter.DossierId = ecritureUI.DossierId;
            ecritureCompleter.EcritureInfosComplementaire = ecritureInfosComplementaire;
            ecritureCompleter.EcritureInfosBase = ecritureInfosBase;
            ecritureCompleter.EcritureInfosSaisie = ecritureInfosSaisie;
            ecritureCompleter.EcritureCommentaire = ecritureCommentaire;

            // The three block copies do not depend on each other; only the movement conversion
            // below reads back from the filled base block, for its period.
            CompleterEcritureInfosCompl(ecritureInfosComplementaire, ecritureUI);
            CompleterEcritureInfosBase(ecritureInfosBase, ecritureUI);
            CompleterEcritureInfosSaisie(ecritureInfosSaisie, ecritureUI);
            ecritureCommentaire.Commentaire = ecritureUI.Commentaire;

            // Documents are copied only when the editing form has a list; otherwise ListeDocument
            // keeps the value the new Ecriture was built with.
            if (ecritureUI.ListeDocumentEcriture != null)
            {
                if (ecritureCompleter.ListeDocument == null)
                {
                    ecritureCompleter.ListeDocument = new List<Document>();
                }

                ecritureCompleter.ListeDocument = CloneableManager.DeepCopy(ecritureUI.ListeDocumentEcriture);
            }

            if (ecritureUI.ListeMouvement != null)
            {
                // Starts empty; ListeMouvementUIVersListeMouvement appends to it and uses its
                // running Count to number movements.
                ecritureCompleter.ListeMouvement = new List<Mouvement>();
                var resultListeMouvement = ListeMouvementUIVersListeMouvement(ecritureUI, ecritureCompleter, fournisseurDonnees, ecritureUIRules, ecritureRules, estEcritureEnModification);
                result.Merge(resultListeMouvement);
            }

            // The entity is returned even when movement conversion failed, so callers must check
            // the result's success before saving.
            result.Value = ecritureCompleter;
            return result;
        }

        private static void CompleterEcritureInfosSaisie(EcritureInfosSaisie ecritureInfosSaisie, EcritureUI ecritureUI)
        {
            // The Id of the entry is repeated on each block so every block points at the same
            // entry.
            ecritureInfosSaisie.Id = ecritureUI.Id;
            ecritureInfosSaisie.DateFacture = ecritureUI.DateFacture;
            ecritureInfosSaisie.EstSaisieLibLibre = ecritureUI.EstSaisieLibLibre;
            ecritureInfosSaisie.NoFacture = ecritureUI.NoFacture;
            ecritureInfosSaisie.TypeDocument = ecritureUI.TypeDocument;
            ecritureInfosSaisie.ModeReglementId = ecritureUI.ModeReglementId;
            ecritureInfosSaisie.DateEcheance = ecritureUI.DateEcheance;
        }

        private static void CompleterEcritureInfosBase(EcritureInfosBase ecritureInfosBase, EcritureUI ecritureUI)
        {
            // MontantDebit and MontantCredit are copied exactly as held in the editing form.
            ecritureInfosBase.Id = ecritureUI.Id;
            ecritureInfosBase.ExerciceId = ecritureUI.ExerciceId;
            ecritureInfosBase.JournalId = ecritureUI.JournalId;
            ecritureInfosBase.MontantDebit = ecritureUI.MontantDebit;
            ecritureInfosBase.Libelle = ecritureUI.Libelle;
            ecritureInfosBase.MontantCredit = ecritureUI.MontantCredit;
            ecritureInfosBase.NoPiece = ecritureUI.NoPiece;
            ecritureInfosBase.PeriodeId = ecritureUI.PeriodeId;
            ecritureInfosBase.ProvenanceEcriture = ecritureUI.ProvenanceEcriture;
            ecritureInfosBase.DatePiece = ecritureUI.DatePiece;
            ecritureInfosBase.CompteContrepartieId = ecritureUI.CompteContrepartieId;
        }

        private static void CompleterEcritureInfosCompl(EcritureInfosComplementaire ecritureInfosComplementaire, EcritureUI ecritureUI)
        {
            // Copies the currency fields along with the audit and status fields.
            ecritureInfosComplementaire.Id = ecritureUI.Id;
            ecritureInfosComplementaire.DateDerniereModif = ecritureUI.DateDerniereModif;
            ecritureInfosComplementaire.CollaCreation = ecritureUI.CollaCreation;
            ecritureInfosComplementaire.DateValidation = ecritureUI.DateValidation;
            ecritureInfosComplementaire.EstExporte = ecritureUI.EstExporte;
            ecritureInfosComplementaire.EstModifiable = ecritureUI.EstModifiable;
            ecritureInfosComplementaire.EstDansDeclTVA = ecritureUI.EstDansDeclTVA;
            ecritureInfosComplementaire.EstValide = ecritureUI.EstValide;
            ecritureInfosComplementaire.NoFiscal = ecritureUI.NoFiscal;
            ecritureInfosComplementaire.NoOrdre = ecritureUI.NoOrdre;
            ecritureInfosComplementaire.OrigineEcriture = ecritureUI.OrigineEcriture;
            ecritureInfosComplementaire.TauxChange = ecritureUI.TauxChange;
            ecritureInfosComplementaire.SiteCreation = ecritureUI.SiteCreation;
            ecritureInfosComplementaire.DateCreation = ecritureUI.DateCreation;
            ecritureInfosComplementaire.MasqueSaisieEcriture = ecritureUI.MasqueSaisieEcriture;
            ecritureInfosComplementaire.DeviseId = ecritureUI.DeviseId;
            ecritureInfosComplementaire.MontantCreditDevise = ecritureUI.MontantCreditDevise;
            ecritureInfosComplementaire.MontantDebitDevise = ecritureUI.MontantDebitDevise;
        }
        #endregion ecritureUI to Ecriture

        #region ListeEcriture to ListeEcritureUI
        /// <summary>
        /// Converts each entry on its own; one failure does not stop the others, and its partial
        /// entry is still added. An empty input gives an empty list with a successful result, and a
        /// null input throws at Count.
        /// </summary>
        public static BusinessResult<List<EcritureUI>> ListeEcritureVersListeEcritureUI(List<Ecriture> listeEcriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, EcritureRules ecritureRules, SaisieEcrituresUIRulesBase ecritureUIRules, ModeAffichageSaisieEcriture modeAffichage, bool estRecapTVAParametre)
        {
            BusinessResult<List<EcritureUI>> resultat = new BusinessResult<List<EcritureUI>>();

            List<EcritureUI> listeEcritureUI = new List<EcritureUI>();
            if (listeEcriture.Count != 0)
            {
                foreach (Ecriture ecriture in listeEcriture)
                {
                    // Each entry is judged separately for its recap and lock state; nothing is
                    // shared between entries.
                    var resultatResultEcritureUI = EcritureVersEcritureUI(ecriture, fournisseurDonnees, ecritureRules, ecritureUIRules, modeAffichage, estRecapTVAParametre);
                    listeEcritureUI.Add(resultatResultEcritureUI.Value);
                    resultat.Merge(resultatResultEcritureUI);
                }
            }

            resultat.Value = listeEcritureUI;
            return resultat;
        }
        #endregion ListeEcriture to ListeEcritureUI

        #region ListeEcritureUI to ListeEcriture
        /// <summary>
        /// Reverse of the list conversion with the same behaviour: one output per input in the same
        /// order, failures merged but not skipped.
        /// </summary>
        public static BusinessResult<List<Ecriture>> ListeEcritureUIVersListeEcriture(List<EcritureUI> listeEcritureUI, IFournisseurDonneesSaisieEcriture fournisseurDonnees, EcritureUIRules ecritureUIRules, EcritureRules ecritureRules, bool estEcritureEnModification)
        {
            BusinessResult<List<Ecriture>> result = new BusinessResult<List<Ecriture>>();
            List<Ecriture> listeEcriture = new List<Ecriture>();
            if (listeEcritureUI.Count != 0)
            {
                foreach (EcritureUI ecritureUI in listeEcritureUI)
                {
                    // The modification flag is passed unchanged to every entry, where it reaches
                    // the VAT movement creation rule.
                    BusinessResult<Ecriture> resultatComplter = EcritureUIVersEcriture(ecritureUI, fournisseurDonnees, ecritureUIRules, ecritureRules, estEcritureEnModification);
                    listeEcriture.Add(resultatComplter.Value);
                    result.Merge(resultatComplter);
                }
            }

            result.Value = listeEcriture;
            return result;
        }
        #endregion ListeEcritureUI to ListeEcriture

        #region listeMouvement to listeMouvementUI
        /// <summary>
        /// Converts stored movements into editing movements while carrying the lock state up to the
        /// entry and collecting VAT keys for the recap uniqueness check. Requires EcritureInfosBase
        /// to be non-null, since its provenance and journal are read for each movement.
        /// </summary>
        private static BusinessResult<List<MouvementUI>> ListeMouvementVersListeMouvementUI(Ecriture ecriture, EcritureUI ecritureUI, IFournisseurDonneesSaisieEcriture fournisseurDonnees, EcritureRules ecritureRules, ModeAffichageSaisieEcriture modeAffichage, bool estRecapTVAParametre, List<string> listeCleMvtTVA)
        {
            BusinessResult<List<MouvementUI>> resultat = new BusinessResult<List<MouvementUI>>();
            List<MouvementUI> listeMouvementUI = new List<MouvementUI>();
            if (ecriture.ListeMouvement.Count != 0)
            {
                // Left empty when the entry has no complementary block; each movement conversion
                // then gets no currency.
                var deviseId = string.Empty;
                if (ecriture.EcritureInfosComplementaire != null)
                {
                    deviseId = ecriture.EcritureInfosComplementaire.DeviseId;
                }
                foreach (Mouvement mouvement in ecriture.ListeMouvement)
                {
                    // Value is read straight after this call to take the lock flag, so the
                    // movement conversion is expected to return a movement even when it reports
                    // errors.
                    BusinessResult<MouvementUI> resultatResultMouvementUI = MouvementUITransformation.MouvementVersMouvementUI(mouvement, fournisseurDonnees, ecritureRules, ecriture.EcritureInfosBase.ProvenanceEcriture, ecriture.EcritureInfosBase.JournalId, modeAffichage, deviseId);
                    listeMouvementUI.Add(resultatResultMouvementUI.Value);
                    resultat.Merge(resultatResultMouvementUI);

                    // Once any movement is locked the entry stays locked, and each later movement
                    // clears the key list. Example: M1 unlocked VAT adds a key, M2 locked sets the
                    // flag and adds nothing, M3 then clears all keys.
                    if (!ecritureUI.EstVerrouillee)
                    {
                        ecritureUI.EstVerrouillee = resultatResultMouvementUI.Value.EstVerrouille;
                    }
                    else
                    {
                        // Clearing the keys makes the uniqueness flag false; if the locked
                        // movement is the last one, earlier keys remain, but the recap is still
                        // refused by the lock check in AlimenterRecapTVA.
                        listeCleMvtTVA.Clear();
                    }

                    //on détecte un mvt TVA à recap, qui n'a pas été généré avec la decl -> on check la présence d'un doublon
                    if (estRecapTVAParametre && !ecritureUI.EstVerrouillee)
                    {
                        if (resultatResultMouvementUI.Value.TypeMouvementTVA != null && resultatResultMouvementUI.Value.TypeMouvementTVA == TypeMouvementTVA.TVA
                        && !GuidHelper.IsNullOrEmpty(resultatResultMouvementUI.Value.TVAId))
                        {
                            // The rate is formatted as an amount, or the text null when missing,
                            // so two VAT movements with the same VAT id and the same rate give the
                            // same key and block the recap.
                            string tauxTVA = resultatResultMouvementUI.Value.TauxTVA.HasValue ? resultatResultMouvementUI.Value.TauxTVA.Value.ToStringMontantFormate() : "null";
                            listeCleMvtTVA.Add(resultatResultMouvementUI.Value.TVAId.ToString() + tauxTVA);
                        }
                    }
                }
            }

            resultat.Value = listeMouvementUI;
            return resultat;
        }
        #endregion listeMouvement to listeMouvementUI

        #region ListeMouvementUI to ListeMouvement

        /// <summary>
        /// Convertit une liste de mouvementUI en liste de mouvements
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <param name="ecriture"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="ecritureUIRules"></param>
        /// <param name="ecritureRules"></param>
        /// <param name="estEcritureEnModification"></param>
        private static BusinessResult ListeMouvementUIVersListeMouvement(EcritureUI ecritureUI, Ecriture ecriture, IFournisseurDonneesSaisieEcriture fournisseurDonnees, EcritureUIRules ecritureUIRules, EcritureRules ecritureRules, bool estEcritureEnModification)
        {
            // Converts editing movements into stored ones, appending them to the entity,
            // generating VAT movements where the rules ask for one, and balancing the rounding gap
            // that currency conversion can leave between debit and credit. Nothing is converted
            // when the base currency lookup fails or returns an empty value.
            BusinessResult resultat = new BusinessResult();

            if (ecritureUI.ListeMouvement.Count != 0)
            {
                // Passed to each VAT movement creation call below.
                EcritureRulesManager regleEcritureManager = new EcritureRulesManager();

                var resultatDeviseBase = fournisseurDonnees.DonnerDeviseBase();
                resultat.Merge(resultatDeviseBase);

                // MANTIS 63916 DM 63911: Si l'écriture n'est pas saisie dans la devise de base, on convertit les montants dans la devise de saisie
                if (resultat.IsSuccess && !resultatDeviseBase.Value.IsNullOrEmpty())
                {
                    // Conversion is needed when the entry's currency is not the base currency.
                    bool conversionEnDeviseNecessaire = !DevisesRules.EstDeviseBase(resultatDeviseBase.Value, ecritureUI.DeviseId);
                    // Entries from CA are passed to the gap rule, which can treat them
                    // differently.
                    bool isEcritureCA = ecritureUI.ProvenanceEcriture == ProvenanceEcriture.CA;
                    int precision = 0;
                    if (conversionEnDeviseNecessaire)
                    {
                        // Precision is that of the base currency and is fetched only when
                        // conversion is needed; otherwise 0 is passed and is not used for
                        // conversion.
                        var resultatPrecisionDevise = EcritureRules.DonnerPrecisionDevise(resultatDeviseBase.Value, fournisseurDonnees);
                        resultat.Merge(resultatPrecisionDevise);
                        precision = resultatPrecisionDevise.Value;
                    }

                    if (resultat.IsSuccess)
                    {
                        // Running totals in base amounts of all converted movements, generated VAT
                        // movements included; they start at zero and are compared after the loop.
                        decimal diffDebit = default;
                        decimal diffCredit = default;
                        //Contrôle de l'égalité debit crédit si devise
                        //Init de l'equilibre
                        BusinessResult<Mouvement> resultatMouvementUIVersMouvement;
                        List<IRepresentationMouvement> mouvementList = new List<IRepresentationMouvement>();
                        foreach (MouvementUI mouvementUI in ecritureUI.ListeMouvement)
                        {
                            resultatMouvementUIVersMouvement = MouvementUITransformation.MouvementUIVersMouvement(mouvementUI, ecritureUI.DatePiece, fournisseurDonnees, ecritureRules, ecritureUI.ProvenanceEcriture, ecritureUI.JournalId, ecritureUI.DeviseId, ecritureUI.TauxChange, conversionEnDeviseNecessaire, precision);
                            if (resultatMouvementUIVersMouvement.Value != null)
                            {
                                // Numbered before being appended: the list does not yet contain
                                // this movement, so Count + 1 gives its position, and the first
                                // movement gets 1.
                                resultatMouvementUIVersMouvement.Value.MvtInfosBase.NoOrdre = ecriture.ListeMouvement.Count + 1; // ecriture courante pas encore dans la liste, on fait +1 et ca commence a 1
                            }

                            // Only successful conversions are appended and counted in the totals;
                            // a failed movement is skipped but its errors are merged.
                            if (resultatMouvementUIVersMouvement.IsSuccess && resultatMouvementUIVersMouvement.Value != null)
                            {
                                diffDebit += resultatMouvementUIVersMouvement.Value.MvtInfosBase.MontantDebit ?? 0;
                                diffCredit += resultatMouvementUIVersMouvement.Value.MvtInfosBase.MontantCredit ?? 0;

                                ecriture.ListeMouvement.Add(resultatMouvementUIVersMouvement.Value);

                                // Every stored movement is forced onto the entry's period,
                                // whatever period the editing movement had.
                                if (!GuidHelper.IsEqual(resultatMouvementUIVersMouvement.Value.MvtInfosBase.PeriodeId, ecriture.EcritureInfosBase.PeriodeId))
                                {
                                    resultatMouvementUIVersMouvement.Value.MvtInfosBase.PeriodeId = ecriture.EcritureInfosBase.PeriodeId;
                                }
                            }

                            resultat.Merge(resultatMouvementUIVersMouvement);
                            // Decided from the movement's VAT id and VAT amounts, and checked even
                            // when the main conversion failed.
                            if (MouvementRules.MouvementTvaACreer(mouvementUI.TVAId, mouvementUI.MontantTVACredit, mouvementUI.MontantTVADebit))
                            {
                                var resultatCreationMvt = ecritureUIRules.CreerMouvementTVA(mouvementUI, regleEcritureManager, ecriture, fournisseurDonnees, estEcritureEnModification);
                                resultat.Merge(resultatCreationMvt);
                                if (resultatCreationMvt.IsSuccess && resultatCreationMvt.Value != null)
                                {
                                    // The generated movement takes the list's Count at this moment
                                    // as its order number, and inherits the piece date and number
                                    // of the movement it comes from.
                                    resultatCreationMvt.Value.MvtInfosBase.NoOrdre = ecriture.ListeMouvement.Count;
                                    resultatCreationMvt.Value.MvtInfosBase.DatePiece = resultatMouvementUIVersMouvement.Value.MvtInfosBase.DatePiece;
                                    resultatCreationMvt.Value.MvtInfosBase.NoPiece = resultatMouvementUIVersMouvement.Value.MvtInfosBase.NoPiece;
                                    //si écriture en devise étrangère on converti le montantTVA
                                    if (MouvementRules.EstConversionMouvementDeviseAFaire(conversionEnDeviseNecessaire, ecritureUI.ProvenanceEcriture, resultatMouvementUIVersMouvement.Value.MvtInfosComplementaire.DeviseId))
                                    {
                                        resultatCreationMvt.Value.MvtInfosComplementaire.DeviseId = resultatMouvementUIVersMouvement.Value.MvtInfosComplementaire.DeviseId;
                                        resultatCreationMvt.Value.MvtInfosComplementaire.TauxChange = resultatMouvementUIVersMouvement.Value.MvtInfosComplementaire.TauxChange;

                                        // Each side is converted only when present, so a null
                                        // debit or credit stays null.
                                        if (resultatCreationMvt.Value.MvtInfosBase.MontantDebit != null)
                                        {
                                            resultatCreationMvt.Value.MvtInfosComplementaire.MontantDebitDevise = resultatCreationMvt.Value.MvtInfosBase.MontantDebit;
                                            resultatCreationMvt.Value.MvtInfosBase.MontantDebit = EcritureRules.ConvertirMontantsDevise((decimal)resultatCreationMvt.Value.MvtInfosComplementaire.MontantDebitDevise, (decimal)resultatCreationMvt.Value.MvtInfosComplementaire.TauxChange, precision);
                                        }
                                        if (resultatCreationMvt.Value.MvtInfosBase.MontantCredit != null)
                                        {
                                            resultatCreationMvt.Value.MvtInfosComplementaire.MontantCreditDevise = resultatCreationMvt.Value.MvtInfosBase.MontantCredit;
                                            resultatCreationMvt.Value.MvtInfosBase.MontantCredit = EcritureRules.ConvertirMontantsDevise((decimal)resultatCreationMvt.Value.MvtInfosComplementaire.MontantCreditDevise, (decimal)resultatCreationMvt.Value.MvtInfosComplementaire.TauxChange, precision);
                                        }
                                    }
                                    // Uses the amounts after conversion, so the totals stay in
                                    // base amounts.
                                    diffDebit += resultatCreationMvt.Value.MvtInfosBase.MontantDebit ?? 0;
                                    diffCredit += resultatCreationMvt.Value.MvtInfosBase.MontantCredit ?? 0;
                                }
                            }

                            // Only the main movement is offered as a candidate for the rounding
                            // correction; generated VAT movements are not added here.
                            RepresentationMouvement representationMouvement = new RepresentationMouvement();
                            representationMouvement.InitialiserRepresentationMvt(resultatMouvementUIVersMouvement.Value);
                            mouvementList.Add(representationMouvement);
                        }

                        // on a des écarts de conversion de devises qu'il faut imputer sur un mouvement.
                        if (resultat.IsSuccess && MouvementRules.EstAAffecterEcartConversionDevise(conversionEnDeviseNecessaire, isEcritureCA, (diffCredit != diffDebit)))
                        {
                            BusinessResult<IRepresentationMouvement> resultatMvt = MouvementRules.DonnerMouvementCorrectifDevise(mouvementList, fournisseurDonnees);
                            resultat.Merge(resultatMvt);

                            if (resultat.IsSuccess && resultatMvt.Value != null)
                            {
                                // The signed gap is debit minus credit; example: totals of 100.01
                                // debit and 100.00 credit pass 0.01 to the chosen movement.
                                EcritureRules.CorrectionMiseAJourMontantDeviseMouvement(resultatMvt.Value, diffDebit - diffCredit);
                            }
                        }
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// Méthode qui copie le contenu de ecritureACopier dans ecritureSource
        /// </summary>
        /// <param name="ecritureSource"></param>
        /// <param name="ecritureACopier"></param>
        internal static void CopierEcriture(EcritureUI ecritureSource, EcritureUI ecritureACopier)
        {
            // Copies header fields from ecritureACopier onto ecritureSource, so the target is the
            // first parameter. Only these fields change: the movement list, documents, recap
            // lines, DeviseId and the currency amounts keep their previous values on the target.
            ecritureSource.CollaCreation = ecritureACopier.CollaCreation;
            ecritureSource.Commentaire = ecritureACopier.Commentaire;
            ecritureSource.CompteContrepartieId = ecritureACopier.CompteContrepartieId;
            ecritureSource.DateCreation = ecritureACopier.DateCreation;
            ecritureSource.DateDerniereModif = ecritureACopier.DateDerniereModif;
            ecritureSource.DateEcheance = ecritureACopier.DateEcheance;
            ecritureSource.DateFacture = ecritureACopier.DateFacture;
            ecritureSource.DatePiece = ecritureACopier.DatePiece;
            ecritureSource.DateValidation = ecritureACopier.DateValidation;
            ecritureSource.DossierId = ecritureACopier.DossierId;
            ecritureSource.EstDansDeclTVA = ecritureACopier.EstDansDeclTVA;
            ecritureSource.EstExporte = ecritureACopier.EstExporte;
            ecritureSource.EstModifiable = ecritureACopier.EstModifiable;
            ecritureSource.EstSaisieLibLibre = ecritureACopier.EstSaisieLibLibre;
            ecritureSource.EstValide = ecritureACopier.EstValide;
            ecritureSource.ExerciceId = ecritureACopier.ExerciceId;
            ecritureSource.Id = ecritureACopier.Id;
            // Assigned as is, so for a reference type both entries then point at the same object.
            ecritureSource.InfosReleveBancaire = ecritureACopier.InfosReleveBancaire;
            ecritureSource.JournalId = ecritureACopier.JournalId;
            ecritureSource.Libelle = ecritureACopier.Libelle;
            ecritureSource.MasqueSaisieEcriture = ecritureACopier.MasqueSaisieEcriture;
            ecritureSource.ModeReglementId = ecritureACopier.ModeReglementId;
            ecritureSource.MontantCredit = ecritureACopier.MontantCredit;
            ecritureSource.MontantDebit = ecritureACopier.MontantDebit;
            ecritureSource.NoFacture = ecritureACopier.NoFacture;
            ecritureSource.NoFiscal = ecritureACopier.NoFiscal;
            ecritureSource.NoOrdre = ecritureACopier.NoOrdre;
            ecritureSource.NoPiece = ecritureACopier.NoPiece;
            ecritureSource.OrigineEcriture = ecritureACopier.OrigineEcriture;
            ecritureSource.PeriodeId = ecritureACopier.PeriodeId;
            ecritureSource.ProvenanceEcriture = ecritureACopier.ProvenanceEcriture;
            ecritureSource.SiteCreation = ecritureACopier.SiteCreation;
            ecritureSource.TauxChange = ecritureACopier.TauxChange;
            ecritureSource.TypeDocument = ecritureACopier.TypeDocument;
        }
        #endregion ListeMouvementUI to ListeMouvement

        #region Convert TVA Object

        /// <summary>
        /// converti le montant total du cumulateur en montant total de la tva et imputation du montant de la tva
        /// sur le mouvement dont il provient en montant ht et tva
        /// retourne la ligne resumé de la tva en fonction des tva
        /// </summary>
        /// <param name="ecritureUI"></param>
        /// <param name="mouvementUI"></param>
        /// <param name="cumulateurMvt"></param>
        /// <param name="precisionDevise"></param>
        /// <param name="etat"></param>
        /// <param name="ecrituresUIRulesBase"></param>
        /// <param name="fournisseur"></param>
        /// <returns>la ligne de recap TVA associée</returns>
        public static BusinessResult<EcritureRecapTVA> ConvertirCumulEcritureTvaEnLigneRecapTva(EcritureUI ecritureUI, MouvementUI mouvementUI, CumulateurMvtTva cumulateurMvt, short precisionDevise, EtatEcriture etat, SaisieEcrituresUIRulesBase ecrituresUIRulesBase, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Builds one recap line from a VAT cumulator and, through CalculerMontantsTVA, also
            // rewrites the HT and VAT amounts on the given movement. Value stays null, with a
            // successful result, when the entry has neither debit nor credit.
            BusinessResult<EcritureRecapTVA> recapTVaResult = new BusinessResult<EcritureRecapTVA>();

            // Net HT and net VAT are each debit total minus credit total, computed with the
            // Subtract helper on nullable amounts.
            decimal? cumulHT = cumulateurMvt.TotalHTDebit.Subtract(cumulateurMvt.TotalHTCredit);
            decimal? cumulTVA = cumulateurMvt.TotalTVADebit.Subtract(cumulateurMvt.TotalTVACredit);

            decimal? montantTVADebit;
            decimal? montantTVACredit;

            // Mutates mouvementUI as a side effect, even when no recap line is built below.
            CalculerMontantsTVA(cumulHT, cumulTVA, cumulateurMvt, mouvementUI, precisionDevise, out montantTVADebit, out montantTVACredit);

            // An entry with no amount has no direction, so no line is built.
            if (ecritureUI.MontantDebit != null || ecritureUI.MontantCredit != null)
            {
                // Each line gets a new Id, and the display format carries as many decimals as the
                // currency's precision.
                recapTVaResult.Value = new EcritureRecapTVA()
                {
                    DossierId = ecritureUI.DossierId,
                    Id = System.Guid.NewGuid(),
                    EstTVAAutoliquidation = cumulateurMvt.EstCumulateurAutoliquidation,
                    Taux = cumulateurMvt.TauxTva,
                    TvaId = cumulateurMvt.TvaId,
                    FormatMontant = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, precisionDevise),
                    MvtUI = mouvementUI
                };

                SensMontant? sensMontant = EcritureRules.DeterminerSensMontant(ecritureUI.MontantDebit, ecritureUI.MontantCredit);

                if (sensMontant.HasValue)
                {
                    // The recap amount is taken on the side opposite the entry's direction: a
                    // debit entry uses credit minus debit, a credit entry uses debit minus credit.
                    if (sensMontant == SensMontant.Debit)
                    {
                        recapTVaResult.Value.MontantRecapTVA = montantTVACredit.Subtract(montantTVADebit);
                    }
                    else
                    {
                        recapTVaResult.Value.MontantRecapTVA = montantTVADebit.Subtract(montantTVACredit);
                    }

                    // Direction is set only when an amount exists; the rule also takes reverse
                    // charge into account.
                    if (recapTVaResult.Value.MontantRecapTVA != null)
                    {
                        recapTVaResult.Value.SensMontantTVA = ecrituresUIRulesBase.DeterminerSensEcritureRecapTVA(sensMontant.Value, (decimal)recapTVaResult.Value.MontantRecapTVA, recapTVaResult.Value.EstTVAAutoliquidation);
                    }
                }
                // The VAT code is fetched from the data provider; if the lookup fails or returns
                // null, CodeTva stays unset.
                BusinessResult<TVA> resultatTva = fournisseur.DonnerTVA(ecritureUI.DossierId, recapTVaResult.Value.TvaId);
                recapTVaResult.Merge(resultatTva);
                if (recapTVaResult.IsSuccess && resultatTva.Value != null)
                {
                    recapTVaResult.Value.CodeTva = resultatTva.Value.Code;
                }
            }

            return recapTVaResult;
        }

        private static void CalculerMontantsTVA(decimal? cumulHT, decimal? cumulTVA, CumulateurMvtTva cumulateurMvt, MouvementUI mouvementUI, short precisionDevise,
             out decimal? montantTVADebit, out decimal? montantTVACredit)
        {
            // By default the cumulator's own VAT totals are returned unchanged; they are replaced
            // only in the cases below.
            montantTVADebit = cumulateurMvt.TotalTVADebit;
            montantTVACredit = cumulateurMvt.TotalTVACredit;

            // Without a rate, nothing is recomputed and the movement is not touched.
            if (cumulateurMvt.TauxTva != null)
            {
                if (cumulHT != null)
                {
                    // The computed VAT is negative for reverse charge, see CalculerMontantTVA.
                    decimal montantTVACalcule = CalculerMontantTVA((decimal)cumulHT, (decimal)cumulateurMvt.TauxTva, precisionDevise, cumulateurMvt.EstCumulateurAutoliquidation);

                    // The movement's HT always takes the net HT from the cumulator, even when the
                    // stored VAT is kept.
                    mouvementUI.MontantHT = cumulHT;

                    // Example with precision 2: net HT 100 at rate 20 computes 20.00; a stored VAT
                    // of 19.99 is within 0.01 and kept, while 19.90 or a missing VAT is replaced.
                    if (EstRepriseMontantTVACalculeNecessaire(cumulTVA, montantTVACalcule, precisionDevise))
                    {
                        //le montant de TVa doit etre affecté au montant de TVA. le signe du montant calculé dépend du sens du montant HT
                        decimal absoluefMontantTVA = System.Math.Abs(montantTVACalcule);
                        // The absolute value is placed on the debit side for normal VAT with HT
                        // zero or positive, or for reverse charge with negative HT; every other
                        // case goes to credit, and the other side is set to null.
                        if ((!cumulateurMvt.EstCumulateurAutoliquidation && cumulHT >= 0) || (cumulateurMvt.EstCumulateurAutoliquidation && cumulHT < 0))
                        {
                            montantTVADebit = absoluefMontantTVA;
                            montantTVACredit = null;
                            mouvementUI.MontantDebit = absoluefMontantTVA;
                            mouvementUI.MontantCredit = null;
                        }
                        else
                        {
                            montantTVACredit = absoluefMontantTVA;
                            montantTVADebit = null;
                            mouvementUI.MontantCredit = absoluefMontantTVA;
                            mouvementUI.MontantDebit = null;
                        }
                    }
                }
                else if ((cumulateurMvt.EstCumulateurAutoliquidation && !cumulateurMvt.MvtTVAHt.IsNullOrEmpty()) || (!cumulateurMvt.EstCumulateurAutoliquidation))
                {
                    //affichage propre qd plus de montant Ht
                    montantTVADebit = null;
                    montantTVACredit = null;

                    mouvementUI.MontantDebit = null;
                    mouvementUI.MontantCredit = null;
                }
            }
        }

        private static decimal CalculerMontantTVA(decimal cumulHT, decimal tauxTva, short precisionDevise, bool estAutoLiquidation)
        {
            // VAT is obtained as rounded total including VAT minus HT, rounded again, so it
            // matches what the total would show. Example, precision 2: HT 100 at rate 20 gives
            // 120.00 - 100 = 20.00; HT -50 gives -60.00 + 50 = -10.00.
            decimal montantTVA = (((cumulHT * (1 + tauxTva / 100)) // calcul ht + tva
                .ArrondirMontant(precisionDevise)) // arrondi ht + tva 
                - cumulHT) // j'obtiens la tva du montant Ht passé en paramètre
                .ArrondirMontant(precisionDevise);
            if (estAutoLiquidation)
            { // en cas d'autoliquidation le montant doit etre reversé en negatif
                // Reverse charge flips the sign, so 20.00 becomes -20.00; callers that place the
                // amount use its absolute value and choose the side themselves.
                montantTVA = montantTVA * -1;
            }
            return montantTVA;
        }

        /// <summary>
        /// The computed amount replaces the stored one when the stored one is missing or differs by
        /// strictly more than one smallest unit of the currency.
        /// </summary>
        private static bool EstRepriseMontantTVACalculeNecessaire(decimal? cumulTVA, decimal montantTVACalcule, short precisionDevise) => cumulTVA == null || (System.Math.Abs((decimal)cumulTVA - montantTVACalcule) > ObtenirArrondiMontant(precisionDevise));

        /// <summary>
        /// One smallest unit for the precision, 10 to the power of minus precision: precision 2
        /// gives 0.01, precision 0 gives 1.
        /// </summary>
        private static decimal ObtenirArrondiMontant(short precisionDevise) => (decimal)((double)1 / System.Math.Pow(10.0, precisionDevise));
        #endregion
    }
}
