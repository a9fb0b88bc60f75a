/*
 * Holds the tree, visibility and visa logic of the control-dossier consultation: it decides
 * whether the current branch may move up or down, filters branch views into visible ones and walks
 * branch trees through their parent, last-child and previous-sibling links. It builds the branch
 * parametrization dictionary keyed by functional id and reads it back for dictionary codes and
 * per-branch settings. The not-applicable, manual and super visa actions each pass
 * EstModificationViewAutorisee first, then a visa-specific rule, before changing the current row
 * through ModifierEtatVisaView or ModifierSuperVisaView. Shared state includes
 * CurrentItems.CurrentItem, _parametrageBranche, parametrageIncoherent, _tousCycles and
 * _estActifCtrlSsAnomalie. ConstruireDictionnaireParametrageBranche must run before
 * DonnerParametreBranche or ChargerDictionnaires can return anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>, IPerioBrancheManager<DossierControleBrancheUI>, IFournisseurUtilisateur,
                                                IInfoBrancheConsultation, IFournisseurCommentairesCompteUI, INotificationModule, IContexteInitialiseur<ContexteInformationRevision>, IVueModule
    {
        /// <summary>
        /// Runs up to three checks in order and warns on the first one that fails. Each later check
        /// is skipped once the flag is false, so the user sees at most one warning.
        /// </summary>
        private bool EvaluerBranchePeutEtreDeplacee(DossierControleBrancheUIView brancheCourante, DirectionDeplacement directionDeplacement)
        {
            bool branchePeutEtreDeplacee = true;

            // Any visa filter other than TousVisas, or any comment criterion, blocks every move.
            if (!EstFiltreParDefaut())
            {
                CheckBusinessWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.FiltresEmpechentDeplacement");

                branchePeutEtreDeplacee = false;
            }

            if (branchePeutEtreDeplacee)
            {
                // A null EstSpecifiqueDossier counts as false and refuses the move. This check
                // reads CurrentItems.CurrentItem, not the brancheCourante parameter.
                if (CurrentItems.CurrentItem.EstSpecifiqueDossier.GetValueOrDefault(false) == false)
                {
                    CheckBusinessWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.DeplacementNonAutoriseBrancheProgTrv");

                    branchePeutEtreDeplacee = false;
                }
            }

            // Both helpers take the current flag, so they answer false once an earlier check has
            // already refused the move.
            if (EstDeplacementHautLimiteChapitre(directionDeplacement, brancheCourante, branchePeutEtreDeplacee) ||
                EstDeplacementBasLimiteChapitre(directionDeplacement, brancheCourante, branchePeutEtreDeplacee))
            {
                CheckBusinessWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControleForm.DeplacementLimiteChapitre");
                branchePeutEtreDeplacee = false;
            }

            return branchePeutEtreDeplacee;
        }

        /// <summary>
        /// True for an upward move of a branch whose parent is not a chapter when there is no
        /// visible branch above it. That happens when it has no previous sibling, or when every
        /// previous sibling is hidden by DonnerVisibiliteBranche.
        /// </summary>
        private bool EstDeplacementHautLimiteChapitre(DirectionDeplacement directionDeplacement, DossierControleBrancheUIView brancheCourante, bool branchePeutEtreDeplacee)
        {
            return (branchePeutEtreDeplacee &&
                                directionDeplacement == DirectionDeplacement.Haut &&
                                brancheCourante.BrancheParenteType != ProgTrvBrancheType.Chapitre &&
                                (brancheCourante.IdFonctionnelPrecedent.HasValue == false || DonnerBranchePrecedenteVisible(brancheCourante) == null));
        }

        /// <summary>
        /// Mirror of the upward case: the branch is last at its level when no item in CurrentItems
        /// names it as IdFonctionnelPrecedent, or when every following sibling is hidden.
        /// </summary>
        private bool EstDeplacementBasLimiteChapitre(DirectionDeplacement directionDeplacement, DossierControleBrancheUIView brancheCourante, bool branchePeutEtreDeplacee)
        {
            return (branchePeutEtreDeplacee &&
                                directionDeplacement == DirectionDeplacement.Bas &&
                                brancheCourante.BrancheParenteType != ProgTrvBrancheType.Chapitre &&
                                (!CurrentItems.Any(ci => ci.IdFonctionnelPrecedent.IsEqual(brancheCourante.IdFonctionnel)) || DonnerBrancheSuivanteVisible(brancheCourante) == null));
        }

        /// <summary>
        /// Builds a new list with the UpdatingEntity of each view, in the same order as
        /// CurrentItems.
        /// </summary>
        private List<DossierControleBrancheUI> CopierDossierControle()
        {
            List<DossierControleBrancheUI> listeCopie = new List<DossierControleBrancheUI>();

            foreach (DossierControleBrancheUIView itemView in CurrentItems)
            {
                listeCopie.Add(itemView.UpdatingEntity);
            }

            return listeCopie;
        }

        private ContextePerioBrancheManager ContextePerioBrancheManager
        {
            get { return _contextePerioBrancheManager; }
        }

        /// <summary>
        /// Applies the visibility tests in sequence; the first test that yields false hides the
        /// branch and the remaining tests are skipped. Example: with coherence control active,
        /// _estActifCtrlSsAnomalie false and EtatVisa Vise, the branch is hidden at the coherence
        /// step. With EtatVisa EnSuspens it passes that step.
        /// </summary>
        private bool DonnerVisibiliteBranche(DossierControleBrancheUIView view)
        {
            bool resultat = true;

            // When not showing all cycles, a branch stays only if it belongs to the current cycle,
            // or if it is the cycle branch for that cycle.
            if (_tousCycles == false)
            {
                resultat = view.IdFonctionnelCycle.Equals(IdFonctionnelCycleCourant) || (view.BrancheType == ProgTrvBrancheType.Cycle && view.IdFonctionnel.Equals(IdFonctionnelCycleCourant));
            }

            if (resultat)
            {
                // A null EstVisibleFiltre hides the branch.
                resultat = view.EstVisibleFiltre.GetValueOrDefault();
            }

            if (resultat)
            {
                // This step only concerns branches under coherence control. When
                // _estActifCtrlSsAnomalie is set they pass. Otherwise a branch with no visa state,
                // or with Vise or NonVise, is hidden. Any other visa state keeps it visible.
                if (view.EstActifCtrlCoherence.GetValueOrDefault())
                {
                    if (_estActifCtrlSsAnomalie)
                    {
                        resultat = true;
                    }
                    else
                    {
                        if (view.EtatVisa.HasValue)
                        {
                            if (view.EtatVisa == EtatVisa.Vise || view.EtatVisa == EtatVisa.NonVise)
                            {
                                resultat = false;
                            }
                            else
                            {
                                resultat = true;
                            }
                        }
                        else
                        {
                            resultat = false;
                        }
                    }
                }
            }

            if (resultat)
            {
                // Visible by chapter and by cycle both have to be true; the result is then
                // ValeurConditionAffichage, where null counts as false. If either of the first two
                // is false or null, the branch is hidden.
                resultat = view.EstVisibleParChapitre.GetValueOrDefault() && view.EstVisibleParCycle.GetValueOrDefault()
                                ? view.ValeurConditionAffichage.GetValueOrDefault()
                                : false;
            }

            if (resultat)
            {
                // Branches with a negative Ordre are hidden.
                resultat = view.Ordre >= 0 ;
            }

            if (resultat)
            {
                // The last filter is the user-level rule, applied on the branch's functional id.
                resultat = FiltreNiveauUtilisateur(view.IdFonctionnel);
            }

            return resultat;
        }

        /// <summary>
        /// Rebuilds _parametrageBranche from scratch and resets parametrageIncoherent before each
        /// load. A null list leaves the dictionary empty and returns a result with no error.
        /// </summary>
        private BusinessResult ConstruireDictionnaireParametrageBranche(List<ProgTrvBranche> listeBranche)
        {
            BusinessResult result = new BusinessResult();
            parametrageIncoherent = false;
            _parametrageBranche = new Dictionary<Guid, ProgTrvBranche>();
            if (listeBranche != null)
            {
                foreach (ProgTrvBranche branche in listeBranche)
                {
                    ProgTrvBranche valeur;
                    // The first branch seen for an id is kept and later duplicates are dropped.
                    // Example: ids X, Y, X give a dictionary holding the first X and Y, with
                    // parametrageIncoherent true.
                    if (!_parametrageBranche.TryGetValue(branche.IdFonctionnel, out valeur))
                    {
                        _parametrageBranche.Add(branche.IdFonctionnel, branche);
                    }
                    else
                    {
                        // Only the first duplicate adds an error, carrying that duplicate's label.
                        // Later duplicates only keep the flag set.
                        if (!parametrageIncoherent)
                        {
                            result.AddError(BusinessErrorKindsCompta.DossierControl.ParametrageProgTrvIncoherent, ObtenirResource("MessageProgTrvIncoherentFmt"), branche.CaracteristiquesBranche.Libelle);
                        }
                        parametrageIncoherent = true;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Donne les codes des dictionnaires à calculer de toutes les branches paramétrées du programme de travail,
        /// sans doublon, dans l'ordre où ils sont rencontrés.
        /// </summary>
        /// <returns>La liste des codes des dictionnaires à calculer</returns>
        private List<string> ChargerDictionnaires()
        {
            List<string> codesDicos = new List<string>();
            if (_parametrageBranche != null)
            {
                foreach (ProgTrvBranche branche in _parametrageBranche.Values)
                {
                    if (branche.CaracteristiquesBranche != null && branche.CaracteristiquesBranche.DictionnairesACalculer != null)
                    {
                        foreach (string code in branche.CaracteristiquesBranche.DictionnairesACalculer)
                        {
                            // Contains is a linear scan that removes duplicates across branches.
                            // For example, code lists [A, B] and [B, C] give [A, B, C].
                            if (!codesDicos.Contains(code))
                            {
                                codesDicos.Add(code);
                            }
                        }
                    }
                }
            }
            return codesDicos;
        }

        /// <summary>
        /// Returns null when the dictionary has not been built yet or when the id is not in it.
        /// </summary>
        public ProgTrvBranche DonnerParametreBranche(Guid idFonctionnel)
        {
            ProgTrvBranche find;
            if (_parametrageBranche != null && _parametrageBranche.TryGetValue(idFonctionnel, out find))
            {
                return find;
            }
            return null;
        }

        /// <summary>
        /// Toggles the not-applicable state of the current branch. It reverts the row when its
        /// initial state is already NonApplicable, and otherwise sets it to NonApplicable.
        /// </summary>
        private void PoserVisaNonApplicable()
        {
            // The general modification gate runs first; when it returns false nothing changes.
            BusinessResult<bool> result = this.EstModificationViewAutorisee();
            if (CheckBusinessResult(result)
                && result.Value)
            {
                // The rule receives the current entity and the comment-exemption flag from the
                // period context. Only its Value drives the branch below.
                BusinessResult<bool> valeurAValider = ConsultationDossierControlUIRules.EstVisaNonApplicableAutorise(this.CurrentItems.CurrentItem.Entity, ContextePerioBrancheManager.EstActifDispenseCommentaire);

                CheckBusinessResult(valeurAValider);
                if (valeurAValider.Value)
                {
                    // To revert, the visa state is rebuilt as not posted through
                    // ConvertirEtatVisa. The origin is Revision for branches under coherence
                    // control and Manuel otherwise.
                    if (this.CurrentItems.CurrentItem.Entity.EtatVisaInitial == EtatVisa.NonApplicable)
                    {
                        OrigineVisa origineVisa;
                        if (this.CurrentItems.CurrentItem.EstActifCtrlCoherence.GetValueOrDefault())
                        {
                            origineVisa = OrigineVisa.Revision;
                        }
                        else
                        {
                            origineVisa = OrigineVisa.Manuel;
                        }

                        this.ModifierEtatVisaView(DossierControleRules.ConvertirEtatVisa(false, this.CurrentItems.CurrentItem.EstActifCtrlCoherence.GetValueOrDefault(), origineVisa));
                    }
                    else
                    {
                        this.ModifierEtatVisaView(EtatVisa.NonApplicable);
                    }
                }
                else
                {
                    // When the rule refuses, the current row is stored in LigneAFocus before the
                    // event is raised, so a handler can move the focus to that row's comment.
                    // Nothing happens when no handler is attached.
                    if (this.PositionnerFocusSurCommentaire != null)
                    {
                        this.LigneAFocus = this.CurrentItems.CurrentItem;
                        this.PositionnerFocusSurCommentaire(this, new EventArgs());

                    }
                }
            }
        }

        /// <summary>
        /// Toggles the manual visa of the current branch. When the manual rule refuses and the
        /// condition flag was set, it clears that flag on the branch's descendants and saves.
        /// </summary>
        private void PoserVisaManuelView()
        {
            BusinessResult<bool> result = this.EstModificationViewAutorisee();
            if (CheckBusinessResult(result)
                && result.Value)
            {
                // The rule gets both the runtime branch, found by id, and its parametrization. The
                // parametrization is null when ConstruireDictionnaireParametrageBranche did not
                // register that id.
                BusinessResult<bool> valeurAValider = EstVisaManuelModificationAutorisee(DonnerBranche(this.CurrentItems.CurrentItem.IdFonctionnel), DonnerParametreBranche(this.CurrentItems.CurrentItem.Entity.IdFonctionnel), ContextePerioBrancheManager, FournisseurValDicoManager, FournFiltreEvolueCptaManager, FournisseurDictionnaireManager);
                if (CheckBusinessResult(valeurAValider)
                    && valeurAValider.Value)
                {
                    // The row is put in edit mode before the flag is set, if it is not already
                    // editing, so the change goes through the row's edit cycle.
                    if (this.CurrentItems.CurrentItem.ValeurConditionVisaManuel.GetValueOrDefault() == false)
                    {
                        if (this.CurrentItems.CurrentItem.IsEditing == false)
                        {
                            this.CurrentItems.CurrentItem.BeginEdit();
                        }
                        this.CurrentItems.CurrentItem.ValeurConditionVisaManuel = true;
                    }

                    // An initial Vise state removes the manual visa (first argument false); any
                    // other initial state, including none, posts it (true).
                    if (this.CurrentItems.CurrentItem.EtatVisaInitial.HasValue &&
                        ((this.CurrentItems.CurrentItem.EtatVisaInitial.Value == EtatVisa.Vise && this.CurrentItems.CurrentItem.OrigineVisa.GetValueOrDefault() == OrigineVisa.Manuel) || this.CurrentItems.CurrentItem.EtatVisaInitial.Value == EtatVisa.Vise))
                    {
                        this.ModifierEtatVisaView(DossierControleRules.ConvertirEtatVisa(false, this.CurrentItems.CurrentItem.EstActifCtrlCoherence.GetValueOrDefault(), OrigineVisa.Manuel));
                    }
                    else
                    {
                        this.ModifierEtatVisaView(DossierControleRules.ConvertirEtatVisa(true, this.CurrentItems.CurrentItem.EstActifCtrlCoherence.GetValueOrDefault(), OrigineVisa.Manuel));
                    }
                }
                else
                {
                    // Reached when the rule or the gate check refuses. Only a row whose
                    // manual-visa condition was true is reset.
                    if (this.CurrentItems.CurrentItem.ValeurConditionVisaManuel.GetValueOrDefault())
                    {
                        if (this.CurrentItems.CurrentItem.IsEditing == false)
                        {
                            this.CurrentItems.CurrentItem.BeginEdit();
                        }

                        // The current row is the one put in edit mode and changed here. Descendant
                        // rows are updated through SetValueWithoutEdit, which does not open edits
                        // on them.
                        ++this.CurrentItems.CurrentItem.CompteurPourMiseEnEdit;
                        // niveau starts at 1 and grows by one for each view found. The loop stops
                        // at the first level for which DonnerBrancheView returns null.
                        int niveau = 1;
                        DossierControleBrancheUIView enfant = this.DonnerBrancheView(this.CurrentItems.CurrentItem.IdFonctionnel, niveau);
                        while (enfant != null)
                        {
                            enfant.SetValueWithoutEdit(DossierControleBrancheUIView.ValeurConditionVisaManuelProperty, false);
                            ++niveau;
                            enfant = this.DonnerBrancheView(this.CurrentItems.CurrentItem.IdFonctionnel, niveau);
                        }
                        // Saves once, after every descendant flag has been cleared.
                        this.Manager.SaveExecutedDefault(this);
                    }
                }
            }
        }

        private bool PossedeRejetCalculDico
        {
            get { return _possedeRejetCalculDico; }
        }

        /// <summary>
        /// Combines three period-context flags through DossierControleRules: period closed, period
        /// with a visa, and work-programme parametrization present.
        /// </summary>
        private bool EstDossierModifiable
        {
            get
            {
                return DossierControleRules.EstDossierModifiable(ContextePerioBrancheManager.EstPeriodeCloturee, ContextePerioBrancheManager.EstPeriodeVisee, ContextePerioBrancheManager.EstParametrageProgrammePresent);
            }
        }

        /// <summary>
        /// The gate for every view change. The first three refusals give false with no message; the
        /// two supervision checks also add a warning. The two optional flags relax only the
        /// supervision checks.
        /// </summary>
        private BusinessResult<bool> EstModificationViewAutorisee(bool estActionCommentaireSupervision = false, bool estActionRetraitSuperVisa = false)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = true;

            if (!EstDossierModifiable)
            {
                result.Value = false;
                return result;
            }

            if (EstConsultationModifiable == false)
            {
                result.Value = false;
                return result;
            }

            if (CurrentItems.CurrentItem == null)
            {
                result.Value = false;
                return result;
            }

            // A supervised ancestor blocks every action except a supervision comment or a
            // super-visa removal.
            if (estActionCommentaireSupervision == false && estActionRetraitSuperVisa == false && PossedeParentSupervise(this.CurrentItems.CurrentItem.Entity))
            {
                result.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit , ObtenirResource("MsgModifInterditeSupervisa"));
                result.Value = false;
                return result;
            }

            // The branch's own super visa in Vise state blocks the same actions as a supervised
            // ancestor.
            if (CurrentItems.CurrentItem.Entity.EtatSuperVisaInitial == EtatVisa.Vise)
            {
                if(estActionCommentaireSupervision == false && estActionRetraitSuperVisa == false)
                {
                    result.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit , ObtenirResource("MsgModifInterditeSupervisa"));
                    result.Value = false;
                    return result;
                }
            }

            // The last step asks Manager.SaveExecutedDefault and refuses when it returns false, so
            // this gate can report false even after every rule above has passed.
            if (!this.Manager.SaveExecutedDefault(this))
            {
                result.Value = false;
                return result;
            }

            return result;
        }

        /// <summary>
        /// Walks the subtree depth-first through last children and previous siblings, climbing to
        /// the previous sibling of the nearest ancestor that has one when a level is exhausted,
        /// until it is back under the starting branch. The starting branch comes first in the list.
        /// </summary>
        private List<DossierControleBrancheUI> DonnerBrancheEtSesEnfants(Guid idFonctionnel)
        {
            // The starting branch is looked up twice: once to add it to the list and once to find
            // its last child.
            List<DossierControleBrancheUI> result = new List<DossierControleBrancheUI>();
            result.Add(DonnerBranche(idFonctionnel));
            // Example: S has children A then B, and B has children B1 then B2. The walk gives S,
            // B, B2, B1, then climbs from B1 to B, takes A as B's previous sibling, and stops
            // because A's parent is S. Result: S, B, B2, B1, A.
            DossierControleBrancheUI enfant = DonnerDernierEnfant(DonnerBranche(idFonctionnel));
            if (enfant != null)
            {
                while (enfant != null)
                {
                    result.Add(enfant);
                    if (enfant.IdFonctionnelDernierEnfant != null)
                    {
                        enfant = DonnerDernierEnfant(enfant);
                    }
                    else if (enfant.IdFonctionnelPrecedent != null)
                    {
                        enfant = DonnerBranchePrecedent(enfant);
                    }
                    else
                    {
                        // When the exhausted branch sits directly under the start, the walk ends.
                        // Otherwise it climbs until it finds an ancestor that has a previous
                        // sibling, or an ancestor directly under the start.
                        if (!enfant.IdFonctionnelParent.IsEqual(idFonctionnel))
                        {
                            enfant = DonnerBrancheParent(enfant);
                            while (enfant != null && enfant.IdFonctionnelPrecedent == null && !enfant.IdFonctionnelParent.IsEqual(idFonctionnel))
                            {
                                enfant = DonnerBrancheParent(enfant);
                            }
                            // An ancestor stopped directly under the start with no previous
                            // sibling ends the walk with null.
                            enfant = (enfant != null && enfant.IdFonctionnelPrecedent != null) ? DonnerBranchePrecedent(enfant) : null;
                        }
                        else
                        {
                            enfant = null;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Toggles the super visa: an initial Vise state becomes NonVise, and any other state
        /// becomes Vise.
        /// </summary>
        private void PoserSuperVisaView()
        {
            // estActionRetraitSuperVisa lets the gate pass even when the branch's own super visa,
            // or an ancestor's, is already Vise. Without it, removing a super visa would always be
            // refused.
            BusinessResult<bool> result = this.EstModificationViewAutorisee(estActionRetraitSuperVisa: true);
            if (CheckBusinessResult(result)
                && result.Value)
            {
                BusinessResult<bool> valeurAValider = EstSuperVisaModificationAutorisee(this.CurrentItems.CurrentItem.Entity , ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionSupervision));
                if (CheckBusinessResult(valeurAValider) &&
                    valeurAValider.Value)
                {
                    if (this.CurrentItems.CurrentItem.EtatSuperVisaInitial.HasValue &&
                        this.CurrentItems.CurrentItem.EtatSuperVisaInitial.Value == EtatVisa.Vise)
                    {
                        this.ModifierSuperVisaView(EtatVisa.NonVise);
                    }
                    else
                    {
                        this.ModifierSuperVisaView(EtatVisa.Vise);
                    }
                }
            }
        }

        /// <summary>
        /// Only the default filter lets branches move; it needs visa filter TousVisas and empty
        /// comment criteria.
        /// </summary>
        private bool EstFiltreParDefaut()
        {
            return (Filtres.EtatBrancheVisa == EtatBrancheVisa.TousVisas && Filtres.CriteresCommentaire.IsEmpty());
        }

        /// <summary>
        /// Follows the IdFonctionnelPrecedent chain and skips views that DonnerVisibiliteBranche
        /// hides. It returns null when the chain runs out before a visible view is found. Each step
        /// is a linear search of CurrentItems.
        /// </summary>
        private DossierControleBrancheUIView DonnerBranchePrecedenteVisible(DossierControleBrancheUIView branche)
        {
            DossierControleBrancheUIView branchePrecedente = CurrentItems.FirstOrDefault(ci => ci.IdFonctionnel.IsEqual(branche.IdFonctionnelPrecedent));
            while ((branchePrecedente != null) && (this.DonnerVisibiliteBranche(branchePrecedente) == false))
            {
                branchePrecedente = CurrentItems.FirstOrDefault(ci => ci.IdFonctionnel.IsEqual(branchePrecedente.IdFonctionnelPrecedent));

                if (branchePrecedente == null)
                {
                    break;
                }
            }

            return branchePrecedente;
        }

        /// <summary>
        /// Forward counterpart: the next sibling is the item whose IdFonctionnelPrecedent equals
        /// the current id, and hidden items are skipped in the same way.
        /// </summary>
        private DossierControleBrancheUIView DonnerBrancheSuivanteVisible(DossierControleBrancheUIView branche)
        {
            DossierControleBrancheUIView brancheSuivante = CurrentItems.FirstOrDefault(ci => ci.IdFonctionnelPrecedent.IsEqual(branche.IdFonctionnel));
            while ((brancheSuivante != null) && (this.DonnerVisibiliteBranche(brancheSuivante) == false))
            {
                brancheSuivante = CurrentItems.FirstOrDefault(ci => ci.IdFonctionnelPrecedent.IsEqual(brancheSuivante.IdFonctionnel));

                if (brancheSuivante == null)
                {
                    break;
                }
            }

            return brancheSuivante;
        }

        /// <summary>
        /// Controle la mise à jour du SuperVisa
        /// </summary>
        /// <param name="branche">Branche en cours</param>
        /// <param name="possedeDroitRevisionSupervision">Droit de RevisionSupervision défini</param>
        /// <returns>True si la modification est possible</returns>
        public BusinessResult<bool> EstSuperVisaModificationAutorisee(DossierControleBrancheUI branche, bool possedeDroitRevisionSupervision)
        {
            // Checks run in order and return at the first refusal. Only the suspended-children and
            // anomaly checks add a warning.
            BusinessResult<bool> result = new BusinessResult<bool>() { Value = true };
            if(possedeDroitRevisionSupervision == false)
            {
                result.Value = false;
                return result;
            }
            // Only Cycle and Section branches can carry a super visa.
            if (branche.BrancheType != ProgTrvBrancheType.Cycle && branche.BrancheType != ProgTrvBrancheType.Section)
            {
                result.Value = false;
                return result;
            }
            // Removing an existing super visa skips the two checks below; they only gate posting
            // one.
            if (branche.EtatSuperVisaInitial.GetValueOrDefault() != EtatVisa.Vise)
            {
                // Suspended children outside supervision block posting, unless the branch itself
                // is a supervision branch.
                if (branche.NbEnfantEnSuspensHorsSupervision != 0 && !branche.EstSupervision)
                {
                    result.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, ObtenirResource("MsgPoseSuperVisaInterditNonResolu"));
                    result.Value = false;
                    return result;
                }
                if(PresenceControleCoherenceAnomalie(branche))
                {
                    result.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit, ObtenirResource("MsgPoseSuperVisaInterditAnomalieBloquant"));
                    result.Value = false;
                    return result;
                }
            }

            return result;
        }

        /// <summary>
        /// Controler la mise à jour du visa manuel
        /// </summary>
        /// <param name="branche">La branche sur laquelle pose le visa manuel</param>
        /// <param name="brancheParametre">Paramétrage de la branche</param>
        /// <param name="contextePerioBrancheManager">Contexte de la période en cours</param>
        /// <param name="fournisseurValDico">Valeurs du dictionnaire</param>
        /// <param name="fournisseurFiltreEvolueCompta">Les filtres eVoluÉs compta</param>
        /// <param name="fournisseurDictionnaire">Dictionnaire</param>
        /// <returns>True si la modification est possible</returns>
        public BusinessResult<bool> EstVisaManuelModificationAutorisee(DossierControleBrancheUI branche, ProgTrvBranche brancheParametre, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations.ContextePerioBrancheManager contextePerioBrancheManager, IFournisseurValDico fournisseurValDico, IFournisseurFiltreEvolueCompta fournisseurFiltreEvolueCompta, IFournisseurDictionnaire fournisseurDictionnaire)
        {
            // The manual-visa ban flag is checked first; the detailed condition rule runs only
            // when that flag is not set.
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = true;

            if (branche.EstActifVisaManuelInterdit)
            {
                result.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit , ObtenirResource("MsgVisaManuelInterdit"));
                result.Value = false;
            }

            if (result.Value == true)
            {
                // Warnings from the detailed rule are merged into this result, and its Value
                // replaces the current one.
                BusinessResult<bool> resultCondition = EstVisaManuelModificationAutoriseeDetail(branche, brancheParametre, contextePerioBrancheManager, fournisseurValDico, fournisseurFiltreEvolueCompta, fournisseurDictionnaire);
                result.Merge(resultCondition);
                result.Value = resultCondition.Value;
            }

            // A refusal with no message gets one here. When the parametrized condition message is
            // not empty once converted from RTF to text, a modal help window shows the branch and
            // that message. Otherwise a generic warning is added.
            if (result.Value == false && result.HasViolations() == false)
            {
                string resString = ApplicationResources.Instance.GetString(ObtenirResource("MsgConditionVisaManuelInterdit"));

                // Each null link in the chain from parametrization to the condition message leads
                // to the generic warning instead of the modal.
                if (brancheParametre != null && brancheParametre.CaracteristiquesBranche != null && brancheParametre.CaracteristiquesBranche.ConditionVisaManuel != null && string.IsNullOrEmpty(brancheParametre.CaracteristiquesBranche.ConditionVisaManuel.Message.RTFToText()) == false)
                {
                    ConsultationAideBrancheUI aideBranche = new ConsultationAideBrancheUI
                    {
                        Key = Guid.NewGuid(),
                        DossierId = contextePerioBrancheManager.ExerciceP.DossierId,
                        ExerciceId = contextePerioBrancheManager.ExerciceP.Id,
                        CodeBranche = branche.CodeBranche,
                        LibelleBranche = branche.Libelle,
                        TypeBranche = branche.BrancheType,
                        Aide = brancheParametre.CaracteristiquesBranche.ConditionVisaManuel.Message,
                        BrancheId = branche.IdTechnique,
                        PeriodeId = _dernierPeriodeIdApplique,
                        LibelleComplementaire = resString,
                    };

                    UIFormProxy<ConsultationAideBrancheFormProxy>.Instance.OuvrirModale(aideBranche);
                }
                else
                {
                    result.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit , resString);
                }
            }

            return result;
        }

        /// <summary>
        /// Refuses the manual visa when the branch itself is EnSuspens or when any child is counted
        /// as suspended. Example: EtatVisa Vise with NbEnfantEnSuspens 2 still gives false and a
        /// warning.
        /// </summary>
        private static BusinessResult<bool> EstVisaManuelVerifierEnfantEnSuspens(DossierControleBrancheUI branche)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            result.Value = true;
            if ((branche.EtatVisa.HasValue && branche.EtatVisa.Value == EtatVisa.EnSuspens) || branche.NbEnfantEnSuspens != 0)
            {
                result.Value = false;
                result.AddWarning(BusinessErrorKindsCompta.DossierControl.VisaManuelInterdit , ObtenirResource("MsgPoseVisaInterditNonResolu"));
            }
            return result;
        }
    }
}
