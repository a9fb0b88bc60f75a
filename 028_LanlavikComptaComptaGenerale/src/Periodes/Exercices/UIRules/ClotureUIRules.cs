/*
 * Builds the screen model for closing a fiscal year and turns the user's choices back into a
 * ClotureParam. DonnerArbreCloture and InitialiserProcessusClotureExerciceUI both ask
 * ClotureRules.EstEtapeCandidateProcessCloture about each step with the same context, preferences
 * and company type. With equal inputs, the tree therefore lists the steps whose sub-models get
 * created. CreerClotureParam reads only the sub-models that are not null, so it expects a
 * ProcessusClotureExerciceUI prepared by the initialiser; for a step left out, the ClotureParam
 * fields keep the values its initializer gives. EstErrorKindATraiterMessageAvantControleCloture is
 * a separate lookup over business error codes.
 */
using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Preferences;
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ArreteEtValidationEcritures;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.UIRules
{
    public static class ClotureUIRules
    {
        /// <summary>
        /// Resource key prefix: each node label is read with RESX, a dot and the node key.
        /// </summary>
        private const string RESX = "ComptaGenerale.Periodes.Exercices.ProcessusClotureExerciceForm";

        #region Static Methods

        /// <summary>
        /// Donner l'arbre des operations de gestion de cloture
        /// </summary>
        /// <param name="paramContexteCloture"></param>
        /// <param name="preferences"></param>
        /// <param name="typeEntreprise"></param>
        /// <returns></returns>
        public static List<NoeudProcessusClotureExercice> DonnerArbreCloture(
            ParamContexteCloture paramContexteCloture,
            CO_PrefCloture preferences,
            TypeDenomination typeEntreprise)
        {
            // A flat list in a fixed order: creation, value carry-over, monthly closing, opening
            // entries, result allocation, reversals, fixed assets, stocks. Each node gets an empty
            // child list. A step that is not a candidate is simply absent, so the list is empty
            // when no step qualifies.
            var ret = new List<NoeudProcessusClotureExercice>();
            // Each step is tested on its own. The same test decides which sub-models
            // InitialiserProcessusClotureExerciceUI creates, so a step added here needs the
            // matching block there.
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.CreationExercice, paramContexteCloture, preferences, typeEntreprise))
            {
                ret.Add(new NoeudProcessusClotureExercice()
                {
                    Etape = EtapeProcessusCloture.CreationExercice,
                    Libelle = ApplicationResources.Instance.GetString(RESX + ".NoeudNouvelExercice"),
                    ListeNoeudEnfant = new List<NoeudProcessusClotureExercice>()
                });
            }
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.ReportValeurs, paramContexteCloture, preferences, typeEntreprise))
            {
                ret.Add(new NoeudProcessusClotureExercice()
                {
                    Etape = EtapeProcessusCloture.ReportValeurs,
                    Libelle = ApplicationResources.Instance.GetString(RESX + ".NoeudReportValeurs"),
                    ListeNoeudEnfant = new List<NoeudProcessusClotureExercice>()
                });
            }
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.ArreterMensuel, paramContexteCloture, preferences, typeEntreprise))
            {
                ret.Add(new NoeudProcessusClotureExercice()
                {
                    Etape = EtapeProcessusCloture.ArreterMensuel,
                    Libelle = ApplicationResources.Instance.GetString(RESX + ".NoeudArreteComptes"),
                    ListeNoeudEnfant = new List<NoeudProcessusClotureExercice>()
                });
            }

            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.GenererANouveaux, paramContexteCloture, preferences, typeEntreprise))
            {
                ret.Add(new NoeudProcessusClotureExercice()
                {
                    Etape = EtapeProcessusCloture.GenererANouveaux,
                    Libelle = ApplicationResources.Instance.GetString(RESX + ".NoeudReportANouveau"),
                    ListeNoeudEnfant = new List<NoeudProcessusClotureExercice>()
                });
            }
            // The allocation node depends only on its own test, not on whether the opening-entries
            // node was added above.
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.AffectationResultats, paramContexteCloture, preferences, typeEntreprise))
            {
                ret.Add(new NoeudProcessusClotureExercice()
                {
                    Etape = EtapeProcessusCloture.AffectationResultats,
                    Libelle = ApplicationResources.Instance.GetString(RESX + ".NoeudAffectationResultat"),
                    ListeNoeudEnfant = new List<NoeudProcessusClotureExercice>()
                });
            }
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.GenererExtournes, paramContexteCloture, preferences, typeEntreprise))
            {
                ret.Add(new NoeudProcessusClotureExercice()
                {
                    Etape = EtapeProcessusCloture.GenererExtournes,
                    Libelle = ApplicationResources.Instance.GetString(RESX + ".NoeudEcrituresExtournes"),
                    ListeNoeudEnfant = new List<NoeudProcessusClotureExercice>()
                });
            }
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.Immobilisations, paramContexteCloture, preferences, typeEntreprise))
            {
                ret.Add(new NoeudProcessusClotureExercice()
                {
                    Etape = EtapeProcessusCloture.Immobilisations,
                    Libelle = ApplicationResources.Instance.GetString(RESX + ".NoeudImmobilisations"),
                    ListeNoeudEnfant = new List<NoeudProcessusClotureExercice>()
                });
            }
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.Stocks, paramContexteCloture, preferences, typeEntreprise))
            {
                ret.Add(new NoeudProcessusClotureExercice()
                {
                    Etape = EtapeProcessusCloture.Stocks,
                    Libelle = ApplicationResources.Instance.GetString(RESX + ".NoeudStocks"),
                    ListeNoeudEnfant = new List<NoeudProcessusClotureExercice>()
                });
            }
            // A new list is built on each call. ValiderEcritures is not tested here, so it has no
            // node of its own.
            return ret;
        }

        /// <summary>
        /// Initialiser la cloture exercice UI
        /// </summary>
        /// <param name="processClotureUI"></param>
        /// <param name="preferences"></param>
        /// <param name="paramCloture"></param>
        /// <param name="paramContexteCloture"></param>
        /// <param name="exerciceCloture"></param>
        /// <param name="typeEntreprise"></param>
        /// <param name="exerciceSuivantId"></param>
        /// <param name="exerciceSuivantGI"></param>
        public static void InitialiserProcessusClotureExerciceUI(
            ProcessusClotureExerciceUI processClotureUI,
            CO_PrefCloture preferences,
            ClotureParam paramCloture,
            ParamContexteCloture paramContexteCloture,
            Exercice exerciceCloture,
            TypeDenomination typeEntreprise,
            Guid? exerciceSuivantId,
            Exercice exerciceSuivantGI)
        {
            // The ids are set first because every sub-model created below takes DossierId from
            // processClotureUI.
            processClotureUI.DossierId = paramContexteCloture.DossierId;
            processClotureUI.ExerciceId = exerciceCloture.Id;

            // InitialiserCreationExerciceUI stores the closed year as ExerciceN and builds
            // ExerciceN1 through ExerciceRules.InitialiserExerciceN1, using exerciceSuivantGI.
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.CreationExercice, paramContexteCloture, preferences, typeEntreprise))
            {
                processClotureUI.CreationExerciceUI = new CreationExerciceUI();
                ExerciceUIRules.InitialiserCreationExerciceUI(processClotureUI.CreationExerciceUI, processClotureUI.DossierId, exerciceCloture, exerciceSuivantGI);
            }
            // Monthly closing and entry validation share one sub-model, created when either step
            // qualifies. Its two flags come from the context, and its journal list starts empty.
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.ArreterMensuel, paramContexteCloture, preferences, typeEntreprise)
            || ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.ValiderEcritures, paramContexteCloture, preferences, typeEntreprise))
            {
                processClotureUI.ArreteEtValidationEcrituresUI = new ArreteEtValidationEcrituresUI()
                {
                    DossierId = processClotureUI.DossierId,
                    ExerciceId = exerciceCloture.Id,
                    DateDebut = exerciceCloture.DtDeb,
                    DateFin = exerciceCloture.DtFin,
                    EstEnArreteJournaux = paramContexteCloture.EstArreteMensuel, 
                    EstEnValidationEcriture = paramContexteCloture.EstValidationDefinitiveEcriture,
                    ListeParametresJournauxUI = new List<ParamJournalUI>()
                };
            }
            // Each carry-over option is true when no paramCloture was saved; otherwise it repeats
            // the saved choice.
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.ReportValeurs, paramContexteCloture, preferences, typeEntreprise))
            {
                processClotureUI.ReportValeursUI = new ReportValeursUI
                {
                    DossierId = processClotureUI.DossierId,
                    ExerciceId = exerciceCloture.Id,
                    EstRecopieParamStocks = paramCloture == null || paramCloture.EstRecopieParamStocks,
                    EstReportRepartAna = paramCloture == null || paramCloture.EstReportRepartAna,
                    EstReportValeursQteAna = paramCloture == null || paramCloture.EstReportValeursQteAna,
                    EstReportVEC = paramCloture == null || paramCloture.EstReportVEC
                };
            }
            // The reversal journal list starts empty. CreerClotureParam receives the chosen
            // journals as a separate argument, not through this model.
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.GenererExtournes, paramContexteCloture, preferences, typeEntreprise))
            {
                processClotureUI.GenererExtournesUI = new GenererExtournesUI()
                {
                    DossierId = processClotureUI.DossierId,
                    ExerciceId = exerciceCloture.Id,
                    ListeParametresJournauxUI = new List<ParamJournalUI>()
                };

            }
            // The fixed-asset and stock sub-models carry only the two ids, plus the stock copy
            // option for stocks.
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.Immobilisations, paramContexteCloture, preferences, typeEntreprise))
            {
                processClotureUI.ClotureImmosUI = new ClotureImmosUI()
                {
                    DossierId = processClotureUI.DossierId,
                    ExerciceId = exerciceCloture.Id
                };
            }
            // EstRecopieParamStocks follows the same default-to-true rule as in ReportValeursUI,
            // so both models start with the same value.
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.Stocks, paramContexteCloture, preferences, typeEntreprise))
            {
                processClotureUI.ClotureStocksUI = new ClotureStocksUI()
                {
                    DossierId = processClotureUI.DossierId,
                    ExerciceId = exerciceCloture.Id,
                    EstRecopieParamStocks = paramCloture == null || paramCloture.EstRecopieParamStocks
                };
            }
            // This block must stay before the AffectationResultats block, which reads
            // ReportANouveauxUI to choose its default.
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.GenererANouveaux, paramContexteCloture, preferences, typeEntreprise))
            {
                var estSupprActisNonUtilisees = false;
                var estSupprCptesNonUtilises = false;

                // A true preference forces deletion of unused activities. A null or false
                // preference falls back to the saved parameter, and with neither the flag stays
                // false; for example, preference false and saved true gives true.
                if (preferences.SupprActiNonUtilisees != null && (bool)preferences.SupprActiNonUtilisees)
                {
                    estSupprActisNonUtilisees = true;
                }
                else if (paramCloture != null)
                {
                    estSupprActisNonUtilisees = paramCloture.EstSupprActisNonUtilisees;
                }

                // Same precedence for unused accounts: a true preference wins, then the saved
                // value, then false.
                if (preferences.SupprCptNonUtilises != null && (bool)preferences.SupprCptNonUtilises)
                {
                    estSupprCptesNonUtilises = true;
                }
                else if (paramCloture != null)
                {
                    estSupprCptesNonUtilises = paramCloture.EstSupprCptesNonUtilises;
                }

                // Unlike ReportValeursUI, these options default to false and the journal code to
                // an empty string when no parameter was saved. The journal-list exercise falls
                // back to the closed year when exerciceSuivantId is null.
                processClotureUI.ReportANouveauxUI = new ReportANouveauxUI()
                {
                    DossierId = processClotureUI.DossierId,
                    ExerciceId = exerciceCloture.Id,
                    ExerciceListeJournalId = exerciceSuivantId ?? exerciceCloture.Id,
                    EstDetailMvtNonLettres = paramCloture != null && paramCloture.EstDetailMvtNonLettres,
                    EstDetailMvtNonPointes = paramCloture != null && paramCloture.EstDetailMvtNonPointes,
                    EstReportAN = paramCloture != null && paramCloture.EstReportAN,
                    EstReportQtes = paramCloture != null && paramCloture.EstReportQtes,
                    EstSupprActisNonUtilisees = estSupprActisNonUtilisees,
                    EstSupprCptesNonUtilises = estSupprCptesNonUtilises,
                    CodeJournalAN = paramCloture == null ? string.Empty : paramCloture.CodeJournalAN
                };
            }
            if (ClotureRules.EstEtapeCandidateProcessCloture(EtapeProcessusCloture.AffectationResultats, paramContexteCloture, preferences, typeEntreprise))
            {
                // EstAffectationResultat is false when ReportANouveauxUI exists with EstReportAN
                // false. Otherwise the preference AffResultat decides when preferences exist, with
                // null counting as false; without preferences the saved parameter decides, and it
                // is false if none was saved. The three journal codes come from preferences
                // whenever preferences exist, even if those codes are null; otherwise they come
                // from the saved parameter, or are null.
                processClotureUI.AffectationResultatUI = new AffectationResultatUI()
                {
                    DossierId = processClotureUI.DossierId,
                    ExerciceId = exerciceCloture.Id,
                    ExerciceListeJournalId = exerciceSuivantId ?? exerciceCloture.Id,
                    EstAffectationResultat = processClotureUI.ReportANouveauxUI == null || processClotureUI.ReportANouveauxUI.EstReportAN
                                                                                    ? preferences != null ? (preferences.AffResultat == null) ? false : (bool)preferences.AffResultat
                                                                                    : paramCloture != null && paramCloture.EstAffectationResultat
                                                                                   : false,
                    CodeJournalResultatFiscal = preferences == null ? paramCloture?.CodeJournalResultatFiscal : preferences.JnlAffResultatFiscal,
                    CodeJournalResultatGestion = preferences == null ? paramCloture?.CodeJournalResultatGestion : preferences.JnlAffResultatGestion,
                    CodeJournalResultatMixte = preferences == null ? paramCloture?.CodeJournalResultatMixte : preferences.JnlAffResultatMixte,
                };
            }
        }
        /// <summary>
        /// Creation d'un param de cloture a partir des parametres UI
        /// </summary>
        /// <param name="processClotureUI"></param>
        /// <param name="listeJnlExtourne"></param>
        /// <param name="listeJnlArreteMensuel"></param>
        /// <returns></returns>
        public static ClotureParam CreerClotureParam(
            ProcessusClotureExerciceUI processClotureUI,
            List<string> listeJnlExtourne,
            List<Guid> listeJnlArreteMensuel)
        {
            // The complement is always created, so the creation and closing/validation blocks
            // below can write into it.
            var paramCloture = new ClotureParam()
            {
                DossierId = processClotureUI.DossierId,
                ExerciceId = processClotureUI.ExerciceId,
                ClotureParamComplement = new ClotureParamComplement()
            };
            // Copied only when the carry-over step was initialised. EstRecopieParamStocks set here
            // may be replaced later by ClotureStocksUI.
            if (processClotureUI.ReportValeursUI != null)
            {
                paramCloture.EstReportValeursQteAna = processClotureUI.ReportValeursUI.EstReportValeursQteAna;
                paramCloture.EstReportRepartAna = processClotureUI.ReportValeursUI.EstReportRepartAna;
                paramCloture.EstReportVEC = processClotureUI.ReportValeursUI.EstReportVEC;
                paramCloture.EstRecopieParamStocks = processClotureUI.ReportValeursUI.EstRecopieParamStocks;
            }
            // Read only when the opening-entries step was initialised; otherwise EstReportAN and
            // the deletion options keep the values the ClotureParam initializer gives.
            if (processClotureUI.ReportANouveauxUI != null)
            {
                paramCloture.EstReportAN = processClotureUI.ReportANouveauxUI.EstReportAN;
                // The quantity, journal and detail options are copied only when opening entries
                // are carried over.
                if (paramCloture.EstReportAN)
                {
                    paramCloture.EstReportQtes = processClotureUI.ReportANouveauxUI.EstReportQtes;
                    paramCloture.CodeJournalAN = processClotureUI.ReportANouveauxUI.CodeJournalAN;
                    paramCloture.EstDetailMvtNonPointes = processClotureUI.ReportANouveauxUI.EstDetailMvtNonPointes;
                    paramCloture.EstDetailMvtNonLettres = processClotureUI.ReportANouveauxUI.EstDetailMvtNonLettres;
                    // The account list is kept only together with the option for detailing
                    // unlettered movements.
                    if (paramCloture.EstDetailMvtNonLettres)
                    {
                        paramCloture.ListeCptAN = processClotureUI.ReportANouveauxUI.ListeCompteAN;
                    }
                }
                // The deletion options are copied whether or not opening entries are carried over.
                paramCloture.EstSupprCptesNonUtilises = processClotureUI.ReportANouveauxUI.EstSupprCptesNonUtilises;
                paramCloture.EstSupprActisNonUtilisees = processClotureUI.ReportANouveauxUI.EstSupprActisNonUtilisees;
            }
            // Allocation needs paramCloture.EstReportAN, which this method sets only from
            // ReportANouveauxUI. Without that sub-model, the allocation choice and its journal
            // codes are not copied.
            if (processClotureUI.AffectationResultatUI != null && paramCloture.EstReportAN && processClotureUI.AffectationResultatUI.EstAffectationResultat)
            {
                paramCloture.EstAffectationResultat = true;
                paramCloture.CodeJournalResultatFiscal = processClotureUI.AffectationResultatUI.CodeJournalResultatFiscal;
                paramCloture.CodeJournalResultatGestion = processClotureUI.AffectationResultatUI.CodeJournalResultatGestion;
                paramCloture.CodeJournalResultatMixte = processClotureUI.AffectationResultatUI.CodeJournalResultatMixte;
            }
            // Journals are considered only when the reversal step was initialised, whatever the
            // list holds.
            if (processClotureUI.GenererExtournesUI != null)
            {
                // A null or empty list gives EstPassageExtournes false and leaves ListeJnlExtourne
                // unassigned; two journals, for example, give true and store that list.
                paramCloture.EstPassageExtournes = listeJnlExtourne != null && listeJnlExtourne.Count > 0 ? true : false;
                if (paramCloture.EstPassageExtournes)
                {
                    paramCloture.ListeJnlExtourne = listeJnlExtourne;
                }
            }
            if (processClotureUI.CreationExerciceUI != null)
            {
                // ExerciceN1 is the next-year model that InitialiserCreationExerciceUI first
                // filled.
                paramCloture.ClotureParamComplement.ExerciceN1 = processClotureUI.CreationExerciceUI.ExerciceN1;
            }
            if (processClotureUI.ArreteEtValidationEcrituresUI != null)
            {
                paramCloture.ClotureParamComplement.EstArreteMensuel = processClotureUI.ArreteEtValidationEcrituresUI.EstEnArreteJournaux;
                paramCloture.ClotureParamComplement.EstValidationEcritures = processClotureUI.ArreteEtValidationEcrituresUI.EstEnValidationEcriture;

                // The journal ids and the closing date are attached only when at least one of the
                // two actions is requested. The date is the DateFin that the initialiser took from
                // the closed year.
                if (paramCloture.ClotureParamComplement.EstArreteMensuel || paramCloture.ClotureParamComplement.EstValidationEcritures)
                {
                    paramCloture.ClotureParamComplement.ListeJournalId = listeJnlArreteMensuel;
                    paramCloture.ClotureParamComplement.DateArreteValidation = processClotureUI.ArreteEtValidationEcrituresUI.DateFin;
                }
            }
            if (processClotureUI.ClotureStocksUI != null)
            {
                // This runs after the ReportValeursUI copy, so when both sub-models exist the
                // stock screen's value wins.
                paramCloture.EstRecopieParamStocks = processClotureUI.ClotureStocksUI.EstRecopieParamStocks;
            }
            return paramCloture;
        }

        /// <summary>
        /// Est ce que le message du businessError doit être affiché avant l'appel a ControlerCloture
        /// </summary>
        /// <param name="errorKind"></param>
        /// <returns></returns>
        public static bool EstErrorKindATraiterMessageAvantControleCloture(int errorKind)
        {
            // True for exactly the eighteen listed Cloture error kinds, which concern fixed
            // assets, stocks, loans and contracts, profit or loss and capital accounts, account
            // and journal labels, and the VAT return; any other code gives false.
            return errorKind == BusinessErrorKindsCompta.Cloture.ErreurImmoAmort
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurImmoSimulation
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurCessionImmoSimulation
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurImmoErronee
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurDateAmortCalule
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurRechercheImmo
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurEtalonStock
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurStockSituationOuverte
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurEtalonEmpruntContrat
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurEmprSituationOuverte
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurVisaEmprObligatoire
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurVisaContratObligatoire
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurCptBeneficePerteAbsent
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurAffResultatCptVariationCapitalNonInexistant
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurAffResultatCptVariationCapitalNonRenseigne
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurCompteSansLibelle
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurDeclarationTVANonCloturee
                   || errorKind == BusinessErrorKindsCompta.Cloture.ErreurJournalSansLibelle;
        }
        #endregion
    }
}
