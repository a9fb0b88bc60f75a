/*
 * Manages the comment lines attached to branches in the control-file consultation list: adding
 * them, preparing them for saving, removing them and renumbering the lines that remain, and
 * recomputing the visa state driven by pending-point comments. AjouterCommentaire first checks
 * rights, then either reuses an empty first line or builds a new entity and inserts it after the
 * branch's existing comment rows. At save time, the entity to persist is chosen from the modified,
 * added or deleted sets, and it is stamped as new or as modified. A deleted comment is moved to a
 * free negative order, and the sibling comments that follow it are shifted down by one. The
 * contexteGetViewFromEntityKeyPasDispo flag decides whether entities are edited directly or
 * through their views with SetValueWithoutEdit. LigneAFocus together with the
 * PositionnerFocusSurCommentaire event tells the UI which line to focus.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Data.Internal;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Windows;
using Lanlavik.Diagnostics;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Consultations;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule : CFGIPListAvecFiltreModule<DossierControleBrancheUI,DossierControleBrancheUIView,CriteresDossierControle,CriteresDossierControleView>
                                                   , IPerioBrancheManager<DossierControleBrancheUI>
                                                   , FiltresEvoluesCompta.IFournisseurUtilisateur
                                                   , IInfoBrancheConsultation
                                                   , Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.IFournisseurCommentairesCompteUI 
                                                   , LibrairiesTechniques.Notifications.INotificationModule
                                                   , Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ContexteInformationRevision>
        	                                       , Transverses.Vues.IVueModule
    {
        /// <summary>
        /// Met a jour l'état visa concernant le point en suspense selon le commentaire
        /// </summary>
        /// <param name="entityMiseAJour"></param>
        /// <param name="estSuppresionCommentaire"></param>
        /// <returns></returns>
        private List<Guid> MettreAjourEtatVisaSelonCommEnSuspens(DossierControleBrancheUI entityMiseAJour, bool estSuppresionCommentaire)
        {
            // Stays empty when the entity is null or the visa does not change; otherwise it holds
            // only the entity's IdFonctionnel, so the caller can focus that view.
            List<Guid> guidsViewsAFocus = new List<Guid>();
            if (null != entityMiseAJour)
            {
                // Null means the visa is left as is; a value triggers a change at the end only if
                // it differs from EtatVisaInitial.
                EtatVisa? nouveauEtat = null;
                if (estSuppresionCommentaire)
                {
                    // On deletion, a suspended visa is recomputed only when
                    // EvaluerCommentaireFrerePointEnSuspensNonResolu returns false for the sibling
                    // comments; otherwise it stays EnSuspens.
                    if (entityMiseAJour.EtatVisaInitial == EtatVisa.EnSuspens
                        && !EvaluerCommentaireFrerePointEnSuspensNonResolu(entityMiseAJour))
                    {
                        // The replacement state comes from ConvertirEtatVisa, with the
                        // coherence-control flag of the entity and a manual origin.
                        nouveauEtat = DossierControleRules.ConvertirEtatVisa(false, entityMiseAJour.EstActifCtrlCoherence, OrigineVisa.Manuel);
                    }
                }
                else
                {
                    // An anomaly under active coherence control takes precedence, so the current
                    // EtatVisa is kept; it still causes a change if EtatVisaInitial differs from
                    // it.
                    if(entityMiseAJour.EtatVisa == EtatVisa.EnAnomalie && entityMiseAJour.EstActifCtrlCoherence)
                    {
                        nouveauEtat = entityMiseAJour.EtatVisa;
                    }
                    else if (entityMiseAJour.Commentaire != null && entityMiseAJour.Commentaire.TypePointEnSuspens.HasValue)
                    {
                        // The comment carries a pending-point type, so its resolved flag and the
                        // siblings decide the state.
                        if (entityMiseAJour.Commentaire.EstResolu)
                        {
                            if (!EvaluerCommentaireFrerePointEnSuspensNonResolu(entityMiseAJour))
                            {
                                if (entityMiseAJour.EtatVisaInitial == EtatVisa.EnSuspens)
                                {
                                    nouveauEtat = DossierControleRules.ConvertirEtatVisa(false, entityMiseAJour.EstActifCtrlCoherence, OrigineVisa.Manuel);
                                }
                            }
                            else
                            {
                                // A resolved comment whose siblings still report an unresolved
                                // point keeps the line in EnSuspens; the state is only assigned
                                // when it is not already the initial one.
                                if (entityMiseAJour.EtatVisaInitial != EtatVisa.EnSuspens)
                                {
                                    nouveauEtat = EtatVisa.EnSuspens;
                                }
                            }
                        }
                        else
                        {
                            // An unresolved pending point always forces EnSuspens, whatever the
                            // siblings hold.
                            nouveauEtat = EtatVisa.EnSuspens;
                        }
                    }
                    else
                    {
                        // A comment without a pending-point type only matters when the line was
                        // suspended: it stays suspended if a sibling is unresolved, and is
                        // recomputed otherwise.
                        if (entityMiseAJour.EtatVisaInitial == EtatVisa.EnSuspens)
                        {
                            if (EvaluerCommentaireFrerePointEnSuspensNonResolu(entityMiseAJour))
                            {
                                nouveauEtat = EtatVisa.EnSuspens;
                            }
                            else
                            {
                                nouveauEtat = DossierControleRules.ConvertirEtatVisa(false, entityMiseAJour.EstActifCtrlCoherence, OrigineVisa.Manuel);
                            }
                        }
                    }
                }
                // Example: initial state EnSuspens, comment resolved, no unresolved sibling;
                // ConvertirEtatVisa gives a different state, so ModifierVisaView applies it with a
                // manual origin and the id is returned.
                if (nouveauEtat != null
                    && entityMiseAJour.EtatVisaInitial != nouveauEtat)
                {
                    ModifierVisaView(entityMiseAJour, nouveauEtat.Value, OrigineVisa.Manuel);
                    guidsViewsAFocus = new List<Guid>();
                    guidsViewsAFocus.Add(entityMiseAJour.IdFonctionnel);
                }
            }
            return guidsViewsAFocus;
        }

        /// <summary>
        /// Réordonne les commentaires après suppression
        /// </summary>
        /// <param name="commentaireFrere"></param>
        /// <returns></returns>
        private Guid? ReordonnerCommentaireApresSuppression(DossierControleBrancheUI commentaireFrere)
        {
            // Becomes true on the first pass of the loop; it stays false only when
            // commentaireFrere is null, and the method then returns null.
            bool reordonnee = false;
            DossierControleBrancheUI commentaireCourant = commentaireFrere;
            DossierControleBrancheUI commentaireFrereSave;
            while (commentaireCourant != null)
            {
                // The copy keeps the order values from before the decrement, so
                // DonnerCommentaireSuivant at the end of the loop looks for the next sibling from
                // the original position.
                commentaireFrereSave = commentaireCourant.DeepCopy();
                reordonnee = true;
                // Without view lookup, the entity is changed directly and NoOrdre is set from the
                // new Ordre; otherwise the view is found by IdFonctionnel and current Ordre and is
                // changed without entering edit mode.
                if (contexteGetViewFromEntityKeyPasDispo)
                {
                    commentaireCourant.Ordre--;
                    commentaireCourant.Commentaire.NoOrdre = Convert.ToInt16(commentaireCourant.Ordre);
                }
                else
                {
                    DossierControleBrancheUIView tempDossierControleBranche = DonnerBrancheView(commentaireCourant.IdFonctionnel, commentaireCourant.Ordre);
                    tempDossierControleBranche.SetValueWithoutEdit(DossierControleBrancheUIView.OrdreProperty, commentaireCourant.Ordre - 1);
                    // Here NoOrdre is decremented from the comment's own NoOrdre rather than
                    // derived from Ordre.
                    tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.NoOrdreProperty, Convert.ToInt16(commentaireCourant.Commentaire.NoOrdre - 1));
                    // When the shifted line is at order 1, it is marked as the first visible
                    // comment of the branch.
                    if (commentaireCourant.Ordre == 1)
                    {
                        tempDossierControleBranche.SetValueWithoutEdit(DossierControleBrancheUIView.EstPremierCommentaireVisibleProperty, true);
                    }
                }
                commentaireCourant = DonnerCommentaireSuivant(commentaireFrereSave);
            }
            // Returns the id of the first shifted comment so the caller can refocus it; null when
            // nothing was shifted.
            if (reordonnee)
            {
                return commentaireFrere.IdFonctionnel;
            }
            return null;
        }

        /// <summary>
        /// Executer l'enregistrement 
        /// </summary>
        /// <param name="casSuppressionView"></param>
        /// <returns></returns>
        private DossierControleBrancheUI SaveExecute_ObtenirEntiteMiseAJour(ref bool casSuppressionView)
        {
            // The sets are tried in priority order: modified, then added, then deleted, and
            // finally the current item's entity; only the first element of the chosen set is used.
            DossierControleBrancheUI entityMiseAJour;
            // dans le cas d'une suppression pour qu'on arrive jusqu'ici il faut que le commentaire soit vide.
            if (ModifiedEntities.HasElement())
            {
                entityMiseAJour = ModifiedEntities.First();
                // The text checked is the current view item's text after RTF-to-text conversion,
                // not the text of entityMiseAJour; empty text turns the save into a removal of the
                // view.
                if (!CurrentItems.CurrentItem.Commentaire.Commentaire.RTFToText().IsNullOrEmpty())
                {
                    // A comment counts as new when it has no Id, or when its creation date equals
                    // DateCreationFictive or the default date of year 1.
                    if (entityMiseAJour.Commentaire.Id.IsNullOrEmpty() ||
                        (entityMiseAJour.Commentaire.DtCreation.Equals(DateCreationFictive) ||
                         entityMiseAJour.Commentaire.DtCreation.Equals(new DateTime(1, 1, 1))))
                    {
                        SaveExecute_InitialiserNouveauCommentaire(entityMiseAJour);
                    }
                    else
                    {
                        // An existing comment only gets its modification date and collaborator
                        // code stamped on its view.
                        DossierControleBrancheUIView tempDossierControleBranche = DonnerBrancheView(
                            entityMiseAJour.IdFonctionnel, entityMiseAJour.Ordre);
                        tempDossierControleBranche.Commentaire.SetValueWithoutEdit(
                            ProgTrvPerioBrancheCommentaireView.DtModifProperty, DateTime.Now);
                        tempDossierControleBranche.Commentaire.SetValueWithoutEdit(
                            ProgTrvPerioBrancheCommentaireView.UtilisateurModifCommentaireProperty,
                            UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur);
                    }
                }
                else
                {
                    // casSuppressionView is only ever set to true by this method, so the caller's
                    // value passes through unchanged on every other path.
                    casSuppressionView = true;
                }
            }
            else if(AddedEntities.HasElement())
            {
                entityMiseAJour = AddedEntities.First();
                // An added line whose text is still empty is also treated as a removal.
                if (CurrentItems.CurrentItem.Commentaire.Commentaire.RTFToText().IsNullOrEmpty())
                {
                    casSuppressionView = true;
                }
            }
            else if (DeletedEntities.HasElement())
            {
                entityMiseAJour = DeletedEntities.First();
            }
            else
            {
                entityMiseAJour = CurrentItems.CurrentItem.Entity;
            }
            // Every path runs the text through CommentaireSiValide before the entity is returned.
            entityMiseAJour.Commentaire.Commentaire = RevisionsRules.CommentaireSiValide(entityMiseAJour.Commentaire.Commentaire);
            return entityMiseAJour;
        }

        /// <summary>
        /// SaveExecute_ModifierNoOrdreEnSuppression
        /// </summary>
        /// <param name="entityMiseAJour"></param>
        private void SaveExecute_ModifierNoOrdreEnSuppression(DossierControleBrancheUI entityMiseAJour)
        {
            // The next sibling is fetched before the order changes, so the lookup still uses the
            // deleted comment's original position.
            DossierControleBrancheUI commentaireSuivant = DonnerCommentaireSuivant(entityMiseAJour);
            // Finds the first negative order not used by another entity with the same
            // IdFonctionnel; for example, if -1 and -2 exist, the comment moves to -3 and leaves
            // the positive range to its siblings.
            int nouvelOrdre = -1;
            while (null != DonnerBrancheEntity(entityMiseAJour.IdFonctionnel, nouvelOrdre))
            {
                nouvelOrdre--;
            }
            if (contexteGetViewFromEntityKeyPasDispo)
            {
                entityMiseAJour.Ordre = nouvelOrdre;
                entityMiseAJour.Commentaire.NoOrdre = Convert.ToInt16(nouvelOrdre);
            }
            else
            {
                DossierControleBrancheUIView tempDossierControleBranche = DonnerBrancheView(
                               entityMiseAJour.IdFonctionnel, entityMiseAJour.Ordre);
                tempDossierControleBranche.SetValueWithoutEdit(DossierControleBrancheUIView.OrdreProperty, nouvelOrdre);
                tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.NoOrdreProperty, Convert.ToInt16(nouvelOrdre));
            }
            // Each following sibling is then shifted down by one; the id returned by the reorder
            // is not used here.
            if (null != commentaireSuivant)
            {
                ReordonnerCommentaireApresSuppression(commentaireSuivant);
            }
        }
        
        /// <summary>
        /// Ajouter un commentaire à la position courante
        /// </summary>
        private void AjouterCommentaire()
        {
            // The supervision right needs a chapter flagged as supervision and an Update right on
            // RevisionSupervision; a null chapter flag leaves it false.
            bool estDroitSupervision = false;
            if (CurrentItems.CurrentItem.ChapitreEstSupervision.HasValue)
            {
                estDroitSupervision = CurrentItems.CurrentItem.ChapitreEstSupervision.Value && FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Revision.RevisionSupervision) == RightType.Update;
            }
            // Adding proceeds only when the business result passes CheckBusinessResult and its
            // value is true.
            BusinessResult<bool> result = EstModificationViewAutorisee(estDroitSupervision, false);
            if (CheckBusinessResult(result) && result.Value)
            {
                //si la ligne en focus est une ligne blanche disponible, on focus dessus
                if (CurrentItems.CurrentItem.Ordre == 1 && CurrentItems.CurrentItem.Commentaire != null &&
                    CurrentItems.CurrentItem.Commentaire.Commentaire.RTFToText().IsNullOrEmpty())
                {
                    // An empty line at order 1 is reused: it becomes the focus target and the
                    // event asks the UI to focus it, so no row is created.
                    LigneAFocus = CurrentItems.CurrentItem;
                    if (PositionnerFocusSurCommentaire != null)
                    {
                        PositionnerFocusSurCommentaire(this, new EventArgs());
                    }
                }
                else
                {
                    AjouterLigneCommentaire();
                }
            }
        }

        private void AjouterLigneCommentaire()
        {
            //recupere le dernier ordre ainsi que le dernier ordre affichage de la brach courante
            int ordre = CurrentItems.CurrentItem.Ordre.Value;
            int ordreAffichage = CurrentItems.CurrentItem.OrdreAffichage.Value;
            // Walks the sibling chain: ordre grows by one per following comment and ordreAffichage
            // takes the last sibling's value; example: current Ordre 1 with two following comments
            // gives ordre 3, so the new line gets Ordre 4.
            DossierControleBrancheUI commentaireSuivant = DonnerCommentaireSuivant(CurrentItems.CurrentItem.Entity);
            //on parcourt les commentaires suivants
            while (null != commentaireSuivant)
            {
                ordre++;
                ordreAffichage = commentaireSuivant.OrdreAffichage;
                commentaireSuivant = DonnerCommentaireSuivant(commentaireSuivant);
            }

            DossierControleBrancheUIView currentItem = CurrentItems.CurrentItem;
            DossierControleBrancheUI entiteRef = currentItem.Entity;

            // The new entity receives ordre + 1 and ordreAffichage + 1, which places it after the
            // last sibling.
            DossierControleBrancheUI nouveauCommentaire = this.CreerNouveauCommentaireEntite(entiteRef, ordre, ordreAffichage);

            // The search only runs over the filtered views.
            int viewCount = CurrentItems.FilteredCount;

            // Becomes true once the current item's view is found by IdFonctionnel and Ordre.
            bool etatCurrentItemPasTrouve = false;
			Guid idFonctionnelSaved = Guid.Empty;
            int index = -1;
            // After the current item is found, the first later row with another IdFonctionnel
            // gives the insertion index; if the rows run to the end, index becomes viewCount, and
            // it stays -1 when the item is not found.
            for (int i = 0; i < viewCount; i++)
            {
                DossierControleBrancheUIView item = CurrentItems.GetItemView(i);
                if (item.IdFonctionnel.IsEqual(CurrentItems.CurrentItem.IdFonctionnel))
                {
                    if (item.Ordre == CurrentItems.CurrentItem.Ordre)
                    {
                        etatCurrentItemPasTrouve = true;
                        idFonctionnelSaved = item.IdFonctionnel;
                    }
                }
                if (etatCurrentItemPasTrouve)
                {
                    if (!idFonctionnelSaved.IsEqual(item.IdFonctionnel))
                    {
                        index = i;
                        break;
                    }
                    if (i + 1 == viewCount)
                    {
                        index = viewCount;
                    }
                }
            }
            if (index != -1)
            {
                // Insertion at the end goes through AjouterDerniereLigneCommentaire; otherwise the
                // entity is inserted in place as Committed.
                if (index == viewCount)
                {
                    AjouterDerniereLigneCommentaire(nouveauCommentaire);
                }
                else
                {
                    CurrentItems.InsertEntity(index, nouveauCommentaire, ListViewAddState.Committed);
                }
            }
        }

        private void AjouterDerniereLigneCommentaire(DossierControleBrancheUI nouveauCommentaire)
        {
            // A copy of CurrentEntities is built so the new line can be inserted at an index and
            // then reloaded as a whole.
            List<DossierControleBrancheUI> entities = new List<DossierControleBrancheUI>();
            entities.AddRange(this.CurrentEntities);
            
            // Without a parent branch or a last child, the entity is not added, yet the focus
            // lookup below still runs.
            DossierControleBrancheUI branche = DonnerBrancheParent(nouveauCommentaire);
            if (branche != null)
            {
                DossierControleBrancheUI dernierEnfant = DonnerDernierEnfant(branche);
                if (dernierEnfant != null)
                {
                    //recupere le dernier index des commentaires de la branche
                    int index = DonnerIndexDernierCommentaireBranche(dernierEnfant);
                    // The position just after the branch's last comment; past the end of the list
                    // the entity is appended, otherwise it is inserted in the copy, reloaded and
                    // the view refreshed.
                    index++;
                    //Ajoute le nouveau commentaire à la fin de la liste ou apres la branche
                    if (index > entities.Count - 1)
                    {
                        this.CurrentItems.AddEntity(nouveauCommentaire);
                    }
                    else
                    {
                        entities.InsertAt(index, nouveauCommentaire);
                        this.CurrentEntities.LoadFrom(entities);
                        this.CurrentItems.Refresh();
                    }
                }
            }
            // The focus line is found by the new comment's IdFonctionnel and Ordre, and the
            // event's handlers move focus to it.
            LigneAFocus = DonnerBrancheView(nouveauCommentaire.IdFonctionnel, nouveauCommentaire.Ordre);
            if (PositionnerFocusSurCommentaire != null)
            {
                PositionnerFocusSurCommentaire(this, new EventArgs());
            }
        }

        private DossierControleBrancheUI CreerNouveauCommentaireEntite(DossierControleBrancheUI entiteRef, int ordre, int ordreAffichage)
        {
            // The deep copy keeps the reference row's branch fields, including its IdFonctionnel,
            // so the new line groups with that branch; the comment itself is replaced and only its
            // identifying ids are copied.
            DossierControleBrancheUI entite = entiteRef.DeepCopy();
            entite.Commentaire = new ProgTrvPerioBrancheCommentaire();

            entite.PossedeCommentaire = true;
            entite.Ordre = ordre + 1;
            entite.OrdreAffichage = ordreAffichage + 1;
            entite.Commentaire.DomaineId = entiteRef.Commentaire.DomaineId;
            entite.Commentaire.DossierId = entiteRef.Commentaire.DossierId;
            entite.Commentaire.PeriodeId = entiteRef.Commentaire.PeriodeId;
            entite.Commentaire.BrancheId = entiteRef.Commentaire.BrancheId;
            // The comment gets its own Id and its own IdFonctionnel, both distinct from the row's
            // IdFonctionnel.
            entite.Commentaire.Id = Guid.NewGuid();
            entite.Commentaire.NoOrdre = Convert.ToInt16(ordre + 1);
            entite.Commentaire.DtCreation = DateTime.Now;
            entite.Commentaire.UtilisateurCreationCommentaire = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
            // The comment is a client comment unless the application runs in Prestataire mode.
            entite.Commentaire.EstCommentaireClient = ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Prestataire;
            entite.Commentaire.EstModifiable = true;
            entite.Commentaire.IdFonctionnel = Guid.NewGuid();
            entite.Commentaire.EstSupervision = CurrentItems.CurrentItem.ChapitreEstSupervision.Value && FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Revision.RevisionSupervision) == RightType.Update;
            // The new line is the first visible comment only when ordre was 0, which gives Ordre
            // 1.
            if (entite.Ordre == 1)
            {
                entite.EstPremierCommentaireVisible = true;
            }
            else
            {
                entite.EstPremierCommentaireVisible = false;
            }
            
            return entite;
        }

        /// <summary>
        /// SaveExecute_InitialiserNouveauCommentaire
        /// </summary>
        /// <param name="entityMiseAJour"></param>
        private void SaveExecute_InitialiserNouveauCommentaire( DossierControleBrancheUI entityMiseAJour)
        {
            // The view is found by IdFonctionnel and Ordre. Domaine and Dossier come from the
            // default UI context, the period from _dernierPeriodeIdApplique, BrancheId from the
            // view's IdTechnique, and NoOrdre from the entity's Ordre.
            DossierControleBrancheUIView tempDossierControleBranche = DonnerBrancheView(entityMiseAJour.IdFonctionnel, entityMiseAJour.Ordre);
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.IdProperty, Guid.NewGuid());
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.DomaineIdProperty, UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine);
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.DossierIdProperty, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.PeriodeIdProperty, _dernierPeriodeIdApplique);
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.IdFonctionnelProperty, Guid.NewGuid());
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.DtCreationProperty, DateTime.Now);
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.BrancheIdProperty, tempDossierControleBranche.IdTechnique);
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.UtilisateurCreationCommentaireProperty, UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur);
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.NoOrdreProperty, Convert.ToInt16(entityMiseAJour.Ordre));
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.EstCommentaireClientProperty, ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Prestataire);
            // The supervision flag follows the same rule as creation: a supervision chapter plus
            // an Update right on RevisionSupervision.
            tempDossierControleBranche.Commentaire.SetValueWithoutEdit(ProgTrvPerioBrancheCommentaireView.EstSupervisionProperty, CurrentItems.CurrentItem.ChapitreEstSupervision.Value && FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Revision.RevisionSupervision)== RightType.Update);
        }
    }
}
