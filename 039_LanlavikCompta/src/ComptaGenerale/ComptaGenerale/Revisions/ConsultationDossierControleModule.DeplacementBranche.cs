/*
 * Moves one branch of the control dossier up or down among its neighbours by rewriting links on a
 * working list of entries and recording which entries changed. Branches are chained through
 * IdFonctionnelPrecedent (the branch before them), and a parent or chapter records its last child
 * in IdFonctionnelDernierEnfant. DescendreBrancheDossier takes the list, relinks it with
 * ModifierIdentifiantsFonctionnelsBrancheDescendante, then swaps the two row blocks.
 * ModifierIdentifiantsFonctionnelsBrancheMontante does the relinking for an upward move.
 * DetermineBrancheImpactee finds the extra branch whose link must change, and the
 * NiveauHierarchique methods change a branch's parent. The ids collected by the relink methods are
 * then passed with the list to EnregistrerBDDDeplacementBrancheSpecifiqueDossier, which saves
 * those entries and refreshes the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    /*Modele de donnée avec les dossiers branches*/
    public partial class ConsultationDossierControleModule : 
        CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>
, IPerioBrancheManager<DossierControleBrancheUI>
, IFournisseurUtilisateur
, IInfoBrancheConsultation
, IFournisseurCommentairesCompteUI
, INotificationModule
, IContexteInitialiseur<ContexteInformationRevision>
, IVueModule
    {

        #region Deplacement

        /// <summary>
        /// Builds the reordered list for a downward move. It relinks the entries first, then swaps
        /// the rows of brancheCourante with the rows of brancheSuivante and its content. When
        /// brancheSuivante is null only the links change and the row order stays the same. The ids
        /// of relinked entries come back through listeIdFonctionnelItemsModifies.
        /// </summary>
        private List<DossierControleBrancheUI> DescendreBrancheDossier(DossierControleBrancheUIView brancheCourante, DossierControleBrancheUIView brancheSuivante, DossierControleBrancheUIView brancheImpactee, out List<Guid> listeIdFonctionnelItemsModifies, bool estBrancheInvisibleImpactee)
        {
            // Raised before the list is taken, so that a handler committing the focused cell's
            // pending edit runs before the snapshot is read.
            if (this.SauvegarderCelluleAvecFocus != null)
            {
                this.SauvegarderCelluleAvecFocus(this, new EventArgs());
            }
            // All later link and order changes are made on this list and returned, so a caller can
            // persist it as a whole.
            List<DossierControleBrancheUI> listeCurrentEntitiesCopie = 
                CopierDossierControle();

            List<DossierControleBrancheUI> bloc1 = new List<DossierControleBrancheUI>();
            List<DossierControleBrancheUI> bloc2 = new List<DossierControleBrancheUI>();

            listeIdFonctionnelItemsModifies = new List<Guid>();

            // Positions are read from CurrentItems but used to index the working list, so both
            // must hold the branches in the same order.
            int positionIndexBrancheCourante = CurrentItems.IndexOf(brancheCourante);
            int positionIndexBrancheSuivante = 0;
            int dernierIndexSousBrancheSuivante = 0;

            // With no following branch the defaults of 0 are never used, because the swap below is
            // skipped too.
            if (brancheSuivante != null)
            {
                positionIndexBrancheSuivante = CurrentItems.IndexOf(brancheSuivante);

                // The block that moves above brancheCourante ends at the last comment row of
                // brancheSuivante. When a sous-paragraphe moves and brancheSuivante has a last
                // child, it ends at that child's last comment row instead, so the child's rows
                // move with it.
                if(this.DonnerDernierEnfant(brancheSuivante.UpdatedEntity) != null && 
                   brancheCourante.BrancheType == ProgTrvBrancheType.SousParagraphe)
                {
                    dernierIndexSousBrancheSuivante = 
                        DonnerIndexDernierCommentaireBranche(this.DonnerDernierEnfant(brancheSuivante.UpdatedEntity));
                }
                else
                {
                    dernierIndexSousBrancheSuivante = DonnerIndexDernierCommentaireBranche(brancheSuivante.UpdatedEntity);
                }
            }

            // Changement Identifiants branche descendante
            listeCurrentEntitiesCopie = ModifierIdentifiantsFonctionnelsBrancheDescendante(listeCurrentEntitiesCopie, out listeIdFonctionnelItemsModifies, brancheCourante, brancheSuivante, brancheImpactee, estBrancheInvisibleImpactee);

            //Inversion des index entre les branches
            if (brancheSuivante != null)
            {
                int curseur;
                // bloc2 holds the rows from brancheCourante up to just before brancheSuivante, and
                // bloc1 holds brancheSuivante through its last row. For example, with courante at
                // 3, suivante at 5 and a last index of 7, bloc2 is rows 3–4 and bloc1 is rows 5–7.
                for (curseur = positionIndexBrancheCourante; curseur < positionIndexBrancheSuivante; curseur++)
                {
                    bloc2.Add(listeCurrentEntitiesCopie[curseur]);
                }

                for (curseur = positionIndexBrancheSuivante; curseur <= dernierIndexSousBrancheSuivante; curseur++)
                {
                    bloc1.Add(listeCurrentEntitiesCopie[curseur]);
                }

                // bloc1 is written first from the old position of brancheCourante, then bloc2
                // right after it. In the example, rows 3–7 become 5, 6, 7, 3, 4. Only that range
                // is overwritten, and its length is unchanged.
                int i = 0;
                int j = positionIndexBrancheCourante;
                while (i < bloc1.Count)
                {
                    listeCurrentEntitiesCopie[j] = bloc1[i];
                    i = i + 1;
                    j = j + 1;
                }

                i = 0;
                j = positionIndexBrancheCourante + bloc1.Count;
                while (i < bloc2.Count)
                {
                    listeCurrentEntitiesCopie[j] = bloc2[i];
                    i = i + 1;
                    j = j + 1;
                }

            }

            return listeCurrentEntitiesCopie;
        }

        /// <summary>
        /// Rewrites the predecessor and last-child links on the working list for a downward move
        /// and returns the same list. Each id returned by
        /// ChangerIdFonctionnelPrecedentListeBranches, and each parent or chapter id it touches, is
        /// added to listeIdFonctionnelItemsModifies. The branches' own properties are read to get
        /// the positions they had before the move.
        /// </summary>
        private List<DossierControleBrancheUI> ModifierIdentifiantsFonctionnelsBrancheDescendante(List<DossierControleBrancheUI> listeCurrentEntitiesCopie, out List<Guid> listeIdFonctionnelItemsModifies, DossierControleBrancheUIView brancheCourante, DossierControleBrancheUIView brancheSuivante, DossierControleBrancheUIView brancheImpactee, bool estBrancheInvisibleImpactee)
        {
            listeIdFonctionnelItemsModifies = new List<Guid>();

            // brancheSuivante == null => fin de liste.
            if (brancheSuivante == null)
            {
                // Past the end of the list with no impacted branch, brancheCourante is chained
                // after the chapter's current last child. That last child's
                // IdFonctionnelDernierEnfant takes the old predecessor of brancheCourante, and the
                // chapter's last child becomes brancheCourante.
                if (brancheImpactee == null)
                {
                    // Changement de la branche actuelle qui point maintenant sur idFonctionnelChapitre
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(this.DonnerBrancheChapitre(brancheCourante.UpdatedEntity).IdFonctionnelDernierEnfant, listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnel)).ToList()));

                    // Changement de DernierEnfant du chapitre qui pointe maintenant sur la brancheCourante
                    listeCurrentEntitiesCopie.First(lcec => lcec.IdFonctionnel.IsEqual(this.DonnerBrancheChapitre(brancheCourante.UpdatedEntity).IdFonctionnelDernierEnfant)).IdFonctionnelDernierEnfant = brancheCourante.IdFonctionnelPrecedent;

                    // Changement de la branche parente qui pointe maintenant sur brancheCourante
                    listeCurrentEntitiesCopie.First(lcec => lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnelChapitre.Value)).IdFonctionnelDernierEnfant = brancheCourante.IdFonctionnel;
                    // .Value throws if brancheCourante has no parent or chapter id, so this path
                    // needs both to be set.
                    listeIdFonctionnelItemsModifies.Add(brancheCourante.IdFonctionnelParent.Value);
                    listeIdFonctionnelItemsModifies.Add(brancheCourante.IdFonctionnelChapitre.Value);
                }
                else
                {
                    // Changement de DernierEnfant de la brancheImpactee qui pointe maintenant sur brancheCourante
                    listeCurrentEntitiesCopie.First(lcec => lcec.IdFonctionnel.IsEqual(brancheImpactee.IdFonctionnelPrecedent.Value)).IdFonctionnelDernierEnfant = brancheCourante.IdFonctionnelPrecedent;
                    // With an impacted branch, brancheCourante takes the place just before it: it
                    // inherits the impacted branch's predecessor, and the impacted branch now
                    // points back to brancheCourante.
                    listeIdFonctionnelItemsModifies.Add(brancheCourante.IdFonctionnelParent.Value);

                    // Changement de la branche actuelle qui point maintenant sur branche précedente
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(brancheImpactee.IdFonctionnelPrecedent, listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnel)).ToList()));

                    // Changement de la brancheImpactee qui point maintenant sur brancheCourante
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(brancheCourante.IdFonctionnel, listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheImpactee.IdFonctionnel)).ToList()));
                }
            }
            else
            {
                // Changement de la branche impactée qui point maintenant sur la branche courante
                if (estBrancheInvisibleImpactee)
                {
                    // When the impacted branch is hidden, every entry whose predecessor is
                    // brancheCourante is bridged to the predecessor of brancheCourante. When it is
                    // visible, only brancheSuivante is bridged that way.
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(brancheCourante.IdFonctionnelPrecedent, listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnelPrecedent.IsEqual(brancheCourante.IdFonctionnel)).ToList()));
                }
                else
                {
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(brancheCourante.IdFonctionnelPrecedent, listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheSuivante.IdFonctionnel)).ToList()));
                }

                // With no impacted branch, brancheCourante becomes the parent's last child,
                // because nothing follows it any more. Otherwise the impacted branch is rechained
                // to follow brancheCourante.
                if (brancheImpactee == null)
                {
                    // Changement de la branche parente qui pointe maintenant sur la CurrentItem
                    listeCurrentEntitiesCopie.First(lcec => lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnelParent.Value)).IdFonctionnelDernierEnfant = brancheCourante.IdFonctionnel;
                    listeIdFonctionnelItemsModifies.Add(brancheCourante.IdFonctionnelParent.Value);
                }
                else
                {
                    // Changement de la branche impactee qui pointe maintenant sur la CurrentItem
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(brancheCourante.IdFonctionnel, listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheImpactee.IdFonctionnel)).ToList()));

                }

                // Si on descend une branche Paragraphe apres une branche Sous-Paragraphe, on rectifie l'idFonctionnel de la branche sous-paragraphe.
                if (brancheCourante.BrancheType == ProgTrvBrancheType.Paragraphe && brancheSuivante.BrancheType == ProgTrvBrancheType.SousParagraphe)
                {
                    // A null predecessor makes the moved paragraph the first in its new place,
                    // which fits DescendreNiveauHierarchiqueBranche putting it under that
                    // sous-paragraphe.
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(null, listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnel)).ToList()));
                }
                // Dans les autres cas on reconstitue le chainage
                else
                {
                    // Example: siblings A, B, C with C following B and B following A. Moving B
                    // down gives C the predecessor A, makes B the parent's last child, and gives B
                    // the predecessor C, so the order becomes A, C, B.
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(brancheSuivante.IdFonctionnel, listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnel)).ToList()));
                }

            }

            return listeCurrentEntitiesCopie;
        }

        /// <summary>
        /// Rewrites the links on the working list for an upward move, records the changed ids in
        /// listeIdFonctionnelItemsModifies and returns the same list. A null branchePrecedente
        /// means brancheCourante is the first branch under its parent, and a null brancheSuivante
        /// means it is the last.
        /// </summary>
        private List<DossierControleBrancheUI> ModifierIdentifiantsFonctionnelsBrancheMontante(
            List<DossierControleBrancheUI> listeCurrentEntitiesCopie, 
            out List<Guid> listeIdFonctionnelItemsModifies, 
            DossierControleBrancheUIView brancheCourante, 
            DossierControleBrancheUIView branchePrecedente,
            DossierControleBrancheUIView brancheSuivante)
        {
            listeIdFonctionnelItemsModifies = new List<Guid>();

            // branchePrecedente == null => premiere branche
            // On change la branche parente
            if (branchePrecedente == null)
            {
                // Changement de la branche actuelle qui pointe maintenant sur DernierEnfant de la branche parente
                listeIdFonctionnelItemsModifies.Add(
                    ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(
                        this.DonnerBranche(brancheCourante.IdFonctionnelParent.Value).IdFonctionnelDernierEnfant,
                        listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnel)).ToList()
                    )
                );

                // Changement de DernierEnfant de la branche parente qui pointe maintenant sur la brancheCourante
                listeCurrentEntitiesCopie.First(lcec => lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnelParent))
                    .IdFonctionnelDernierEnfant = brancheCourante.IdFonctionnel;
                // For the first branch, brancheCourante is chained after the parent's current last
                // child, and the parent records brancheCourante as its last child.
                listeIdFonctionnelItemsModifies.Add(brancheCourante.IdFonctionnelParent.Value);

                // Changement de la branche suivante qui pointe maintenant sur la parente
                if (brancheSuivante == null)
                {
                    // When nothing followed brancheCourante, the chapter's last child becomes the
                    // parent itself.
                    DossierControleBrancheUI brancheChapitre = listeCurrentEntitiesCopie.First(lcec =>
                        lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnelChapitre.Value));
                    brancheChapitre.IdFonctionnelDernierEnfant = brancheCourante.IdFonctionnelParent.Value;
                    listeIdFonctionnelItemsModifies.Add(brancheCourante.IdFonctionnelChapitre.Value);
                }
                else
                {
                    // Otherwise the branch that followed brancheCourante now follows the parent,
                    // which closes the gap left by the move.
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(
                        brancheCourante.IdFonctionnelParent, listeCurrentEntitiesCopie.Where(lcec => 
                        lcec.IdFonctionnel.IsEqual(brancheSuivante.IdFonctionnel)).ToList()));
                }
                
            }
            else
            {
                // On change dans le cas où l'on monte un paragraphe sous un sous-paragraphe 
                if (brancheCourante.BrancheType == ProgTrvBrancheType.Paragraphe &&
                    branchePrecedente.BrancheType == ProgTrvBrancheType.SousParagraphe &&
                    brancheCourante.IdFonctionnelPrecedent == null && brancheSuivante == null)
                {
                    // A paragraph that is the only child, with no predecessor and no follower,
                    // leaves the sous-paragraphe above it with no children, so that
                    // sous-paragraphe's last-child link is cleared.
                    DossierControleBrancheUI brancheParentMonte =
                        listeCurrentEntitiesCopie.First(lcec =>
                            lcec.IdFonctionnel.IsEqual(branchePrecedente.IdFonctionnel));
                    brancheParentMonte.IdFonctionnelDernierEnfant = null;
                }
                else if (brancheSuivante == null)
                {
                    // When brancheCourante was last, branchePrecedente becomes the last child once
                    // the two swap.
                    listeCurrentEntitiesCopie.First(lcec => 
                        lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnelParent))
                        .IdFonctionnelDernierEnfant = branchePrecedente.IdFonctionnel;
                    listeIdFonctionnelItemsModifies.Add(brancheCourante.IdFonctionnelParent.Value);
                }

                //Pour la courante, changer l'idFonctionnelPrecedent pour idFonctionnelPrecedent de la voisine
                if (brancheSuivante != null)
                {
                    // Example: A, B, C, D each following the one before. Moving C up gives D the
                    // predecessor B, gives C the predecessor A, and gives B the predecessor C, so
                    // the order becomes A, C, B, D.
                    listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(
                        brancheCourante.IdFonctionnelPrecedent,
                        listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheSuivante.IdFonctionnel)).ToList()));
                }
                // This relink and the next one also run after the sous-paragraphe case above,
                // because that case is a separate if and not part of an else chain.
                listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(
                    branchePrecedente.IdFonctionnelPrecedent,
                    listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(brancheCourante.IdFonctionnel)).ToList()));

                //Pour la voisine, changer l'idFonctionnelPrecedent pour la courante.
                listeIdFonctionnelItemsModifies.Add(ConsultationDossierControlUIRules.ChangerIdFonctionnelPrecedentListeBranches(
                    new Guid?(brancheCourante.IdFonctionnel),
                    listeCurrentEntitiesCopie.Where(lcec => lcec.IdFonctionnel.IsEqual(branchePrecedente.IdFonctionnel)).ToList()));
            }
            // The same list instance that was passed in, now relinked.
            return listeCurrentEntitiesCopie;
        }

        /// <summary>
        /// Picks the branch, besides the two that swap, whose predecessor link changes, or null if
        /// there is none. Each case returns the branch that would come after the spot where
        /// brancheCourante lands.
        /// </summary>
        private DossierControleBrancheUIView DetermineBrancheImpactee(
            DossierControleBrancheUIView brancheCourante,
            DossierControleBrancheUIView brancheVoisine,
            DirectionDeplacement directionDeplacement)
        {
            if (brancheVoisine != null && directionDeplacement == DirectionDeplacement.Bas &&
                brancheCourante.BrancheType == ProgTrvBrancheType.Paragraphe &&
                brancheVoisine.BrancheType == ProgTrvBrancheType.SousParagraphe)
            {
                // A paragraph moving down into a sous-paragraphe lands before the first branch in
                // CurrentItems order whose parent is that sous-paragraphe. The result is null if
                // the sous-paragraphe has no children.
                return CurrentItems.FirstOrDefault(ci => ci.IdFonctionnelParent.IsEqual(brancheVoisine.IdFonctionnel));
            }

            if (brancheVoisine == null && directionDeplacement == DirectionDeplacement.Bas &&
                brancheCourante.BrancheType == ProgTrvBrancheType.Paragraphe)
            {
                // A paragraph moving down with no neighbour leaves its parent, so the affected
                // branch is the one that follows that parent.
                return DonnerBrancheSuivanteView(brancheCourante.IdFonctionnelParent.Value);
            }

            if (directionDeplacement == DirectionDeplacement.Bas)
            {                
                // An ordinary downward move lands after brancheVoisine, so the branch that follows
                // the neighbour is the one affected.
                return DonnerBrancheSuivanteView(brancheVoisine.IdFonctionnel);
            }

            // Any direction other than Bas is treated as upward, and the branch that follows
            // brancheCourante is returned.
            return DonnerBrancheSuivanteView(brancheCourante.IdFonctionnel);
            
        }

        /// <summary>
        /// Moves brancheCourante one level deeper by changing its parent. Upward, the parent
        /// becomes the previous visible branch; downward, it becomes brancheVoisine. The parent
        /// type is updated together with the id.
        /// </summary>
        private void DescendreNiveauHierarchiqueBranche(DossierControleBrancheUIView brancheCourante, DossierControleBrancheUIView brancheVoisine, DirectionDeplacement directionDeplacement)
        {
            // The edit is opened before any property changes. A direction that is neither Haut nor
            // Bas opens it and changes nothing else.
            brancheCourante.BeginEdit();
            if (directionDeplacement == DirectionDeplacement.Haut)
            {
                var branchePrecedenteVisible = DonnerBranchePrecedenteVisible(brancheCourante);
                brancheCourante.IdFonctionnelParent = branchePrecedenteVisible.IdFonctionnel;
                brancheCourante.BrancheParenteType = branchePrecedenteVisible.BrancheType;
            }
            else if (directionDeplacement == DirectionDeplacement.Bas)
            { 
                //seulement si c'est un paragraphe
                brancheCourante.IdFonctionnelParent = brancheVoisine.IdFonctionnel;
                brancheCourante.BrancheParenteType = brancheVoisine.BrancheType;
                brancheVoisine.BeginEdit(); //pour changer l'item BrancheParente affiché
            }
        }

        /// <summary>
        /// Moves brancheCourante up to chapter level: its parent type becomes Chapitre and its
        /// parent id is set to its own chapter id.
        /// </summary>
        private static void MonterNiveauHierarchiqueBranche(DossierControleBrancheUIView brancheCourante)
        {
            brancheCourante.BeginEdit();
            brancheCourante.BrancheParenteType = ProgTrvBrancheType.Chapitre;
            brancheCourante.IdFonctionnelParent = brancheCourante.IdFonctionnelChapitre;
        }

        /// <summary>
        /// Saves only the entries of copieDossierControle whose ids are listed, then refreshes the
        /// dossier if the save succeeds. A null or empty id list saves nothing and only turns the
        /// wait status on and off.
        /// </summary>
        private void EnregistrerBDDDeplacementBrancheSpecifiqueDossier(List<Guid> listeIdFonctionnelBranchesModifiees, List<DossierControleBrancheUI> copieDossierControle)
        {
            Wait.EnableWaitStatus();
            if (listeIdFonctionnelBranchesModifiees != null && listeIdFonctionnelBranchesModifiees.Count > 0)
            {
                var listeTemporaireBrancheModifiee = new List<DossierControleBrancheUI>();
                foreach (var idFonctionnel in listeIdFonctionnelBranchesModifiees)
                {
                    // An id can match several entries in the copy, and all of them are added.
                    listeTemporaireBrancheModifiee.AddRange(copieDossierControle.Where(ce => ce.IdFonctionnel.IsEqual(idFonctionnel)));
                }

                // The entries are turned into savable branches for the current domain and dossier,
                // using the last period applied, _dernierPeriodeIdApplique.
                var listeAEnregistrer = ProgTrvBrancheUITransformation.ConstruireProgTrvPerioBranche(
                    listeTemporaireBrancheModifiee,
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    _dernierPeriodeIdApplique);

                // Only the second argument is given, and the content level is Complet.
                var resultatOperation = EnregistrerListeBranche(
                    null,
                    listeAEnregistrer,
                    null,
                    NiveauContenuProgTrvPerioBranche.Complet);

                // ValiderEtSauvegarder runs only if the business result passes, and the dossier is
                // reloaded only if that returns true.
                if (CheckBusinessResult(resultatOperation))
                {
                    if (ValiderEtSauvegarder())
                    {
                        ActualiserDossierControle(false, false);
                    }
                }
            }

            // Reached on every path that returns normally, so the wait status enabled at the start
            // is turned off again.
            Wait.DisableWaitStatus();
        }

        #endregion
    }
}
