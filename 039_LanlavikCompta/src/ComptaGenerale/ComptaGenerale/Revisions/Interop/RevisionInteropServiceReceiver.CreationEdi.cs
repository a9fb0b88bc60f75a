/*
 * Turns the revision work-programme branches of one period into the interop objects sent over EDI:
 * cycles, chapters, questions, level 3 branches and their sheets. ConstruireQuestionEdi and
 * ConstruireBranchesNiveau3Edi walk a chapter's children. They do this through the lookup tables
 * held by ProgTrvEdiOptimisation: they find the first child among the root identifiers, then
 * follow the "next sibling" map until it ends. Each child goes to CreerQuestionEdi or
 * CreerBrancheEdi, and sheets are built through CreerFeuilleEdi. The chapter object must be filled
 * by CreerChapitreEdi first, because questions and branches copy its supervision fields. Errors
 * from the sheet and branch builders are gathered with BusinessResult.Merge.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.Common;
using System.ServiceModel;
using Lanlavik.Data;

/// <summary>
/// Implémentation de l'interface d'intéropérabilité pour l'EDI/Fiduciaire
/// Récupération des éléments en attente de révision
/// </summary>
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    public partial class RevisionInteropServiceReceiver : CONativeObjectBase, IFournisseurUtilisateur
    {
        #region CreerQuestionEdi

        /// <summary>
        /// Construire les commentaires de la question pour l'EDI
        /// </summary>
        /// <param name="brancheQuestion">Branche de question de base</param>
        /// <param name="questionEdi">Question EDI</param>
        /// <param name="cycleEdiOptimisation">Optimisation pour fabriquer le cycle EDI complet</param>
        /// <param name="cycleParent">Cycle parent</param>
        private static void CreerQuestionEdiCommentaire(ProgTrvPerioBranche brancheQuestion, ProgTrvQuestionEdiInterop questionEdi,
            ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvCycleDataEdiInterop cycleParent)
        {
            // Runs only when the answer holds at least one comment. Otherwise the remark fields
            // and flags keep the values CreerQuestionEdi gave them, including the default point
            // type 3.
            if ((brancheQuestion.Reponse != null) && (brancheQuestion.Reponse.ListeCommentaire != null) && brancheQuestion.Reponse.ListeCommentaire.HasElement())
            {
                // Holds the heading built for the first typed pending-point comment while
                // RmqPointSuspens is still empty. It is written out only when the next typed
                // pending-point comment arrives. Example with typed comments A then B:
                // RmqPointSuspens becomes A, then A + heading(A) + B, then + heading(B).
                string mentionCommentairePointSuspens = null; //Mention de commentaire à détailler en entête des commentaire du point en suspens

                // Variable pour savoir si le point en suspens est déjà traité pour la prise en compte du point en suspens RG530
                PriseEnComptePointSuspensRG530 sequenceLPriseEnComptePointSuspensRG530 = PriseEnComptePointSuspensRG530.Aucun;

                // Comments are handled in list order. That order decides the text sequence in each
                // concatenated remark and the RG530 state each comment sees.
                foreach (ProgTrvPerioBrancheCommentaire commentaire in brancheQuestion.Reponse.ListeCommentaire)
                {
                    #region MiseEnFormeTexteCommentaire

                    // Pending-point and important comments go to their own remark fields, and a
                    // comment can be both. Every other comment goes to the general remark Rmq.
                    if (EstCommentairePointEnSuspens(commentaire) || EstCommentairePointImportant(commentaire))
                    {
                        if (EstCommentairePointEnSuspens(commentaire))
                        {
                            // Only a comment accepted by the RG530 check sets the point type and
                            // the resolved flag. A later accepted comment overwrites what an
                            // earlier one wrote.
                            if (EstPriseEnComptePointEnsuspensRG530(commentaire, sequenceLPriseEnComptePointSuspensRG530, out sequenceLPriseEnComptePointSuspensRG530))
                            {
                                if (commentaire.TypePointEnSuspens.HasValue)
                                {
                                    // Replaces the default code 3 set in CreerQuestionEdi with the
                                    // converted code for this comment's point type.
                                    questionEdi.Donnees.TypePointEnSuspens = ConvertirTypePointEnSuspendVersTypps(
                                        commentaire.TypePointEnSuspens.Value);

                                    // The label is the resource text of the same enum value, so
                                    // the code and the label stay in step.
                                    questionEdi.Donnees.LibTypePointEnSuspens = commentaire.TypePointEnSuspens.Value.GetResourceString();
                                }
                                // The resolved state becomes an integer flag, 1 or 0, as in the
                                // other EDI flags.
                                if (commentaire.EstResolu)
                                {
                                    questionEdi.Donnees.FlPtRes = 1; //OUI
                                }
                                else
                                {
                                    questionEdi.Donnees.FlPtRes = 0; //NON
                                }
                            }

                            // Heading handling applies only to comments whose point type is known.
                            // Untyped pending comments only have their text appended below.
                            if (commentaire.TypePointEnSuspens.HasValue)
                            {
                                // While the remark is still empty, the heading is computed and
                                // held rather than written, so the remark does not open with a
                                // heading.
                                if (string.IsNullOrEmpty(questionEdi.Donnees.RmqPointSuspens))
                                {
                                    mentionCommentairePointSuspens = DonnerMentionCommentaireEnSuspens(
                                        commentaire.TypePointEnSuspens.Value.GetResourceString(),
                                        commentaire.EstResolu);
                                }
                                else if (!string.IsNullOrEmpty(mentionCommentairePointSuspens))
                                {
                                    // A heading held from an earlier comment is written before
                                    // this comment's text, right after the text it belongs to.
                                    questionEdi.Donnees.RmqPointSuspens = ConcatenerCommentaire(
                                        questionEdi.Donnees.RmqPointSuspens, mentionCommentairePointSuspens);
                                    // Cleared so that the held heading is written only once and
                                    // the check below adds this comment's own heading.
                                    mentionCommentairePointSuspens = null;
                                }
                            }

                            // The comment text itself is always appended, typed or not, after any
                            // pending heading.
                            questionEdi.Donnees.RmqPointSuspens = ConcatenerCommentaire(questionEdi.Donnees.RmqPointSuspens, commentaire.Commentaire);

                            // Adds this comment's own heading after its text, unless a heading is
                            // still held. That happens only when the heading was just computed and
                            // held at the branch above.
                            if (commentaire.TypePointEnSuspens.HasValue && string.IsNullOrEmpty(mentionCommentairePointSuspens))
                            {
                                questionEdi.Donnees.RmqPointSuspens = ConcatenerCommentaire(
                                    questionEdi.Donnees.RmqPointSuspens, DonnerMentionCommentaireEnSuspens(
                                            commentaire.TypePointEnSuspens.Value.GetResourceString(),
                                            commentaire.EstResolu));
                            }
                        }
                        // A separate if, not an else: a comment that is both pending and important
                        // also feeds RmqRub.
                        if (EstCommentairePointImportant(commentaire))
                        {
                            // Important comments are concatenated in list order into the rubric
                            // remark.
                            questionEdi.Donnees.RmqRub = ConcatenerCommentaire(questionEdi.Donnees.RmqRub, commentaire.Commentaire);
                        }


                    }
                    else
                    {
                        // Comments that are neither pending nor important build up the general
                        // remark, in list order.
                        questionEdi.Donnees.Rmq = ConcatenerCommentaire(questionEdi.Donnees.Rmq, commentaire.Commentaire);
                    }

                    #endregion

                    // Every comment, whatever its kind, is also passed to
                    // RenseignerCommentaireCycle, which receives the parent cycle data and the
                    // optimisation context.
                    RenseignerCommentaireCycle(commentaire, brancheQuestion, cycleEdiOptimisation, cycleParent);

                    // The synthesis-note and N-1 report flags are only ever set to 1, never reset.
                    // One matching comment anywhere in the list is enough.
                    if (commentaire.EstNoteSynthese)
                    {
                        questionEdi.Donnees.FlRatGen = 1; //OUI
                    }

                    if (commentaire.EstReportN1)
                    {
                        questionEdi.Donnees.FlRepPtImp = 1; //OUI
                    }

                }
            } // Fin commentaires EDI
        }

        /// <summary>
        /// Construire la question pour l'EDI
        /// </summary>
        /// <param name="brancheQuestion">Branche de question de base</param>
        /// <param name="noOrdre">No Ordre de la question</param>
        /// <param name="chapitreParent">Chapitre parent</param>
        /// <param name="paramBranche">Paramètre ProgTrv de la branche questions</param>
        /// <param name="cycleEdiOptimisation">Optimisation pour fabriquer le cycle EDI complet</param>
        /// <param name="cycleParent">Cycle parent</param>
        private ProgTrvQuestionEdiInterop CreerQuestionEdi(ProgTrvPerioBranche brancheQuestion, int noOrdre, ProgTrvChapitreEdiInterop chapitreParent,
            ProgTrvBranche paramBranche, ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvCycleDataEdiInterop cycleParent)
        {
            // Builds one question for a chapter. ConstruireQuestionEdi gives noOrdre as the
            // question's 1-based position among the questions added to that chapter.
            ProgTrvQuestionEdiInterop progTrvQuestionEdiInterop = new ProgTrvQuestionEdiInterop();

            // QuestionId is the branch Id, while the chapter walk is driven by IdFonctionnel.
            progTrvQuestionEdiInterop.QuestionId = brancheQuestion.Id;

            // Donnees is created before any field is set. The comment step further down writes
            // into it.
            progTrvQuestionEdiInterop.Donnees = new ProgTrvQuestionDataEdiInterop();

            //Identification du niveau 2
            progTrvQuestionEdiInterop.Donnees.CodeAff = brancheQuestion.CodeAffichage;
            progTrvQuestionEdiInterop.Donnees.Lib = brancheQuestion.Libelle;
            progTrvQuestionEdiInterop.Donnees.NoOrdre = noOrdre;
            // The source flags are compared with == true, so both false and null give 0.
            progTrvQuestionEdiInterop.Donnees.EstSpecDossier = brancheQuestion.EstSpecifiqueDossier == true ? 1 : 0;
            progTrvQuestionEdiInterop.Donnees.EstSpecExercice = brancheQuestion.EstSpecifiqueExo == true ? 1 : 0;
            progTrvQuestionEdiInterop.Donnees.EstSupervision = brancheQuestion.EstSupervision == true ? 1 : 0;
            progTrvQuestionEdiInterop.Donnees.EstCtrlCoherence = brancheQuestion.EstActifCtrlCoherence == true ? 1 : 0;
            progTrvQuestionEdiInterop.Donnees.EstCtrlBloquant = brancheQuestion.EstActifCtrlBloquant == true ? 1 : 0;

            // Type de point à null correspond à aucun
            progTrvQuestionEdiInterop.Donnees.TypePointEnSuspens = 3;

            //Visa de la branche
            ProgTrvPerioBrancheVisa visa1 = DonnerVisa1BrancheEdi(brancheQuestion);
            // Visa always gets a code from ConvertirVisaEnVisaEdi, even when no Visa1 exists. The
            // date and user are copied only for a visa counted as visé.
            progTrvQuestionEdiInterop.Donnees.Visa = ConvertirVisaEnVisaEdi(visa1);
            if ((visa1 != null) && (Lanlavik.Compta.ComptaGenerale.Common.VisaRules.EstConsidereVise(visa1.EtatVisa)))
            {
                // A visa counted as visé is expected to carry a date here, since .Value is read
                // directly.
                progTrvQuestionEdiInterop.Donnees.DtVisa = visa1.DtPoseVisa.Value;
                progTrvQuestionEdiInterop.Donnees.CollaVisa = visa1.UtilisateurPoseVisa;
            }

            //Visa chapitre
            progTrvQuestionEdiInterop.Donnees.FlSupervisa = chapitreParent.Donnees.FlSupervisa;
            // Together with FlSupervisa above, the supervision data comes from the parent chapter,
            // so that chapter must already have been filled by CreerChapitreEdi.
            progTrvQuestionEdiInterop.Donnees.DtSupervisa = chapitreParent.Donnees.DtSupervisa;
            progTrvQuestionEdiInterop.Donnees.Superviseur = chapitreParent.Donnees.Superviseur;

            //Paramètre de la branche
            if ((paramBranche != null) && (paramBranche.CaracteristiquesBranche != null))
            {
                // ParamNiveauColla is filled only when the parameter's properties exist. The help
                // text below needs only CaracteristiquesBranche.
                if (paramBranche.CaracteristiquesBranche.Proprietes != null)
                {
                    progTrvQuestionEdiInterop.Donnees.ParamNiveauColla =
                        paramBranche.CaracteristiquesBranche.Proprietes.NiveauCollaborateurMinimum.GetNumericValue();
                }

                //Aide en ligne
                progTrvQuestionEdiInterop.Donnees.Aide = DonnerAideBranche(paramBranche);
            }

            #region Commentaires

            // Comments are processed after the defaults are set, so an accepted pending-point
            // comment can override TypePointEnSuspens.
            CreerQuestionEdiCommentaire(brancheQuestion, progTrvQuestionEdiInterop, cycleEdiOptimisation, cycleParent);

            #endregion

            // Indicateur branche reprise N1
            progTrvQuestionEdiInterop.Donnees.FlRepris = RenseignerQuestionEdiFlRepris(brancheQuestion);

            // The question is returned without sheets. ConstruireQuestionEdi attaches them
            // afterwards.
            return progTrvQuestionEdiInterop;
        }

        #endregion

        #region CreerBrancheEdi

        /// <summary>
        /// Construire la branche pour l'EDI
        /// </summary>
        /// <param name="branche">Branche de base</param>
        /// <param name="chapitreParent">Chapitre parent</param>
        /// <param name="paramBranche">Paramètre ProgTrv de la branche </param>
        /// <param name="cycleEdiOptimisation">Optimisation pour fabriquer le cycle EDI complet</param>
        /// <param name="progTrvPerimetreId">Périmètre de révision</param>
        /// <param name="cycleParent">Cycle parent</param>
        /// <param name="niveauHierarchique">Niveau hierarchique</param>
        private BusinessResult<ProgTrvBrancheEdiInterop> CreerBrancheEdi(ProgTrvPerioBranche branche, ProgTrvChapitreEdiInterop chapitreParent,
            ProgTrvBranche paramBranche, ProgTrvEdiOptimisation cycleEdiOptimisation, Guid progTrvPerimetreId, ProgTrvCycleDataEdiInterop cycleParent,
            short niveauHierarchique)
        {
            // The result gathers messages from the sheet build. Its Value is set at the end even
            // if building the sheet failed.
            BusinessResult<ProgTrvBrancheEdiInterop> result = new BusinessResult<ProgTrvBrancheEdiInterop>();

            //Construire la branche
            ProgTrvBrancheEdiInterop progTrvBrancheEdiInterop = new ProgTrvBrancheEdiInterop();

            // BrancheId keeps the branch Id. NiveauBranche is given by the caller, which passes 3
            // in ConstruireBranchesNiveau3Edi.
            progTrvBrancheEdiInterop.BrancheId = branche.Id;

            progTrvBrancheEdiInterop.Donnees = new ProgTrvBrancheDataEdiInterop();

            // The branch type enum is sent as its numeric value.
            progTrvBrancheEdiInterop.Donnees.TypeBranche = branche.TypeBranche.GetNumericValue();
            progTrvBrancheEdiInterop.Donnees.NiveauBranche = niveauHierarchique;
            progTrvBrancheEdiInterop.Donnees.CodeAff = branche.CodeAffichage;
            progTrvBrancheEdiInterop.Donnees.Lib = branche.Libelle;
            // Nullable flags are mapped so that only true gives 1.
            progTrvBrancheEdiInterop.Donnees.EstSpecDossier = branche.EstSpecifiqueDossier == true ? 1 : 0;
            progTrvBrancheEdiInterop.Donnees.EstSpecExercice = branche.EstSpecifiqueExo == true ? 1 : 0;

            //Paramètre de la branche
            if ((paramBranche != null) && (paramBranche.CaracteristiquesBranche != null))
            {
                if (paramBranche.CaracteristiquesBranche.Proprietes != null)
                {
                    progTrvBrancheEdiInterop.Donnees.ParamNiveauColla =
                        paramBranche.CaracteristiquesBranche.Proprietes.NiveauCollaborateurMinimum.GetNumericValue();
                }

                //Aide en ligne
                progTrvBrancheEdiInterop.Donnees.Aide = DonnerAideBranche(paramBranche);
            }

            // valeur de la condition d'affichage de la branche
            if (branche.Reponse != null)
            {
                // The visa-condition values are set only when the branch has an answer. Otherwise
                // they keep their defaults.
                progTrvBrancheEdiInterop.Donnees.ValeurConditionVisaAuto = branche.Reponse.ValeurConditionVisaAuto == true ? 1 : 0;
                progTrvBrancheEdiInterop.Donnees.ValeurConditionVisaManuel = branche.Reponse.ValeurConditionVisaManuel == true ? 1 : 0;
            }

            // Coherence and blocking controls come from the branch. EstSupervision below comes
            // from the chapter.
            progTrvBrancheEdiInterop.Donnees.EstCtrlCoherence = branche.EstActifCtrlCoherence == true ? 1 : 0;
            progTrvBrancheEdiInterop.Donnees.EstCtrlBloquant = branche.EstActifCtrlBloquant == true ? 1 : 0;

            //Visa chapitre
            progTrvBrancheEdiInterop.Donnees.EstSupervision = chapitreParent.Donnees.EstSupervision;

            //Visa de la branche
            ProgTrvPerioBrancheVisa visa = DonnerVisa1BrancheEdi(branche);
            // Visa is converted even when null. LibelleVisa is set for any existing visa, but the
            // date and user only for one counted as visé.
            progTrvBrancheEdiInterop.Donnees.Visa = ConvertirVisaEnVisaEdi(visa);
            if (visa != null)
            {
                // Nécessité de travailler sur les visa considéré visés
                if ((Lanlavik.Compta.ComptaGenerale.Common.VisaRules.EstConsidereVise(visa.EtatVisa)))
                {
                    // As for questions, a visa counted as visé is read as having a pose date.
                    progTrvBrancheEdiInterop.Donnees.DtVisa = visa.DtPoseVisa.Value;
                    progTrvBrancheEdiInterop.Donnees.CollaVisa = visa.UtilisateurPoseVisa;
                }

                // The label follows the raw EtatVisa, so it is filled even for a visa not counted
                // as visé.
                progTrvBrancheEdiInterop.Donnees.LibelleVisa = visa.EtatVisa.GetResourceString();
            }

            //Supervision chapitre
            progTrvBrancheEdiInterop.Donnees.Supervisa = chapitreParent.Donnees.FlSupervisa;
            // The supervision fields are copied from the parent chapter, which must therefore be
            // built first.
            progTrvBrancheEdiInterop.Donnees.DtSupervisa = chapitreParent.Donnees.DtSupervisa;
            progTrvBrancheEdiInterop.Donnees.Superviseur = chapitreParent.Donnees.Superviseur;
            // The label depends only on the chapter flag: code 1 gives the Vise label, and any
            // other code, 0 included, gives NonVise.
            progTrvBrancheEdiInterop.Donnees.LibelleSupervisa = (chapitreParent.Donnees.FlSupervisa == 1 ? EtatVisa.Vise : EtatVisa.NonVise).GetResourceString();

            //construire la feuille
            if (branche.FeuilTrv != null)
            {
                // The sheet uses the revision perimeter by default. When branch parameters exist,
                // their PerimetreId is used instead.
                Guid perimetreAlimenterAUtiliser = progTrvPerimetreId;
                if (paramBranche != null)
                {
                    perimetreAlimenterAUtiliser = paramBranche.PerimetreId;
                }


                // A branch has at most one sheet here, so its order number is always 1.
                BusinessResult<ProgTrvFeuilleEdiInterop> progTrvFeuilleEdiInteropBusinessResult = CreerFeuilleEdi(branche, 1, paramBranche, perimetreAlimenterAUtiliser,
                    cycleEdiOptimisation, cycleParent);
                // The sheet's messages are merged. The sheet is attached only if the result is
                // still a success and a sheet was produced.
                result.Merge(progTrvFeuilleEdiInteropBusinessResult);
                if (result.IsSuccess && progTrvFeuilleEdiInteropBusinessResult.Value != null)
                {
                    progTrvBrancheEdiInterop.Donnees.InfosFeuilleTrv = progTrvFeuilleEdiInteropBusinessResult.Value;
                }
            }

            // The branch is returned even if the sheet failed. The caller checks the result's
            // IsSuccess.
            result.Value = progTrvBrancheEdiInterop;
            return result;
        }

        #endregion

        #region CreerChapitreEdi

        /// <summary>
        /// Construire le chapitre pour l'EDI
        /// </summary>
        /// <param name="brancheChapitre">Branche de chapitre de base</param>
        /// <param name="noOrdre">No Ordre du chapitre</param>
        /// <param name="paramBranche">Paramètre ProgTrv de la branche chapitre</param>
        private ProgTrvChapitreEdiInterop CreerChapitreEdi(ProgTrvPerioBranche brancheChapitre, int noOrdre, ProgTrvBranche paramBranche)
        {
            // ChapitreId keeps the branch Id. The fields below come straight from the chapter
            // branch.
            ProgTrvChapitreEdiInterop progTrvChapitreEdiInterop = new ProgTrvChapitreEdiInterop();
            progTrvChapitreEdiInterop.ChapitreId = brancheChapitre.Id;

            progTrvChapitreEdiInterop.Donnees = new ProgTrvChapitreDataEdiInterop();
            progTrvChapitreEdiInterop.Donnees.CodeAff = brancheChapitre.CodeAffichage;
            progTrvChapitreEdiInterop.Donnees.Lib = brancheChapitre.Libelle;
            // noOrdre is the position given by the caller.
            progTrvChapitreEdiInterop.Donnees.NoOrdre = noOrdre;

            //Aide en ligne
            if ((paramBranche != null) && (paramBranche.CaracteristiquesBranche != null))
            {
                // The help text is filled only when the chapter has parameters with
                // characteristics.
                progTrvChapitreEdiInterop.Donnees.Aide = DonnerAideBranche(paramBranche);
            }

            //Visa du chapitre
            ProgTrvPerioBrancheVisa visa = DonnerVisa1BrancheEdi(brancheChapitre);
            // Visa1 gives the chapter's own visa. The date and user are copied only when it is
            // counted as visé.
            progTrvChapitreEdiInterop.Donnees.Visa = ConvertirVisaEnVisaEdi(visa);
            if ((visa != null) && (Lanlavik.Compta.ComptaGenerale.Common.VisaRules.EstConsidereVise(visa.EtatVisa)))
            {
                progTrvChapitreEdiInterop.Donnees.DtVisa = visa.DtPoseVisa.Value;
                progTrvChapitreEdiInterop.Donnees.CollaVisa = visa.UtilisateurPoseVisa;
            }

            //Supervision du chapitre
            visa = DonnerSuperVisaBrancheEdi(brancheChapitre);
            // Visa2 gives the supervision, converted the same way. Questions and branches later
            // copy FlSupervisa, DtSupervisa and Superviseur from here.
            progTrvChapitreEdiInterop.Donnees.FlSupervisa = ConvertirVisaEnVisaEdi(visa);
            if ((visa != null) && (Lanlavik.Compta.ComptaGenerale.Common.VisaRules.EstConsidereVise(visa.EtatVisa)))
            {
                progTrvChapitreEdiInterop.Donnees.DtSupervisa = visa.DtPoseVisa.Value;
                progTrvChapitreEdiInterop.Donnees.Superviseur = visa.UtilisateurPoseVisa;
            }

            //Commentaire
            if ((brancheChapitre.Reponse != null) && (brancheChapitre.Reponse.ListeCommentaire != null))
            {
                // FlRatGen is set from EstImportant. For questions, CreerQuestionEdiCommentaire
                // uses EstNoteSynthese for the same field.
                foreach (ProgTrvPerioBrancheCommentaire commentaire in brancheChapitre.Reponse.ListeCommentaire)
                {
                    if (commentaire.EstImportant)
                    {
                        // One important comment is enough, so the loop stops at the first one
                        // found.
                        progTrvChapitreEdiInterop.Donnees.FlRatGen = 1;
                        break;
                    }
                }
            }

            // EstSupervision is copied to every branch built under this chapter.
            progTrvChapitreEdiInterop.Donnees.EstSupervision = brancheChapitre.EstSupervision == true ? 1 : 0;

            return progTrvChapitreEdiInterop;
        }

        /// <summary>
        /// RecupererVisaBrancheEdi
        /// </summary>
        /// <param name="branche">branche</param>
        private static ProgTrvPerioBrancheVisa DonnerVisa1BrancheEdi(ProgTrvPerioBranche branche)
        {
            // Visa1 is the working visa used by cycles, chapters, questions and branches.
            return DonnerVisaPourTypeVisaBrancheEdi(branche, TypeVisa.Visa1);
        }

        /// <summary>
        /// RecupererVisaBrancheEdi
        /// </summary>
        /// <param name="branche">branche</param>
        private static ProgTrvPerioBrancheVisa DonnerSuperVisaBrancheEdi(ProgTrvPerioBranche branche)
        {
            // Visa2 is the supervision visa, read for cycles and chapters only.
            return DonnerVisaPourTypeVisaBrancheEdi(branche, TypeVisa.Visa2);
        }

        /// <summary>
        /// RecupererVisaBrancheEdi
        /// </summary>
        /// <param name="branche">branche</param>
        /// <param name="typeVisa">type de visa</param>
        private static ProgTrvPerioBrancheVisa DonnerVisaPourTypeVisaBrancheEdi(ProgTrvPerioBranche branche,
            TypeVisa typeVisa)
        {
            // Returns null when the branch has no visa list or no visa of the requested type.
            ProgTrvPerioBrancheVisa visa = null;
            if (branche.ListeVisa != null)
            {
                // List.Find returns the first visa of that type in list order.
                visa = branche.ListeVisa.Find(v => v.TypeVisa == typeVisa);
            }

            return visa;
        }
        #endregion

        #region CreerCycleEdi

        /// <summary>
        /// Construire le cycle pour l'EDI
        /// </summary>
        /// <param name="brancheCycle">Branche de cycle de base</param>
        /// <param name="paramBranche">Paramètre ProgTrv de la branche cycle</param>
        private ProgTrvCycleEdiInterop CreerCycleEdi(ProgTrvPerioBranche brancheCycle, ProgTrvBranche paramBranche)
        {
            // Builds the cycle header. CycleId is the branch Id, and IdFonctionnel is kept as
            // well.
            ProgTrvCycleEdiInterop progTrvCycleEdiInterop = new ProgTrvCycleEdiInterop();
            progTrvCycleEdiInterop.CycleId = brancheCycle.Id;

            progTrvCycleEdiInterop.Donnees = new ProgTrvCycleDataEdiInterop();
            progTrvCycleEdiInterop.Donnees.CodeAff = brancheCycle.CodeAffichage;
            progTrvCycleEdiInterop.Donnees.Lib = brancheCycle.Libelle;
            progTrvCycleEdiInterop.Donnees.IdFonctionnel = brancheCycle.IdFonctionnel;
            // ListeIntervCpt is always a list, empty when the branch has no account ranges.
            progTrvCycleEdiInterop.Donnees.ListeIntervCpt = new List<ProgTrvCycleIntervCptEdi>();
            if (brancheCycle.ListeIntervCpt != null)
            {
                // Each account range becomes one entry with its start and end accounts, in the
                // source order.
                foreach (ProgTrvPerioBrancheIntervCpt intervenant in brancheCycle.ListeIntervCpt)
                {
                    progTrvCycleEdiInterop.Donnees.ListeIntervCpt.Add(
                        new ProgTrvCycleIntervCptEdi() { CompteDebut = intervenant.CptDebut, CompteFin = intervenant.CptFin });
                }
            }

            //Paramètre
            if ((paramBranche != null) && (paramBranche.CaracteristiquesBranche != null))
            {
                //Aide en ligne
                progTrvCycleEdiInterop.Donnees.Aide = DonnerAideBranche(paramBranche);

                //Les dictionnaires
                if ((paramBranche.CaracteristiquesBranche.DictionnairesACalculer != null) &&
                    (paramBranche.CaracteristiquesBranche.DictionnairesACalculer.HasElement()))
                {
                    // ListeDico is created only when at least one dictionary is listed. Otherwise
                    // it keeps its default.
                    progTrvCycleEdiInterop.Donnees.ListeDico = new List<StringInterop>();
                    foreach (string dictionnaire in paramBranche.CaracteristiquesBranche.DictionnairesACalculer)
                    {
                        // Each dictionary name is wrapped in a StringInterop, one per string.
                        progTrvCycleEdiInterop.Donnees.ListeDico.Add(new StringInterop() { Valeur = dictionnaire });
                    }
                }
            }

            //Travail pour le compte
            ProgTrvPerioBrancheVisa visa = DonnerVisa1BrancheEdi(brancheCycle);
            // The working visa is converted even when missing. The user and date are copied only
            // for a visa counted as visé.
            progTrvCycleEdiInterop.Donnees.Visa = ConvertirVisaEnVisaEdi(visa);
            if ((visa != null) && (Lanlavik.Compta.ComptaGenerale.Common.VisaRules.EstConsidereVise(visa.EtatVisa)))
            {
                progTrvCycleEdiInterop.Donnees.CollaVisa = visa.UtilisateurPoseVisa;
                progTrvCycleEdiInterop.Donnees.DtVisa = visa.DtPoseVisa.Value;
            }

            //Supervision
            visa = DonnerSuperVisaBrancheEdi(brancheCycle);
            // The supervision visa fills FlSupervisa. Its user and date are copied under the same
            // visé rule.
            progTrvCycleEdiInterop.Donnees.FlSupervisa = ConvertirVisaEnVisaEdi(visa);
            if ((visa != null) && (Lanlavik.Compta.ComptaGenerale.Common.VisaRules.EstConsidereVise(visa.EtatVisa)))
            {
                progTrvCycleEdiInterop.Donnees.Superviseur = visa.UtilisateurPoseVisa;
                progTrvCycleEdiInterop.Donnees.DtSupervisa = visa.DtPoseVisa.Value;
            }

            // The cycle is returned without chapters. Only these header fields are filled here.
            return progTrvCycleEdiInterop;
        }
        #endregion

        #region LancerProgTrvComptaFromExploComptableEtNotesDeSynthese

        /// <summary>
        /// Construire les feuilles des chapitres
        /// </summary>
        /// <param name="cycleEdiOptimisation">Optimisation pour fabriquer le cycle EDI complet</param>
        /// <param name="brancheChapitre">Branche de chapitre de base</param>
        /// <param name="chapitreEdi">Chapitre EDI</param>
        /// <param name="progTrvPerimetreId">Périmètre de révision</param>
        /// <param name="cycleParent">Cycle parent</param>
        private BusinessResult ConstruireFeuilleChapitreEdi(ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvPerioBranche brancheChapitre,
            ProgTrvChapitreEdiInterop chapitreEdi, Guid progTrvPerimetreId, ProgTrvCycleDataEdiInterop cycleParent)
        {
            // The same variable serves as the TryGetValue output in the search and in the walk.
            ProgTrvPerioBranche brancheFeuille;
            // Guid.Empty means no first sheet was found, and in that case Feuilles is left
            // untouched.
            Guid idFonctionnelEnfantFeuille = Guid.Empty;
            BusinessResult result = new BusinessResult();

            // 1) Recherche de l'enfant du chapitre de la racine
            foreach (Guid idFonctionnelEnfantChapitreRacine in cycleEdiOptimisation.dicEnfantsChapitreIdFonctionnelRacine)
            {
                // The root identifiers are scanned in order. The first one present in
                // dicoEnfantsChapitre whose parent is this chapter becomes the head of the chain.
                if (cycleEdiOptimisation.dicoEnfantsChapitre.TryGetValue(idFonctionnelEnfantChapitreRacine, out brancheFeuille))
                {
                    // The match uses IdFonctionnelParent.Value, so every root child checked here
                    // is expected to have a parent.
                    if (brancheChapitre.IdFonctionnel.IsEqual(brancheFeuille.IdFonctionnelParent.Value))
                    {
                        // mémoriser l'identifiant de la première branche
                        idFonctionnelEnfantFeuille = brancheFeuille.IdFonctionnel;
                        // Only the head is needed. The rest comes from the "next" map.
                        break;
                    }
                }
            }

            // si feuille trouvée
            if (!idFonctionnelEnfantFeuille.IsNullOrEmpty())
            {
                // initialiser la liste des feuilles
                chapitreEdi.Feuilles = new List<ProgTrvFeuilleEdiInterop>();

                // Walks the sibling chain. Example: head A, next map A→B and B→C, no entry for C:
                // A, B and C are visited. The walk stops when an id is missing from either table,
                // and the parent is not checked again.
                while (cycleEdiOptimisation.dicoEnfantsChapitre.TryGetValue(idFonctionnelEnfantFeuille, out brancheFeuille))
                {
                    // Contrôle sur le type de branche
                    if (brancheFeuille.TypeBranche == ProgTrvBrancheType.GroupeFeuille)
                    {
                        // Ne proposer que les branches affichées
                        if (brancheFeuille.Reponse == null || brancheFeuille.Reponse.ValeurConditionAffichage)
                        {
                            // Parameters may be missing for a sheet. TryGetValue then leaves null,
                            // and CreerFeuilleEdi receives null.
                            ProgTrvBranche paramBrancheFeuille;
                            cycleEdiOptimisation.dicoParamProgTrvBranche.TryGetValue(
                                brancheFeuille.IdFonctionnel,
                                out paramBrancheFeuille);

                            // The order number is the current count plus one, so hidden or skipped
                            // sheets leave no gaps. Example: the first and third siblings shown
                            // get 1 and 2.
                            BusinessResult<ProgTrvFeuilleEdiInterop> progTrvFeuilleEdiInteropBusinessResult = CreerFeuilleEdi(brancheFeuille, chapitreEdi.Feuilles.Count + 1,
                                paramBrancheFeuille, progTrvPerimetreId, cycleEdiOptimisation, cycleParent);
                            result.Merge(progTrvFeuilleEdiInteropBusinessResult);
                            // The first failure stops the whole walk. Sheets added before it stay
                            // in the list.
                            if (!result.IsSuccess)
                            {
                                break;
                            }

                            // A successful build with no sheet adds nothing and does not change
                            // the numbering.
                            if (progTrvFeuilleEdiInteropBusinessResult.Value != null)
                            {
                                chapitreEdi.Feuilles.Add(progTrvFeuilleEdiInteropBusinessResult.Value);
                            }
                        }
                    }

                    // Moves to the next sibling through the out variable. With no next entry, the
                    // loop ends.
                    if (!cycleEdiOptimisation.dicoEnfantsChapitreIdFonctionnelSuivant.TryGetValue(
                        idFonctionnelEnfantFeuille, out idFonctionnelEnfantFeuille))
                    {
                        break;
                    }
                }
            }

            // Feuilles may be an empty list if a head was found but no sheet was shown.
            return result;
        }

        /// <summary>
        /// Construire les feuilles des questions
        /// </summary>
        /// <param name="cycleEdiOptimisation">Optimisation pour fabriquer le cycle EDI complet</param>
        /// <param name="brancheQuestion">Branche de question de base</param>
        /// <param name="questionEdi">Question EDI</param>
        /// <param name="progTrvPerimetreId">Périmètre de révision</param>
        /// <param name="cycleParent">Cycle parent</param>
        private BusinessResult ConstruireFeuilleQuestionEdi(ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvPerioBranche brancheQuestion,
            ProgTrvQuestionEdiInterop questionEdi, Guid progTrvPerimetreId, ProgTrvCycleDataEdiInterop cycleParent)
        {
            // Same pattern as the chapter sheets, but it uses the question tables of
            // ProgTrvEdiOptimisation.
            ProgTrvPerioBranche brancheFeuille;
            // Stays Guid.Empty when no child of this question is found, and Feuilles is then not
            // created.
            Guid idFonctionnelEnfantFeuille = Guid.Empty;
            BusinessResult result = new BusinessResult();

            // 1) Recherche de l'enfant de la question de la racine
            foreach (Guid idFonctionnelEnfantQuestionRacine in cycleEdiOptimisation.dicoEnfantsQuestionIdFonctionnelRacine)
            {
                // The first root identifier found in dicoEnfantsQuestion whose parent equals this
                // question starts the chain.
                if (cycleEdiOptimisation.dicoEnfantsQuestion.TryGetValue(idFonctionnelEnfantQuestionRacine, out brancheFeuille))
                {
                    // The comparison reads IdFonctionnelParent.Value, so these entries must carry
                    // a parent.
                    if (brancheQuestion.IdFonctionnel.IsEqual(brancheFeuille.IdFonctionnelParent.Value))
                    {
                        // mémoriser l'identifiant de la première branche
                        idFonctionnelEnfantFeuille = brancheFeuille.IdFonctionnel;
                        // The search stops at the first match. Later siblings are reached through
                        // the "next" map.
                        break;
                    }
                }
            }

            // si feuille trouvée
            if (!idFonctionnelEnfantFeuille.IsNullOrEmpty())
            {
                // initialiser la liste des feuilles
                questionEdi.Feuilles = new List<ProgTrvFeuilleEdiInterop>();

                // Unlike the chapter version, there is no branch-type check: every displayed child
                // in this chain is built as a sheet.
                while (cycleEdiOptimisation.dicoEnfantsQuestion.TryGetValue(idFonctionnelEnfantFeuille, out brancheFeuille))
                {
                    // Ne proposer que les branches affichées
                    if (brancheFeuille.Reponse == null || brancheFeuille.Reponse.ValeurConditionAffichage)
                    {
                        // A null parameter is passed on when the sheet has no entry in
                        // dicoParamProgTrvBranche.
                        ProgTrvBranche paramBrancheFeuille;
                        cycleEdiOptimisation.dicoParamProgTrvBranche.TryGetValue(
                            brancheFeuille.IdFonctionnel,
                            out paramBrancheFeuille);

                        // Numbering counts only the sheets already added to this question,
                        // starting at 1.
                        BusinessResult<ProgTrvFeuilleEdiInterop> progTrvFeuilleEdiInteropBusinessResult = CreerFeuilleEdi(brancheFeuille, questionEdi.Feuilles.Count + 1,
                            paramBrancheFeuille, progTrvPerimetreId, cycleEdiOptimisation, cycleParent);
                        result.Merge(progTrvFeuilleEdiInteropBusinessResult);
                        // A failed sheet stops the walk. Its messages are already merged into
                        // result.
                        if (!result.IsSuccess)
                        {
                            break;
                        }

                        // Only sheets actually produced are added.
                        if (progTrvFeuilleEdiInteropBusinessResult.Value != null)
                        {
                            questionEdi.Feuilles.Add(progTrvFeuilleEdiInteropBusinessResult.Value);
                        }
                    }

                    // Reaching the end of the "next" map stops the walk.
                    if (!cycleEdiOptimisation.dicoEnfantsQuestionIdFonctionnelSuivant.TryGetValue(
                        idFonctionnelEnfantFeuille, out idFonctionnelEnfantFeuille))
                    {
                        break;
                    }
                }
            }

            // Returned to ConstruireQuestionEdi, which merges it into the chapter's result.
            return result;
        }

        /// <summary>
        /// Construire les questions des chapitres
        /// </summary>
        /// <param name="cycleEdiOptimisation">Optimisation pour fabriquer le cycle EDI complet</param>
        /// <param name="brancheChapitre">Branche de chapitre de base</param>
        /// <param name="chapitreEdi">Chapitre EDI</param>
        /// <param name="progTrvPerimetreId">Périmètre de révision</param>
        /// <param name="cycleParent">Cycle parent</param>
        private BusinessResult ConstruireQuestionEdi(ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvPerioBranche brancheChapitre,
            ProgTrvChapitreEdiInterop chapitreEdi, Guid progTrvPerimetreId, ProgTrvCycleDataEdiInterop cycleParent)
        {
            // Gathers the sheet results of every question in the chapter.
            BusinessResult result = new BusinessResult();
            ProgTrvPerioBranche brancheQuestion;
            // Guid.Empty means the chapter has no child in the root table, and Questions then
            // stays unset.
            Guid idFonctionnelEnfantQuestion = Guid.Empty;

            // 1) Recherche de l'enfant du chapitre de la racine
            foreach (Guid idFonctionnelEnfantChapitreRacine in cycleEdiOptimisation.dicEnfantsChapitreIdFonctionnelRacine)
            {
                // The head is found through IdFonctionnelChapitre, not IdFonctionnelParent as in
                // the sheet builders.
                if (cycleEdiOptimisation.dicoEnfantsChapitre.TryGetValue(idFonctionnelEnfantChapitreRacine, out brancheQuestion))
                {
                    // The first root child that belongs to this chapter starts the chain.
                    if (brancheChapitre.IdFonctionnel.IsEqual(brancheQuestion.IdFonctionnelChapitre))
                    {
                        // mémoriser l'identifiant de la première branche
                        idFonctionnelEnfantQuestion = brancheQuestion.IdFonctionnel;
                        break;
                    }
                }
            }

            // si question trouvée
            if (!idFonctionnelEnfantQuestion.IsNullOrEmpty())
            {
                // initialiser la liste des questions
                chapitreEdi.Questions = new List<ProgTrvQuestionEdiInterop>();
                // Only displayed questions are counted. If at least one is a coherence-check
                // question and none is standard, BellatroExpert is set to 1. Example: 2 check and
                // 0 standard give 1. 2 and 1, or no displayed question, leave it unchanged.
                short nbQuestionStandard = 0;
                short nbQuestionCtrlCoherence = 0;
                // Follows the same sibling chain as the other builders. Non-question and hidden
                // branches are skipped, but the walk goes on past them.
                while (cycleEdiOptimisation.dicoEnfantsChapitre.TryGetValue(idFonctionnelEnfantQuestion, out brancheQuestion))
                {
                    // Contrôle sur le type de branche
                    if (brancheQuestion.TypeBranche == ProgTrvBrancheType.Question)
                    {
                        // Ne proposer que les possibilités affichées
                        if (brancheQuestion.Reponse == null || brancheQuestion.Reponse.ValeurConditionAffichage)
                        {
                            ProgTrvBranche paramBrancheQuestion;
                            cycleEdiOptimisation.dicoParamProgTrvBranche.TryGetValue(
                                brancheQuestion.IdFonctionnel,
                                out paramBrancheQuestion);
                            // The chapter is passed so the question can copy its supervision
                            // fields. The order number is the count of questions already added
                            // plus one.
                            chapitreEdi.Questions.Add(CreerQuestionEdi(brancheQuestion, chapitreEdi.Questions.Count + 1, chapitreEdi, paramBrancheQuestion, cycleEdiOptimisation, cycleParent));

                            // Evalutation de la présence de questions controle cohérence pour deactiver la liste pour les utilisateurs si nécéssaire 
                            // Que des questions controles de cohéerence
                            if (brancheQuestion.EstActifCtrlCoherence)
                                nbQuestionCtrlCoherence++;
                            else
                                nbQuestionStandard++;

                            // The sheets are attached to the question just added, the last item in
                            // the list. A failure is merged, but the walk goes on.
                            result.Merge(ConstruireFeuilleQuestionEdi(cycleEdiOptimisation, brancheQuestion, chapitreEdi.Questions[chapitreEdi.Questions.Count - 1],
                                progTrvPerimetreId, cycleParent));
                        }
                    }

                    // With no next sibling, the walk ends and the counters are then checked.
                    if (!cycleEdiOptimisation.dicoEnfantsChapitreIdFonctionnelSuivant.TryGetValue(
                        idFonctionnelEnfantQuestion, out idFonctionnelEnfantQuestion))
                    {
                        // Ends the walk once the last sibling has been handled.
                        break;
                    }
                }

                // Que des questions controles de cohéerence
                if (nbQuestionCtrlCoherence != 0 && nbQuestionStandard == 0)
                    chapitreEdi.Donnees.BellatroExpert = 1;
            }

            // May hold errors from several questions, since failures do not stop this walk.
            return result;
        }

        /// <summary>
        /// Construire les branches du niveau 3
        /// </summary>
        /// <param name="cycleEdiOptimisation">Optimisation pour fabriquer le cycle EDI complet</param>
        /// <param name="brancheChapitre">Branche de chapitre de base</param>
        /// <param name="chapitreEdi">Chapitre EDI</param>
        /// <param name="progTrvPerimetreId">Périmètre de révision</param>
        /// <param name="cycleParent">Cycle parent</param>
        private BusinessResult ConstruireBranchesNiveau3Edi(ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvPerioBranche brancheChapitre,
            ProgTrvChapitreEdiInterop chapitreEdi, Guid progTrvPerimetreId, ProgTrvCycleDataEdiInterop cycleParent)
        {
            // Gathers results from level 3 branches, their sheets and the level 4 build.
            BusinessResult result = new BusinessResult();
            ProgTrvPerioBranche brancheNiveau3;
            // Guid.Empty means no level 3 child was found, and Branches then stays unset.
            Guid idFonctionnelEnfantNiveau3 = Guid.Empty;

            // 1) Recherche de l'enfant du chapitre de la racine
            foreach (Guid idFonctionnelEnfantChapitreRacine in cycleEdiOptimisation.dicEnfantsChapitreIdFonctionnelRacine)
            {
                // Uses the same chapter tables as ConstruireQuestionEdi, matching on
                // IdFonctionnelChapitre.
                if (cycleEdiOptimisation.dicoEnfantsChapitre.TryGetValue(idFonctionnelEnfantChapitreRacine, out brancheNiveau3))
                {
                    // The first root child that belongs to this chapter becomes the head of the
                    // chain.
                    if (brancheChapitre.IdFonctionnel.IsEqual(brancheNiveau3.IdFonctionnelChapitre))
                    {
                        // mémoriser l'identifiant de la première branche
                        idFonctionnelEnfantNiveau3 = brancheNiveau3.IdFonctionnel;
                        // Only the head is kept. The siblings follow from the "next" map.
                        break;
                    }
                }
            }

            // si branche trouvée
            if (!idFonctionnelEnfantNiveau3.IsNullOrEmpty())
            {
                // initialiser la liste des branches
                chapitreEdi.Branches = new List<ProgTrvBrancheEdiInterop>();
                // These count each displayed branch, whether or not it was added. If all of them
                // are coherence-check branches, BellatroExpert is set to 1.
                short nbBrancheStandard = 0;
                short nbBrancheCtrlCoherence = 0;
                // There is no type filter here: every displayed child in the chain is treated as a
                // level 3 branch.
                while (cycleEdiOptimisation.dicoEnfantsChapitre.TryGetValue(idFonctionnelEnfantNiveau3, out brancheNiveau3))
                {
                    // Ne proposer que les branches affichées
                    if (brancheNiveau3.Reponse == null || brancheNiveau3.Reponse.ValeurConditionAffichage)
                    {
                        // The parameter may be missing. CreerBrancheEdi then skips its parameter
                        // fields and uses the revision perimeter for the sheet.
                        ProgTrvBranche paramBrancheNiveau3;
                        cycleEdiOptimisation.dicoParamProgTrvBranche.TryGetValue(
                            brancheNiveau3.IdFonctionnel,
                            out paramBrancheNiveau3);

                        // Level 3 is given explicitly as NiveauBranche. The chapter supplies the
                        // supervision fields.
                        BusinessResult<ProgTrvBrancheEdiInterop> progTrvBrancheEdiInteropBusinessResult = CreerBrancheEdi(brancheNiveau3, chapitreEdi, paramBrancheNiveau3,
                            cycleEdiOptimisation, progTrvPerimetreId, cycleParent, 3);
                        // A branch is added only while the gathered result reports success and a
                        // value exists. It is still counted below either way.
                        result.Merge(progTrvBrancheEdiInteropBusinessResult);
                        if (result.IsSuccess && progTrvBrancheEdiInteropBusinessResult.Value != null)
                        {
                            chapitreEdi.Branches.Add(progTrvBrancheEdiInteropBusinessResult.Value);
                        }

                        // Evalutation de la présence de questions controle cohérence pour deactiver la liste pour les utilisateurs si nécéssaire 
                        // Que des questions controles de cohéerence
                        if (brancheNiveau3.EstActifCtrlCoherence)
                            nbBrancheCtrlCoherence++;
                        else
                            nbBrancheStandard++;

                        // Commentaires
                        if ((brancheNiveau3.Reponse != null))
                        {
                            // Comments are turned into EDI data only when the answer has at least
                            // one. The evaluation then receives the chapter and the new branch.
                            if ((brancheNiveau3.Reponse.ListeCommentaire != null) && brancheNiveau3.Reponse.ListeCommentaire.HasElement())
                            {
                                // Works on the branch object returned by CreerBrancheEdi.
                                ConstruireListeCommentairesEdi(progTrvBrancheEdiInteropBusinessResult.Value, brancheNiveau3.Reponse.ListeCommentaire);
                                // The third argument is null for level 3.
                                EvaluerInfoCommBranches(cycleParent, chapitreEdi, null, progTrvBrancheEdiInteropBusinessResult.Value);
                            }
                            // Documents follow the same pattern as comments: build, then evaluate
                            // at cycle and chapter level.
                            if ((brancheNiveau3.Reponse.ListeDocuments != null) && brancheNiveau3.Reponse.ListeDocuments.HasElement())
                            {
                                // Writes the documents onto the same branch object as the
                                // comments.
                                ConstruireDocumentsEdi(progTrvBrancheEdiInteropBusinessResult.Value, brancheNiveau3.Reponse.ListeDocuments);
                                // The third argument is null here as well.
                                EvaluerInfoDocBranches(cycleParent, chapitreEdi, null, progTrvBrancheEdiInteropBusinessResult.Value);
                            }
                        }
                        // Level 4 is built under the branch just created.
                        result.Merge(ConstruireBranchesNiveau4Edi(cycleEdiOptimisation, brancheNiveau3, progTrvBrancheEdiInteropBusinessResult.Value,
                            progTrvPerimetreId, cycleParent, chapitreEdi));
                    }

                    // Moves to the next sibling. The walk ends when the "next" map has no entry.
                    if (!cycleEdiOptimisation.dicoEnfantsChapitreIdFonctionnelSuivant.TryGetValue(
                        idFonctionnelEnfantNiveau3, out idFonctionnelEnfantNiveau3))
                    {
                        // Leaves the walk. The coherence-control counters are checked right after.
                        break;
                    }
                }

                // Que des questions controles de cohéerence
                if (nbBrancheCtrlCoherence != 0 && nbBrancheStandard == 0)
                    chapitreEdi.Donnees.BellatroExpert = 1;
            }

            // The merged result tells whether any level 3 or level 4 build, or any sheet, failed.
            return result;
        }
        #endregion
    }
}
