/*
 * Handles row focus and current-row changes in the consistency-check consultation list, and keeps
 * parent counters in step when comment rows change. A change of current row refreshes the document
 * viewer and, if the branch help window is open, its content. After a save, a numeric action flag
 * decides whether the whole dossier is reloaded or only the items are refreshed and the view is
 * asked to refocus a cell. After a deletion or a filter change, the row to focus is found by
 * walking the following comment rows, then the next sibling branch, then the parent's next
 * sibling, then the next root. Comment validation and upward propagation of open-item and blocking
 * counters share the same parent and comment navigation helpers.
 */
#pragma warning disable IDE0060
using System;
using System.Reflection;
using System.Linq;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using System.ComponentModel.Composition;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.Plateforme.Accesseurs;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using DossierControleBrancheUIView = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /// <summary>
    /// Module pour l'ecran de Consultation du contrôle de cohérence
    /// </summary>
    public partial class ConsultationDossierControleModule :
       Lanlavik.CFGIP.Common.Modules.CFGIPListAvecFiltreModule<DossierControleBrancheUI, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView, CriteresDossierControle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.CriteresDossierControleView>,

       IPerioBrancheManager<DossierControleBrancheUI>,
       IFournisseurUtilisateur,
       IInfoBrancheConsultation,
       IFournisseurCommentairesCompteUI,
       INotificationModule,
       IContexteInitialiseur<ContexteInformationRevision>,
       IVueModule
    {
        #region Events

        /// <summary>
        /// Événement permettant de demander le focus.
        /// </summary>
        public event EventHandler<EventArgs> PositionnerFocusSurCommentaire;

        /// <summary>
        /// Previent la vue qu'il faut forcer le click sur la cellule
        /// </summary>
        public event EventHandler<EventArgs> SauvegarderCelluleAvecFocus;

        #endregion

        #region Proprietes
        /// <summary>
        /// Line a focusser
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle.DossierControleBrancheUIView LigneAFocus { get; set; }
        #endregion

        #region Methodes

        /// <summary>
        /// Does nothing when the new current row is null, or when it has the same IdFonctionnel as
        /// the previous row. Rows are keyed by IdFonctionnel plus Ordre, so moving between comment
        /// rows of one branch does not reload the viewer or the help window.
        /// </summary>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<DossierControleBrancheUIView> e)
        {
            if (e.NewCurrentItem != null)
            {

                if ((e.OldCurrentItem == null || !GuidHelper.IsEqual(e.OldCurrentItem.IdFonctionnel, e.NewCurrentItem.IdFonctionnel)))
                {
                    // The viewer is tied to the branch's technical id and to the last applied
                    // period, so a period change takes effect on the next branch change.
                    GEDHelper.ActualiserVisionneuse(
                            EntreeComptaUIContext.GetContext(this).DossierId,
                            e.NewCurrentItem.IdTechnique,
                            this._dernierPeriodeIdApplique,
                            TypeAssociationDocument.Revision,
                            null,
                            GEDModuleAppelant.Revision, this.cheminGedRevision);

                    // The help window is only refreshed when an instance already exists; this
                    // handler never opens one.
                    if (ConsultationAideBrancheFormProxy.Instance.HasInstance())
                    {
                        var aideBranche = new ConsultationAideBrancheUI()
                        {
                            Key = Guid.NewGuid(),
                            DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
                            ExerciceId = this.ContextePerioBrancheManager.ExerciceP.Id,
                            CodeBranche = e.NewCurrentItem.CodeBranche,
                            LibelleBranche = e.NewCurrentItem.Libelle,
                            BrancheId = e.NewCurrentItem.IdTechnique,
                            PeriodeId = _dernierPeriodeIdApplique,
                            TypeBranche = e.NewCurrentItem.BrancheType
                        };

                        ProgTrvBranche brancheFluxAttributs = this.DonnerParametreBranche(e.NewCurrentItem.IdFonctionnel); // retrouve la branche et tous ses parents dans la plateforme car dans le graphe de la vue, on en a pas tous les attributs
                        // Aide is filled only when the platform branch has help or an automatic
                        // comment; otherwise the help window receives a branch with Aide left
                        // unset. An active consistency check shows the automatic comment, and an
                        // inactive one shows the static help.
                        if (ConsultationDossierControlUIRules.ProgTrvBranchePossedAideOuCommentaireAuto(brancheFluxAttributs))
                        {
                            // permet de voir dans l'aide branche le commentaire etat
                            if (e.NewCurrentItem.EstActifCtrlCoherence.Value) // la branche a un commentaire auto toujours associé à  l'anomalie
                            {
                                aideBranche.Aide = brancheFluxAttributs.CaracteristiquesBranche.Proprietes.CommentaireAuto;
                            }
                            else
                            {
                                aideBranche.Aide = brancheFluxAttributs.CaracteristiquesBranche.Aide;
                            }
                        }
                        ConsultationAideBrancheFormProxy.Instance.RafraichirNonModale(aideBranche);
                    }
                }
            }
        }

        /// <summary>
        /// _actionAfterSaveExecuted is a one-shot flag: it is reset to 0 before any work, so the
        /// next save does not repeat the action. Values other than 1 and 2 do nothing.
        /// </summary>
        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (_actionAfterSaveExecuted == 1) // si il y a eu changement de visa
            {
                _actionAfterSaveExecuted = 0;
                // The state is included only for the reload and is excluded in the finally block,
                // so it is removed even when ActualiserDossierControle throws.
                this.States.Include(Etat_IgnorerActualiserVisaAuto);
                try
                {
                    this.ActualiserDossierControle(false, true);
                }
                finally
                {
                    this.States.Exclude(Etat_IgnorerActualiserVisaAuto);
                }
            }
            else if (_actionAfterSaveExecuted == 2) // dans ce cas la il faut pas rafraichir les items car cela recréer les uiode et le focus sur celle ci et pas rendu dans la vue empechant l'ajout de commentaire
            {
                this._actionAfterSaveExecuted = 0;
                this.CurrentItems.Refresh();
                // Skips raising the event when no view has subscribed.
                if (PositionnerFocusSurCellule != null)
                {
                    PositionnerFocusSurCellule(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Obtention de la ligne a focusser.
        /// </summary>
        /// <param name="estSuppression">Est suppression</param>
        /// <returns>Line a focusser</returns>
        private DossierControleBrancheUIView ObtenirLigneAFocus(bool estSuppression)
        {
            // Returns null when no row passes the filter, and also when there is no current row,
            // because brancheCourante then stays null.
            DossierControleBrancheUI brancheCourante = null;

            if (CurrentItems.FilteredCount == 0)
            {
                return null;
            }

            if (CurrentItems.CurrentItem != null)
            {
                brancheCourante = CurrentItems.CurrentItem.Entity;
                if (brancheCourante != null)
                {
                    // A current row that is still visible comes back unchanged; a hidden or
                    // deleted one is replaced by the next row to focus, which may be null.
                    brancheCourante = ObtenirBrancheCouranteAFocus(brancheCourante, estSuppression);
                }
                else
                {
                    // A current view without an entity falls back to the first item of the list,
                    // without the visibility adjustment.
                    brancheCourante = CurrentItems[0].Entity;
                }
                // Raised before the view lookup, once a current row exists, whatever branch was
                // chosen.
                if (SauvegarderCelluleAvecFocus != null)
                {
                    this.SauvegarderCelluleAvecFocus(this, new EventArgs());
                }
            }
            if (brancheCourante != null)
            {
                // The lookup key combines IdFonctionnel and Ordre, so the exact comment row is
                // found and not just its branch.
                var ligneAFocus = CurrentItems.GetViewFromEntityKey(ConsultationDossierControlUIRules.CreerEntityKey(brancheCourante.IdFonctionnel, brancheCourante.Ordre));
                return ligneAFocus as DossierControleBrancheUIView;
            }

            return null;
        }


        /// <summary>
        /// Obtention de la branche courante a focusser
        /// </summary>
        /// <param name="brancheCourante">Ligne courante</param>
        /// <param name="estSuppression">Est suppression</param>
        /// <returns>Branche courante a focusser</returns>
        private DossierControleBrancheUI ObtenirBrancheCouranteAFocus(DossierControleBrancheUI brancheCourante, bool estSuppression)
        {
            // A row is kept unless it is hidden by the filter with an Ordre other than -1, or a
            // deletion is in progress. Following comment rows are tried first, and branch
            // navigation is used only when none of them is visible.
            if ((!brancheCourante.EstVisibleFiltre && brancheCourante.Ordre != -1) || estSuppression)
            {
                var commentaireSuivant = DonnerCommentaireSuivant(brancheCourante);

                if (commentaireSuivant != null)
                {
                    // The loop has no body: its header moves along the DonnerCommentaireSuivant
                    // chain until it reaches a visible row or null.
                    for (; commentaireSuivant != null && !commentaireSuivant.EstVisibleFiltre; commentaireSuivant = DonnerCommentaireSuivant(commentaireSuivant))
                    {
                    }

                    if (commentaireSuivant != null)
                    {
                        brancheCourante = commentaireSuivant;
                    }
                    else
                    {
                        brancheCourante = DonnerBrancheSuivantePourFocus(brancheCourante, estSuppression);
                    }
                }
                else
                {
                    brancheCourante = DonnerBrancheSuivantePourFocus(brancheCourante, estSuppression);
                }
            }

            return brancheCourante;
        }

        /// <summary>
        /// Obtention de la branche suivant dépendant du contexte de la demande
        /// </summary>
        /// <param name="brancheCourante">Branche courante</param>
        ///  /// <param name="estSuppression">Est suppression</param>
        /// <returns>Branche suivante</returns>
        private DossierControleBrancheUI DonnerBrancheSuivantePourFocus(DossierControleBrancheUI brancheCourante, bool estSuppression)
        {
            // POUR DONNER MIEUX LE FOCUS APRES UNE SUPPRESSION
            DossierControleBrancheUI soeurVisible = null;
            // On deletion the current branch is marked hidden on the entity itself, so the search
            // below moves away from it instead of returning it.
            if (estSuppression)
            {
                brancheCourante.EstVisibleFiltre = false;
            }
            // The copy keeps the starting branch for the root-level fallback, because
            // brancheCourante is overwritten during the walk.
            DossierControleBrancheUI brancheSuppression = Lanlavik.Data.CloneableManager.DeepCopy(brancheCourante);

            // Each pass tries the next visible sibling and stops there. Otherwise it moves up one
            // level through DonnerBrancheOncleVisiblePourFocus and loops again only if that result
            // is non-null and hidden.
            while (brancheCourante != null && !brancheCourante.EstVisibleFiltre)
            {
                soeurVisible = DonnerBrancheSoeurVisibleSuivantePourFocus(brancheCourante);
                if (soeurVisible == null)
                {// si on a pas de soeur suivante, on monte apres le cousin
                    brancheCourante = DonnerBrancheOncleVisiblePourFocus(brancheCourante);
                }
                else
                {
                    brancheCourante = soeurVisible;
                    break;
                }
            }

            // Si on a pas trouvé on prend une branche quelconque après la branche supprimée
            if (brancheCourante == null)
            {
                // Fallback on root rows: with roots [A, B, C], losing B gives C, and losing C
                // gives null because 3 is not greater than 3. If the copy is not found, IndexOf
                // gives -1 and the first root is taken.
                var brancheEnfants = CurrentItems.Where(brancheDeLaListe => brancheDeLaListe.BrancheType == ProgTrvBrancheType.Racine).Select(brancheDeLaListe => brancheDeLaListe.Entity).ToList(); // seules les branches racines ont des enfants
                int indexBr = brancheEnfants.IndexOf(brancheSuppression);
                if (brancheEnfants.Count > (indexBr + 1))
                {
                    brancheCourante = brancheEnfants.ElementAt(indexBr + 1);
                }
                else
                {
                    brancheCourante = null;
                }
            }

            return brancheCourante;
        }

        /// <summary>
        /// Obtention de la branche de l'oncle visible pour la focus
        /// </summary>
        /// <param name="brancheCourante">Branche courante</param>
        /// <returns>branche oncle visible</returns>
        private DossierControleBrancheUI DonnerBrancheOncleVisiblePourFocus(DossierControleBrancheUI brancheCourante)
        {
            DossierControleBrancheUI cousinVisible;
            // With a parent, the result is the parent's next visible sibling, or null. Without
            // one, the next root in list order is returned unchecked, and the caller's loop tests
            // its visibility.
            DossierControleBrancheUI brancheParent = DonnerBrancheParent(brancheCourante);

            if (brancheParent != null)
            {
                cousinVisible = this.DonnerBrancheSoeurVisibleSuivantePourFocus(brancheParent);
                brancheCourante = cousinVisible;
            }
            else
            {
                //seules les branches racines ont des enfants 
                var brancheEnfants = CurrentItems.Where(brancheDeLaListe => brancheDeLaListe.BrancheType == ProgTrvBrancheType.Racine).Select(brancheDeLaListe => brancheDeLaListe.Entity).ToList();
                int indexOncle = brancheEnfants.IndexOf(brancheCourante);

                // Roots [A, B]: from A the result is B; from B the index is 1 and 2 is not greater
                // than 2, so the result is null.
                if (brancheEnfants.Count > (indexOncle + 1))
                {
                    brancheCourante = brancheEnfants.ElementAt(indexOncle + 1);
                }
                else
                {
                    brancheCourante = null;
                }
            }

            return brancheCourante;
        }

        /// <summary>
        /// Donner la branche soeur visible pour la focus
        /// </summary>
        /// <param name="branche">Branche soeur a focusser</param>
        /// <returns>Branche soeur a focusser</returns>
        private DossierControleBrancheUI DonnerBrancheSoeurVisibleSuivantePourFocus(DossierControleBrancheUI branche)
        {
            // A branch without a parent gives null, so root branches are never matched here.
            var brancheParent = DonnerBrancheParent(branche);
            DossierControleBrancheUI cousinVisible = null;
            if (brancheParent != null)
            {
                var dernierEnfant = DonnerDernierEnfant(brancheParent);
                // When the branch is itself the last child, the search starts from null and no
                // sibling is returned.
                if (GuidHelper.IsEqual(dernierEnfant.IdFonctionnel, branche.IdFonctionnel))
                {
                    dernierEnfant = null;
                }

                // Walks backward from the last child and stops only on a child that directly
                // follows this branch (its IdFonctionnelPrecedent equals the branch's id) and is
                // visible. If the direct successor is hidden, the walk keeps going backward and
                // usually ends on null.
                while (dernierEnfant != null && (!GuidHelper.IsEqual(branche.IdFonctionnel, dernierEnfant.IdFonctionnelPrecedent) || !dernierEnfant.EstVisibleFiltre))
                {
                    dernierEnfant = DonnerBranchePrecedent(dernierEnfant);
                }

                cousinVisible = dernierEnfant;
                branche = cousinVisible;
            }
            else
            {
                return null;
            }

            return branche;
        }

        #endregion

        /// <summary>
        /// Adds the two deltas, which may be negative, to every ancestor from the updated branch's
        /// parent up to the root. It returns the ids of ancestors whose visa was changed. The value
        /// starts as an empty list, so callers get a non-null list even when nothing changed.
        /// </summary>
        BusinessResult<List<Guid>> PropagerPointEnSuspensOuBloquantEnAnomalieBrancheParent(
           DossierControleBrancheUI brancheMiseAJour,
           int compteurEnSuspensNonResolu,
           int compteurBloquantEnAnomalie)
        {
            var resultPropagationBrancheParent = new BusinessResult<List<Guid>>();
            resultPropagationBrancheParent.Value = new List<Guid>();

            DossierControleBrancheUIView version;
            var brancheParent = brancheMiseAJour;

            DossierControleBrancheUI parent;

            // Once the supervision flag is true, higher ancestors no longer get the
            // out-of-supervision count. Example: a non-supervised leaf under a supervising P1
            // under P2, with a suspense delta of +1: P1 gets +1 on both counts, and P2 gets +1
            // only on NbEnfantEnSuspens.
            bool estSupervision = brancheParent.EstSupervision;

            for (parent = DonnerBrancheParent(brancheMiseAJour); parent != null; parent = DonnerBrancheParent(brancheParent))
            {
                // One mode updates the displayed view through SetValueWithoutEdit; the other
                // updates the entities directly when the view lookup cannot be used.
                if (!contexteGetViewFromEntityKeyPasDispo) // Comportement différent entre lancer le cc depuis le treeView et avec la popup
                {
                    version = this.DonnerBrancheView(parent.IdFonctionnel, 1);
                    // When no view is found for an ancestor, its counters are left as they are,
                    // but its visa is still checked below from the entity.
                    if (version != null)
                    {
                        if (compteurEnSuspensNonResolu != 0)
                        {
                            version.SetValueWithoutEdit(DossierControleBrancheUIView.NbEnfantEnSuspensProperty, version.NbEnfantEnSuspens.GetValueOrDefault() + compteurEnSuspensNonResolu);

                            if (!estSupervision)
                            {
                                version.SetValueWithoutEdit(DossierControleBrancheUIView.NbEnfantEnSuspensHorsSupervisionProperty, version.NbEnfantEnSuspensHorsSupervision.GetValueOrDefault() + compteurEnSuspensNonResolu);
                            }
                            if (version.EstSupervision == true)
                            {
                                estSupervision = true;
                            }
                        }
                        if (compteurBloquantEnAnomalie != 0)
                        {
                            version.SetValueWithoutEdit(DossierControleBrancheUIView.NbEnfantBloquantEnAnomalieProperty, version.NbEnfantBloquantEnAnomalie.GetValueOrDefault() + compteurBloquantEnAnomalie);
                        }
                    }
                }
                else
                {
                    if (compteurEnSuspensNonResolu != 0)
                    {
                        parent.NbEnfantEnSuspens += compteurEnSuspensNonResolu;

                        if (!estSupervision)
                        {
                            parent.NbEnfantEnSuspensHorsSupervision += compteurEnSuspensNonResolu;
                        }

                        if (parent.EstSupervision)
                        {
                            estSupervision = true;
                        }
                    }

                    if (compteurBloquantEnAnomalie != 0)
                    {
                        parent.NbEnfantBloquantEnAnomalie += compteurBloquantEnAnomalie;
                    }
                }

                // Visas change only when open items were added, never on a negative delta. An
                // ancestor in the EnSuspens state gets a visa converted from its consistency-check
                // flag with the Revision origin, and its id is recorded.
                if (compteurEnSuspensNonResolu > 0)
                {
                    if (parent.EtatVisa != null && (parent.EtatVisa == EtatVisa.EnSuspens || parent.EtatVisa == EtatVisa.EnSuspens || parent.EtatVisa == EtatVisa.EnSuspens))
                    {
                        if (parent.EstActifCtrlCoherence)
                        {
                            ModifierVisaView(parent, DossierControleRules.ConvertirEtatVisa(false, parent.EstActifCtrlCoherence, OrigineVisa.Revision), OrigineVisa.Revision);
                        }
                        else
                        {
                            ModifierVisaView(parent, DossierControleRules.ConvertirEtatVisa(false, parent.EstActifCtrlCoherence, OrigineVisa.Revision), OrigineVisa.Revision);
                        }
                        resultPropagationBrancheParent.Value.Add(parent.IdFonctionnel);
                    }
                }

                // Moves the walk up one level: the next pass asks for the parent of this ancestor.
                brancheParent = parent;
            }

            return resultPropagationBrancheParent;


        }

        /// <summary>
        /// Applies only when deletion has not turned this check off and the comment's RTF converts
        /// to empty text. A missing comment object skips every rule.
        /// </summary>
        private void DossierControleBrancheUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<DossierControleBrancheUI, DossierControleBrancheUIView> e)
        {
            if (casSuppressionIgnorerCtrlCommentaireValidateView == false && e.EntityView.Commentaire != null && StringHelper.IsNullOrEmpty(RTFHelper.RTFToText(e.EntityView.Commentaire.Commentaire)))
            {
                if (ConsultationDossierControlUIRules.EstCommentaireVideAvecPteRenseigne(e.EntityView.Commentaire))
                {
                    e.BusinessResult.AddError(() => e.EntityView.Commentaire.Commentaire, BusinessErrorKindsCompta.DossierControl.CommentaireObligatoire, ObtenirResource("MsgCommentaireObligatoire"));
                }
                // The visa rule runs only when no earlier violation exists, so at most one comment
                // error is added by this handler.
                if (!e.BusinessResult.HasViolations())
                {
                    if (e.EntityView.EtatVisa.GetValueOrDefault() == EtatVisa.EnSuspens)
                    {
                        // For anomaly and thematic branches in suspense, an empty comment is
                        // rejected unless the rule allows the not-applicable visa, taking the
                        // dossier's comment-dispensation setting into account.
                        if (e.EntityView.BrancheType == ProgTrvBrancheType.AnomalieCrM || e.EntityView.BrancheType == ProgTrvBrancheType.Thematique)
                        {
                            bool dispenseCmt = ConsultationDossierControlUIRules.EvaluerEstVisaNonApplicableAutorise(e.EntityView.UpdatingEntity, this.ContextePerioBrancheManager.EstActifDispenseCommentaire).IsSuccess;
                            if (dispenseCmt == false)
                            {
                                e.BusinessResult.AddError(() => e.EntityView.Commentaire.Commentaire, BusinessErrorKindsCompta.DossierControl.CommentaireObligatoire, ConsultationDossierControlUIRules.DonnerRessource("MsgVisaNonApplicableInterdit"));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when another comment row of the same branch still has an unresolved open item. The
        /// row returned by DonnerBranche and the rows that follow skip the Ordre being updated.
        /// </summary>
        private bool EvaluerCommentaireFrerePointEnSuspensNonResolu(DossierControleBrancheUI entityMiseAJour)
        {
            // Returns false when the branch is not found. Example: rows with Ordre 0 (an open
            // item, not resolved) and Ordre 1 (being updated) give true from the first check,
            // without walking the chain.
            DossierControleBrancheUI frere = DonnerBranche(entityMiseAJour.IdFonctionnel);
            if (frere != null)
            {
                if (frere.Ordre != entityMiseAJour.Ordre && frere.Commentaire.TypePointEnSuspens != null && !frere.Commentaire.EstResolu)
                {
                    return true;
                }

                // Follows DonnerCommentaireSuivant until it returns null, and returns true at the
                // first other row that has an open-item type and is not resolved.
                for (frere = DonnerCommentaireSuivant(frere); frere != null; frere = DonnerCommentaireSuivant(frere))
                {
                    if (frere.Ordre != entityMiseAJour.Ordre)
                    {
                        if (frere.Commentaire.TypePointEnSuspens != null && !frere.Commentaire.EstResolu)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }
    }
}
