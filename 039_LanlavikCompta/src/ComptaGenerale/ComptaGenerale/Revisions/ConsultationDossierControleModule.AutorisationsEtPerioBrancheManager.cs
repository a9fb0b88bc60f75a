/*
 * Works out whether the control-file consultation can be edited, turns that flag and the selected
 * row into toolbar permissions, and reads and writes display, auto-visa and visa data on branch
 * rows. A branch can span several list rows that share one functional id and differ by order:
 * order 1 is the branch itself and higher orders are its following comment lines. The writers
 * start at a row and step through DonnerCommentaireSuivant until the lookup returns null. Each
 * write goes straight to the entity when contexteGetViewFromEntityKeyPasDispo is set, and through
 * the row view with SetValueWithoutEdit otherwise. Most permission properties AND their own test
 * with EstConsultationModifiable, so EvaluerEstConsultationModifiable has to run before they give
 * meaningful answers.
 */
using System;
using System.Linq;
using System.Windows;

using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>,
      IPerioBrancheManager<DossierControleBrancheUI>,
      IFournisseurUtilisateur,
      IInfoBrancheConsultation,
      IFournisseurCommentairesCompteUI,
      INotificationModule,
      IContexteInitialiseur<ContexteInformationRevision>,
      IVueModule
    {
        #region EstConsultationModifiable

        /// <summary>
        /// Stored through GetValue/SetValue rather than a field, so the DependOn properties below
        /// (read-only icon and tooltip) are re-evaluated when EvaluerEstConsultationModifiable
        /// assigns it.
        /// </summary>
        public bool EstConsultationModifiable
        {
            get { return GetValue(EstConsultationModifiableProperty); }
            set { SetValue(EstConsultationModifiableProperty, value); }
        }

        /// <summary>
        /// Loaded lazily, at most once: the first access loads the current accounting dossier and,
        /// for an enterprise dossier only, reads the matching dossier through IDossierService. It
        /// stays null for a non-enterprise dossier or a failed load, and that null is then passed
        /// as-is to every advanced-filter evaluation in this class.
        /// </summary>
        Dossier DossierCFGIP
        {
            get
            {
                if (_dossierCFGIP == null && !_dossierCFGIPInitialise)
                {
                    // The flag is raised before loading, so a failed or non-enterprise load is not
                    // retried on later accesses; the getter keeps returning null.
                    _dossierCFGIPInitialise = true;
                    BusinessResult<Administrations.Dossiers.Dossier> resDossier = InstanceFor<Administrations.Dossiers.DossierDataProvider>().ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);
                    // Only an enterprise dossier carries DossierEntreprise, whose EntrepriseId is
                    // the key for the second read.
                    if (CheckBusinessResult(resDossier) && resDossier.Value != null && resDossier.Value.EstEntreprise)
                    {
                        BusinessResult businessResult;
                        _dossierCFGIP = ServiceModel.ServiceProviderHelper<IDossierService>.Instance.LireDossier(resDossier.Value.DossierEntreprise.EntrepriseId, out businessResult);
                        CheckBusinessResult(businessResult);
                    }
                }
                return _dossierCFGIP; ;
            }
        }

        /// <summary>
        /// Works in two stages. First, all six base conditions must hold: period neither closed nor
        /// visa'd, work programme active on the domain, no dictionary-computation rejection,
        /// settings version loaded and settings coherent. Then, if the flag is still true and the
        /// version has a display condition, the advanced filter's result replaces it. Because the
        /// filter runs only when the flag is true, it can keep it true or turn it false, never the
        /// reverse. For example, all six hold, so the flag is true; the filter then evaluates to
        /// false, so the flag ends false.
        /// </summary>
        private void EvaluerEstConsultationModifiable()
        {
            EstConsultationModifiable = !ContextePerioBrancheManager.EstPeriodeCloturee
                                        && !ContextePerioBrancheManager.EstPeriodeVisee
                                        && ProgTrvPerioCourant.EstActifSurDomaine
                                        && !PossedeRejetCalculDico
                                        // Module Modal on attends que le paramétrage soit chargé.
                                        && ProgTrvPerioCourant.ParametrageProgTrvVersion != null
                                        && !parametrageIncoherent;

            // Mise a jour de la consultation modifiable via le filtre évolué
            if (ProgTrvPerioCourant.ParametrageProgTrvVersion != null && ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques != null)
            {
                FiltreEvolueCompta conditionAffichageCaracteristiques = ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.ConditionAffichageCaracteristiques;
                if (EstConsultationModifiable && conditionAffichageCaracteristiques != null)
                {
                    // This local shares the property's name and hides it, which is why the
                    // assignment below needs this. to reach the property.
                    BusinessResult<bool> EstConsultationModifiable = RevisionsRules.EvaluerConditionFiltreEvolue(
                        conditionAffichageCaracteristiques
                        , ContextePerioBrancheManager.ExerciceP
                        , FournisseurValDicoManager
                        , FournFiltreEvolueCptaManager
                        , FournisseurDictionnaireManager
                        , DossierCFGIP
                        , ApplicationHelper.ModeFonctionnement);
                    CheckBusinessResult(EstConsultationModifiable);
                    this.EstConsultationModifiable = EstConsultationModifiable.Value;
                }
            }
        }

        /// <summary>
        /// Collapsed when editing is possible, so the read-only image shows only while the
        /// consultation is locked.
        /// </summary>
        [DependOn("EstConsultationModifiable")]
        public Visibility ImageLectureSeuleVisibility
        {
            get
            {
                if (EstConsultationModifiable)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        [DependOn("EstConsultationModifiable")]
        public string InfobulleImageLectureSeule
        {
            // Picks the reason in priority order: a closed or visa'd period first, then a pending
            // computation rejection. Every other cause (inactive domain, settings not loaded,
            // incoherent settings or a failing display filter) falls back to the generic
            // unavailability message.
            get
            {
                if (ContextePerioBrancheManager.EstPeriodeCloturee || ContextePerioBrancheManager.EstPeriodeVisee)
                {
                    return ObtenirResource("InfobulleLectureSeulePeriodeCloseOuVisee");
                }

                if (PossedeRejetCalculDico)
                {
                    return ObtenirResource("MsgGenerationEnCours");
                }

                return ObtenirResource("InfobulleLectureSeuleProgTrvIndisponible");
            }
        }

        #endregion
        #region [CPTA-43067] Ajout d'une question spécifique au dossier

        /// <summary>
        /// Droit de la fonction métier d'un bouton de la barre d'outils de la consultation.
        /// </summary>
        private static bool EstFonctionToolBarAutorisee(string identifiantFonction)
        {
            // Maps the function identifier to its right type, then to the toolbar enabled state;
            // callers AND this with their own test, so a missing right disables the button
            // whatever the selected row.
            return Lanlavik.Compta.ComptaGenerale.Transverses.Droits.AuthorizationTransverseHelper.EstToolBarItemEnabled(Lanlavik.Compta.ComptaGenerale.Transverses.Droits.FunctionManagerHelper.GetFunctionRightType(identifiantFonction));
        }

        /// <summary>
        /// [CPTA-16068] [CPTA-20818] [PB_Récup]
        /// Evalue si l'ajout d'une question sur le dossier est autorisé 
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool EstAjoutQuestionSpecifiqueDossierAutorise
        {
            get
            {
                // The evaluation's business result goes through CheckBusinessResult before its
                // value is used.
                BusinessResult<bool> resEstAjoutQuestionSpecifiqueDossierAutorise = this.EvaluerEstAjoutQuestionSpecifiqueDossierAutorise();
                CheckBusinessResult(resEstAjoutQuestionSpecifiqueDossierAutorise);
                return resEstAjoutQuestionSpecifiqueDossierAutorise.Value
                    && EstFonctionToolBarAutorisee(IdentifiantsFonctionnalites.Revision.ConsultationDossierControleAjoutQuestionSpecifiqueDossier);
            }
        }

        /// <summary>
        /// [CPTA-16068] [CPTA-20818] [PB_Récup]
        /// Evalue si l'ajout d'une question sur le dossier est autorisé 
        /// </summary>
        /// <returns>BusinessResult-></returns>
        private BusinessResult<bool> EvaluerEstAjoutQuestionSpecifiqueDossierAutorise()
        {
            // The result keeps its initial value unless the programme, its settings version and
            // editability are all present; only then do the settings decide through the
            // no-add-question flag.
            BusinessResult<bool> res = new BusinessResult<bool>();
            if (ProgTrvPerioCourant != null && ProgTrvPerioCourant.ParametrageProgTrvVersion != null && this.EstConsultationModifiable)
            {
                res.Value = !ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstInterditAjoutQuestion;
            }

            if (res.Value)
            {
                // Adding a question needs a selected row that is a common branch or sits directly
                // under one. For example, a question whose BrancheParenteType is BrancheCommune
                // passes, while a question under a custom branch does not.
                res.Value = (CurrentItems.CurrentItem != null && (
                    (CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.BrancheCommune)
                    || (CurrentItems.CurrentItem.BrancheParenteType == ProgTrvBrancheType.BrancheCommune)
                    ));
            }
            return res;
        }

        /// <summary>
        /// [CPTA-13869] [CPTA-20823] [PE_Sem2_17.x]
        /// Evalue si la création d'une question spécifique au dossier est autorisée 
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool EstGestionQuestionSpecifiqueDossierAutorisee
        {
            get
            {
                // Checked against the toolbar right of the dossier-specific question deletion
                // function.
                return EvaluerEstGestionQuestionSpecifiqueDossierAutorisee()
                    && EstFonctionToolBarAutorisee(IdentifiantsFonctionnalites.Revision.ConsultationDossierControleSuppressionQuestionSpécifiqueDossier);
            }
        }

        /// <summary>
        /// [CPTA-13869] [CPTA-20823] [PE_Sem2_17.x]
        /// Evalue si la création d'une question spécifique au dossier est autorisée 
        /// </summary>
        public bool EvaluerEstGestionQuestionSpecifiqueDossierAutorisee()
        {
            // Starts false and uses the same settings and editability guard as adding a question.
            bool estGestionQuestionSpecifiqueDossierAutorisee = false;

            if (ProgTrvPerioCourant != null && ProgTrvPerioCourant.ParametrageProgTrvVersion != null && this.EstConsultationModifiable)
            {
                estGestionQuestionSpecifiqueDossierAutorisee = !ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstInterditAjoutQuestion;
            }

            if (estGestionQuestionSpecifiqueDossierAutorisee)
            {
                // The selected row must also be a question flagged specific to the dossier; a null
                // EstSpecifiqueDossier counts as not specific.
                estGestionQuestionSpecifiqueDossierAutorisee = estGestionQuestionSpecifiqueDossierAutorisee && (
                    (CurrentItems.CurrentItem != null && (
                    CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Question
                    && CurrentItems.CurrentItem.EstSpecifiqueDossier.HasValue && CurrentItems.CurrentItem.EstSpecifiqueDossier.Value
                    ))
                    );
            }

            return estGestionQuestionSpecifiqueDossierAutorisee;
        }

        #endregion
        #region DeplacementBrancheDossier
        /// <summary>
        /// Evalue si l'utilisateur à le droit de changer une branche de place
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool EstDeplacementBrancheDossierAutorise
        {
            get
            {
                return EvaluerEstDeplacementBrancheDossierAutorise();
            }
        }

        /// <summary>
        /// Evalue si l'utilisateur à le droit de changer une branche de place
        /// </summary>
        public bool EvaluerEstDeplacementBrancheDossierAutorise()
        {
            // Only question and sheet rows can be moved, and only while the consultation is
            // editable; any other branch type, or no selection, gives false.
            if (CurrentItems.CurrentItem != null && (CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Question || CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Feuille))
            {
                return EstConsultationModifiable;
            }

            return false;
        }
        #endregion

        #region DuplicationFeuilDossier

        /// <summary>
        /// [CPTA-15948] [CPTA-20798] [PE_Sem1_17.4]
        /// Evalue si l'utilisateur à le droit de dupliquer une feuille
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool EstDuplicationFeuilDossierAutorise
        {
            get
            {
                return EvaluerEstDuplicationFeuilDossierAutorise()
                    && EstFonctionToolBarAutorisee(IdentifiantsFonctionnalites.DossierReel.DossierReelDuplication);
            }
        }

        /// <summary>
        /// [CPTA-15948] [CPTA-20798] [PE_Sem1_17.4]
        /// Evalue si l'utilisateur à le droit de dupliquer une feuille
        /// </summary>
        public bool EvaluerEstDuplicationFeuilDossierAutorise()
        {
            bool estDuplicationFeuilDossierAutorise = false;
            // Only a sheet row whose FeuilTrv is loaded and of ordinary type can be duplicated,
            // and then only while editable.
            if (CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Feuille && CurrentItems.CurrentItem.FeuilTrv != null
                && CurrentItems.CurrentItem.FeuilTrv.TypeFeuille == TypeFeuilTrv.Ordinaire)
            {
                estDuplicationFeuilDossierAutorise = EstConsultationModifiable;
            }
            return estDuplicationFeuilDossierAutorise;
        }
        #endregion
        #region GestionFeuilDossier
        /// <summary>
        /// [CPTA-15942] [CPTA-20798] Evalue si l'utilisateur à le droit de gerer les feuilles sur le dossier
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool EstGestionFeuilDossierAutorise
        {
            get
            {
                // This local shares the property's name; unlike adding a sheet, no toolbar right
                // is checked here.
                bool EstGestionFeuilDossierAutorise = false;
                if (CurrentItems.CurrentItem != null && ProgTrvPerioCourant.ParametrageProgTrvVersion != null && this.EstConsultationModifiable)
                {
                    // Settings first: if they forbid adding sheets, the result is false; the &=
                    // then also requires the selected row to be a sheet.
                    EstGestionFeuilDossierAutorise = !ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstInterditAjoutFeuille;
                    EstGestionFeuilDossierAutorise &= CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Feuille;
                }
                return EstGestionFeuilDossierAutorise;
            }
        }

        /// <summary>
        /// [CPTA-15942] [CPTA-20798]Evalue si l'utilisateur à le droit de supprimer une feuille dossier
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool EstSuppressionFeuilDossierAutorise
        {
            get
            {
                bool EstSuppressionFeuilDossierAutorise = false;
                if (CurrentItems.CurrentItem != null)
                {
                    // Only sheets flagged specific to the dossier can be deleted, while editable;
                    // unlike adding, the settings' no-add-sheet flag is not consulted here.
                    EstSuppressionFeuilDossierAutorise = CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Feuille
                      && CurrentItems.CurrentItem.EstSpecifiqueDossier.HasValue && CurrentItems.CurrentItem.EstSpecifiqueDossier.Value
                      && EstConsultationModifiable;
                }
                return EstSuppressionFeuilDossierAutorise;
            }
        }

        /// <summary>
        /// [CPTA-15942] [CPTA-20798] Evalue si l'utilisateur à le droit d'ajouter une feuille dossier
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool EstAjoutFeuilDossierAutorise
        {
            get
            {
                bool EstAjoutFeuilDossierAutorise = false;
                if (CurrentItems.CurrentItem != null && ProgTrvPerioCourant.ParametrageProgTrvVersion != null && this.EstConsultationModifiable)
                {
                    EstAjoutFeuilDossierAutorise = !ProgTrvPerioCourant.ParametrageProgTrvVersion.Caracteristiques.Proprietes.EstInterditAjoutFeuille;
                    // Which branch types may receive a new sheet is decided by
                    // ConsultationDossierControlUIRules; both this test and the settings flag must
                    // hold before the toolbar right is checked.
                    EstAjoutFeuilDossierAutorise &= ConsultationDossierControlUIRules.VerifierTypeBrancheAccepteAjoutFeuilTrv(CurrentItems.CurrentItem);
                }
                return EstAjoutFeuilDossierAutorise
                    && EstFonctionToolBarAutorisee(IdentifiantsFonctionnalites.DossierReel.DossierReelAjoutFeuilDossier);
            }
        }
        #endregion

        /// <summary>
        /// [CPTA-15906] [CPTA-20797] [PE_Sem1_17.4] Evalue si l'association d'un document est possible ou non 
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public bool EstAssociationDocumentPossible
        {
            get
            {
                if (CurrentItems.CurrentItem != null)
                {
                    // Any selected row accepts a document except common and custom branches; this
                    // does not depend on editability, and no selection gives false.
                    if (CurrentItems.CurrentItem.BrancheType.Equals(ProgTrvBrancheType.BrancheCommune) || CurrentItems.CurrentItem.BrancheType.Equals(ProgTrvBrancheType.BrancheCustom))
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
        }

        #region IPerioBrancheManager<DossierControleBrancheUI> Membres

        /// <summary>
        /// The next line of the same branch has the same functional id and an order one higher;
        /// past the last comment line the lookup returns null, which ends the caller's loop.
        /// </summary>
        private DossierControleBrancheUI DonnerCommentaireSuivant(DossierControleBrancheUI element)
        {
            return DonnerBrancheEntity(element.IdFonctionnel, element.Ordre + 1);
        }

        /// <summary>
        /// These three members only forward the period context's flags through the branch-manager
        /// interface.
        /// </summary>
        public bool EstPeriodeCloturee
        {
            get { return ContextePerioBrancheManager.EstPeriodeCloturee; }
        }

        public bool EstPeriodeVisee
        {
            get { return ContextePerioBrancheManager.EstPeriodeVisee; }
        }

        public bool EstParametrageProgrammePresent
        {
            get { return ContextePerioBrancheManager.EstParametrageProgrammePresent; }
        }

        public bool GetValeurConditionAffichage(DossierControleBrancheUI element)
        {
            return element.ValeurConditionAffichage;
        }

        public void SetValeurConditionAffichage(DossierControleBrancheUI element, Boolean nouvelleValeur)
        {
            // The walk starts at the given row's own order, so only that row and the rows after it
            // receive the value.
            for (DossierControleBrancheUI tmp = element; tmp != null; tmp = DonnerCommentaireSuivant(tmp))
            {
                // With view lookup unavailable, the entity is written directly; otherwise the
                // value goes through the row view with SetValueWithoutEdit.
                if (contexteGetViewFromEntityKeyPasDispo)
                {
                    tmp.ValeurConditionAffichage = nouvelleValeur;
                }
                else
                {
                    DonnerBrancheView(tmp.IdFonctionnel, tmp.Ordre).SetValueWithoutEdit(DossierControleBrancheUIView.ValeurConditionAffichageProperty, nouvelleValeur);
                }
            }
        }

        /// <summary>
        /// Yields true unless the branch settings carry a display condition built with the
        /// assistant. In that case the advanced filter is evaluated with the period's exercice, the
        /// value providers and DossierCFGIP, whose first access may load the dossier. A branch
        /// missing from the settings is therefore displayed.
        /// </summary>
        public BusinessResult<Boolean> EvaluerFiltreEvolueConditionAffichage(DossierControleBrancheUI element)
        {
            BusinessResult<Boolean> res = new BusinessResult<Boolean>();
            Administrations.Revisions.ProgTrvBranche parametreBranche = DonnerParametreBranche(element.IdFonctionnel);
            if (parametreBranche != null
                && parametreBranche.CaracteristiquesBranche != null
                && parametreBranche.CaracteristiquesBranche.ConditionAffichage != null
                && parametreBranche.CaracteristiquesBranche.ConditionAffichage.PossedeAssistant)
            {
                FiltreEvolueCompta filtreEvolueCompta = parametreBranche.CaracteristiquesBranche.ConditionAffichage;
                if (filtreEvolueCompta != null)
                {
                    res = RevisionsRules.EvaluerConditionFiltreEvolue(
                                filtreEvolueCompta
                                , ContextePerioBrancheManager.ExerciceP
                                , FournisseurValDicoManager
                                , FournFiltreEvolueCptaManager
                                , FournisseurDictionnaireManager
                                , DossierCFGIP
                                , ApplicationHelper.ModeFonctionnement);
                }
                else
                {
                    res.Value = true;
                }
            }
            else
            {
                res.Value = true;
            }
            return res;
        }

        public bool GetValeurConditionVisaAuto(DossierControleBrancheUI element)
        {
            return element.ValeurConditionVisaAuto;
        }

        /// <summary>
        /// Unlike the display setter, the walk begins at order 1 through DonnerBranche, so every
        /// line of the branch receives the value whichever row was passed.
        /// </summary>
        public void SetValeurConditionVisaAuto(DossierControleBrancheUI element, Boolean nouvelleValeur)
        {
            for (DossierControleBrancheUI tmp = DonnerBranche(element.IdFonctionnel); tmp != null; tmp = DonnerCommentaireSuivant(tmp))
            {
                if (contexteGetViewFromEntityKeyPasDispo)
                {
                    tmp.ValeurConditionVisaAuto = nouvelleValeur;
                }
                else
                {
                    DonnerBrancheView(tmp.IdFonctionnel, tmp.Ordre).SetValueWithoutEdit(DossierControleBrancheUIView.ValeurConditionVisaAutoProperty, nouvelleValeur);
                }
            }
        }

        /// <summary>
        /// Same scheme as the display condition, but the filter sits under
        /// ConditionVisaAutomatique.Condition; any missing link, or a condition not built with the
        /// assistant, gives true.
        /// </summary>
        public BusinessResult<Boolean> EvaluerFiltreEvolueConditionVisaAuto(DossierControleBrancheUI element)
        {
            BusinessResult<Boolean> res = new BusinessResult<Boolean>();
            Administrations.Revisions.ProgTrvBranche parametreBranche = DonnerParametreBranche(element.IdFonctionnel);
            if (parametreBranche != null
                 && parametreBranche.CaracteristiquesBranche != null
                 && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique != null
                 && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique.Condition != null
                 && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.PossedeAssistant)
            {
                FiltreEvolueCompta filtreEvolueCompta = parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique.Condition;
                if (filtreEvolueCompta != null)
                {
                    res = RevisionsRules.EvaluerConditionFiltreEvolue(
                                     filtreEvolueCompta
                                     , ContextePerioBrancheManager.ExerciceP
                                     , FournisseurValDicoManager
                                     , FournFiltreEvolueCptaManager
                                     , FournisseurDictionnaireManager
                                     , DossierCFGIP
                                     , ApplicationHelper.ModeFonctionnement);
                }
                else
                {
                    res.Value = true;
                }
            }
            else
            {
                res.Value = true;
            }
            return res;
        }

        /// <summary>
        /// Each getter of this kind looks up the branch settings by functional id and gives false
        /// as soon as one link of the chain is null.
        /// </summary>
        public bool GetEstActifCondiVisaAuto(DossierControleBrancheUI element)
        {
            Administrations.Revisions.ProgTrvBranche parametreBranche = DonnerParametreBranche(element.IdFonctionnel);
            return parametreBranche != null
                && parametreBranche.CaracteristiquesBranche != null
                && parametreBranche.CaracteristiquesBranche.Proprietes != null
                && parametreBranche.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto;
        }

        /// <summary>
        /// True when the auto-visa settings enable the visa-on-visa'd-sub-branches option.
        /// </summary>
        public bool GetEstVisaAutoActifSousBranchesVisees(DossierControleBrancheUI element)
        {
            Administrations.Revisions.ProgTrvBranche parametreBranche = DonnerParametreBranche(element.IdFonctionnel);
            return parametreBranche != null
                && parametreBranche.CaracteristiquesBranche != null
                && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique != null
                && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique.EstActifSousBrancheVises;
        }

        public EtatVisa? GetEtatVisa(DossierControleBrancheUI element)
        {
            return element.EtatVisa;
        }

        public OrigineVisa? GetOrigineVisa(DossierControleBrancheUI element)
        {
            return element.OrigineVisa;
        }

        public EtatVisa? GetEtatSuperVisa(DossierControleBrancheUI element)
        {
            return element.EtatSuperVisa;
        }

        /// <summary>
        /// Runs the same test that guards EvaluerFiltreEvolueConditionVisaAuto, so it is true
        /// exactly when that method evaluates a filter rather than defaulting to true.
        /// </summary>
        public bool GetEstVisaAutoActifAssistant(DossierControleBrancheUI element)
        {
            Administrations.Revisions.ProgTrvBranche parametreBranche = DonnerParametreBranche(element.IdFonctionnel);
            return parametreBranche != null
                && parametreBranche.CaracteristiquesBranche != null
                && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique != null
                && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique.Condition != null
                && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.PossedeAssistant;
        }

        /// <summary>
        /// True when the auto-visa settings enable the visa-on-visa'd-accounts option.
        /// </summary>
        public bool GetEstVisaAutoActifCptVises(DossierControleBrancheUI element)
        {
            Administrations.Revisions.ProgTrvBranche parametreBranche = DonnerParametreBranche(element.IdFonctionnel);
            return parametreBranche != null
                && parametreBranche.CaracteristiquesBranche != null
                && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique != null
                && parametreBranche.CaracteristiquesBranche.ConditionVisaAutomatique.EstActifCptVises;
        }

        public bool GetEstActifCtrlCoherence(DossierControleBrancheUI element)
        {
            return element.EstActifCtrlCoherence;
        }

        public bool GetEstActifVisaManuelInterdit(DossierControleBrancheUI element)
        {
            return element.EstActifVisaManuelInterdit;
        }

        /// <summary>
        /// Applies one visa change to every line of the branch, starting at order 1. Each line gets
        /// the state, the origin and the imposed visa type. The user is the current collaborator
        /// code for a manual visa and the automatic-revision code otherwise. That user and the
        /// current time are then written to the withdrawal fields or to the placement fields.
        /// </summary>
        private void ModifierVisaView(DossierControleBrancheUI element, EtatVisa etatVisa, OrigineVisa origineVisa)
        {
            for (DossierControleBrancheUI dossierControleBrancheUI = DonnerBranche(element.IdFonctionnel);
                dossierControleBrancheUI != null;
                dossierControleBrancheUI = DonnerCommentaireSuivant(dossierControleBrancheUI))
            {
                DossierControleBrancheUIView vue;

                if (contexteGetViewFromEntityKeyPasDispo)
                {
                    // On the entity path the view stays null; it is never read there, because the
                    // same flag is tested again below.
                    vue = null;
                    dossierControleBrancheUI.EtatVisa = etatVisa;
                    dossierControleBrancheUI.OrigineVisa = origineVisa;
                    dossierControleBrancheUI.TypeVisa = TypeVisa.VisaImpose;
                }
                else
                {
                    vue = DonnerBrancheView(dossierControleBrancheUI.IdFonctionnel, dossierControleBrancheUI.Ordre);
                    vue.SetValueWithoutEdit(DossierControleBrancheUIView.EtatVisaProperty, etatVisa);
                    vue.SetValueWithoutEdit(DossierControleBrancheUIView.OrigineVisaProperty, origineVisa);
                    vue.SetValueWithoutEdit(DossierControleBrancheUIView.TypeVisaProperty, TypeVisa.VisaImpose);
                }

                String utilisateur;
                if (origineVisa == OrigineVisa.Manuel)
                {
                    utilisateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
                }
                else
                {
                    utilisateur = DossierControleRules.CodeUtilisateurRevisionAutomatique;
                }

                // The choice between withdrawal and placement compares the line's EtatVisaInitial
                // with the new state, not its current state; each line calls DateTime.Now on its
                // own, so timestamps can differ slightly between lines.
                if (RevisionsRules.EstActionRetraitVisa(dossierControleBrancheUI.EtatVisaInitial, etatVisa))
                {
                    if (contexteGetViewFromEntityKeyPasDispo)
                    {
                        dossierControleBrancheUI.UtilisateurRetraitVisa = utilisateur;
                        dossierControleBrancheUI.DateRetraitVisa = DateTime.Now;
                    }
                    else
                    {
                        vue.SetValueWithoutEdit(DossierControleBrancheUIView.UtilisateurRetraitVisaProperty, utilisateur);
                        vue.SetValueWithoutEdit(DossierControleBrancheUIView.DateRetraitVisaProperty, DateTime.Now);
                    }
                }
                else
                {
                    if (contexteGetViewFromEntityKeyPasDispo)
                    {
                        dossierControleBrancheUI.UtilisateurPoseVisa = utilisateur;
                        dossierControleBrancheUI.DatePoseVisa = DateTime.Now;
                    }
                    else
                    {
                        vue.SetValueWithoutEdit(DossierControleBrancheUIView.UtilisateurPoseVisaProperty, utilisateur);
                        vue.SetValueWithoutEdit(DossierControleBrancheUIView.DatePoseVisaProperty, DateTime.Now);
                    }
                }
            }
        }

        /// <summary>
        /// The public interface entry forwards to the shared implementation, which covers every
        /// line of the branch.
        /// </summary>
        public void ModifierVisa(DossierControleBrancheUI element, EtatVisa etatVisa, OrigineVisa origineVisa)
        {
            ModifierVisaView(element, etatVisa, origineVisa);
        }

        public ProgTrvBrancheType GetBrancheType(DossierControleBrancheUI element)
        {
            return element.BrancheType;
        }

        /// <summary>
        /// True only for a sheet row whose FeuilTrv holds at least one entry; other branch types
        /// give false.
        /// </summary>
        public bool PossedeEcriture(DossierControleBrancheUI element)
        {
            if (element.BrancheType == ProgTrvBrancheType.Feuille
                && element.FeuilTrv != null
                && element.FeuilTrv.ListeFeuilTrvEcriture != null
                && element.FeuilTrv.ListeFeuilTrvEcriture.Count > 0)
            {
                return true;
            }
            return false;
        }

        public bool GetEstSupervision(DossierControleBrancheUI element)
        {
            return element.EstSupervision;
        }


        public Guid GetIdFonctionnel(DossierControleBrancheUI element)
        {
            return element.IdFonctionnel;
        }

        /// <summary>
        /// Gives the branch's head row (order 1), or null when it is not in the list.
        /// </summary>
        private DossierControleBrancheUI DonnerBranche(Guid IdFonctionnel)
        {
            return DonnerBrancheEntity(IdFonctionnel, 1);
        }

        public bool GetPossedeEnfantEnSuspens(DossierControleBrancheUI element)
        {
            // Any nonzero count, negative included, counts as having children on hold.
            return element.NbEnfantEnSuspens != 0;
        }

        /// <summary>
        /// Without view lookup, does a linear search of CurrentEntities on functional id (through
        /// GuidHelper.IsEqual) and order. Otherwise it takes the entity of the view found by entity
        /// key. Both paths give null when no row matches.
        /// </summary>
        private DossierControleBrancheUI DonnerBrancheEntity(Guid IdFonctionnel, int ordre)
        {
            if (contexteGetViewFromEntityKeyPasDispo)
            {
                return CurrentEntities.Find(e => GuidHelper.IsEqual(e.IdFonctionnel, IdFonctionnel) && e.Ordre == ordre);
            }
            else
            {
                DossierControleBrancheUIView vue = DonnerBrancheView(IdFonctionnel, ordre);
                if (vue != null)
                {
                    return vue.Entity;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Donne la vue de la ligne de la branche d'identifiant fonctionnel et d'ordre donnés (l'ordre 1 est la branche elle-même), ou null
        /// </summary>
        private DossierControleBrancheUIView DonnerBrancheView(Guid idFonctionnel, int ordre = 1)
        {
            // The entity key is built from the id and order by ConsultationDossierControlUIRules,
            // so it has to match the key the list uses for its rows.
            return CurrentItems.GetViewFromEntityKey(ConsultationDossierControlUIRules.CreerEntityKey(idFonctionnel, ordre));
        }

        /// <summary>
        /// Donne la vue de la branche qui suit la branche donnée (celle dont l'identifiant précédent est le sien), ou null
        /// </summary>
        private DossierControleBrancheUIView DonnerBrancheSuivanteView(Guid idFonctionnel)
        {
            // Linear scan of the displayed items for the first one whose predecessor id is the
            // given id.
            return CurrentItems.FirstOrDefault(ci => ci.IdFonctionnelPrecedent.IsEqual(idFonctionnel));
        }

        /// <summary>
        /// Donne l'index dans la liste de la dernière ligne (dernier commentaire) de la branche, ou -1
        /// </summary>
        private int DonnerIndexDernierCommentaireBranche(DossierControleBrancheUI branche)
        {
            // All lines of a branch share its functional id, so the last match is its last comment
            // line; with no match the result is -1.
            return CurrentEntities.FindLastIndex(e => GuidHelper.IsEqual(e.IdFonctionnel, branche.IdFonctionnel));
        }

        /// <summary>
        /// Modifie l'état du visa de la branche courante posé par l'utilisateur, sur toutes les lignes de la branche
        /// </summary>
        private void ModifierEtatVisaView(EtatVisa nouvelEtatVisa)
        {
            // Enters edit mode only if the current row is not already editing, bumps its edit
            // counter, applies the manual visa change to all branch lines, then saves through the
            // manager.
            if (!base.CurrentItems.CurrentItem.IsEditing)
            {
                base.CurrentItems.CurrentItem.BeginEdit();
            }
            base.CurrentItems.CurrentItem.CompteurPourMiseEnEdit++;
            // Passing the current row's functional id through DonnerBranche starts the walk at
            // order 1, even when a comment line is selected.
            ModifierVisaView(DonnerBranche(base.CurrentItems.CurrentItem.IdFonctionnel), nouvelEtatVisa, OrigineVisa.Manuel);
            base.Manager.SaveExecutedDefault(this);
        }

        public DossierControleBrancheUI DonnerBrancheParent(DossierControleBrancheUI element)
        {
            // A null or empty parent id gives null; otherwise this gives the parent's head row,
            // itself null when that row is not in the list.
            if (!GuidHelper.IsNullOrEmpty(element.IdFonctionnelParent))
            {
                return DonnerBranche(element.IdFonctionnelParent.Value);
            }
            return null;
        }

        public DossierControleBrancheUIView DonnerBrancheParentView(Guid idFonctionnel)
        {
            // Resolves the branch head by id to read its parent id, then returns the parent's
            // order-1 row view.
            if (!GuidHelper.IsNullOrEmpty(DonnerBranche(idFonctionnel).IdFonctionnelParent))
            {
                return DonnerBrancheView(DonnerBranche(idFonctionnel).IdFonctionnelParent.Value, 1);
            }
            return null;
        }

        public DossierControleBrancheUI DonnerBrancheCycle(DossierControleBrancheUI element)
        {
            // Same pattern as the parent lookup, for the cycle id.
            if (!GuidHelper.IsNullOrEmpty(element.IdFonctionnelCycle))
            {
                return DonnerBranche(element.IdFonctionnelCycle.Value);
            }
            return null;
        }

        public DossierControleBrancheUI DonnerBrancheChapitre(DossierControleBrancheUI element)
        {
            // Same pattern, for the chapter id.
            if (!GuidHelper.IsNullOrEmpty(element.IdFonctionnelChapitre))
            {
                return DonnerBranche(element.IdFonctionnelChapitre.Value);
            }
            return null;
        }

        public DossierControleBrancheUI DonnerDernierEnfant(DossierControleBrancheUI element)
        {
            // Same pattern, for the last-child id; the head row of that child is returned, not its
            // last comment line.
            if (!GuidHelper.IsNullOrEmpty(element.IdFonctionnelDernierEnfant))
            {
                return DonnerBranche(element.IdFonctionnelDernierEnfant.Value);
            }
            return null;
        }

        #endregion
    }
}
