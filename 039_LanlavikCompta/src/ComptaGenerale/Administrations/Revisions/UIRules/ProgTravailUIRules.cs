using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules
{
    /// <summary>
    /// Edits a work programme tree of cycles, chapters, control questions and worksheets. Siblings
    /// are kept in order by a chain: each branch stores in IdFonctionnelPrecedent the IdFonctionnel
    /// of the sibling just before it, and null there means it is first at its level. Every move
    /// below has to rewrite that chain and also keep the arbreDeBranche dictionary in step with it.
    /// </summary>
    public static class ProgTravailUIRules
    {
        #region Constantes
        /// <summary>
        /// These markers are not used by the settings file export below, which declares its own
        /// local ";" separator.
        /// </summary>
        private const String QUOTE = "\"";
        private const String SEPARATEUR = "||";
        private const String RETOUR_CHARIOT = "|CR";
        private const String POINT_VIRGULE = "|PV";
        #endregion

        #region Methodes publiques

        /// <summary>
        /// Builds a detached branch of the requested type. IdFonctionnelParent and
        /// IdFonctionnelPrecedent are left null here, so CompleterBranchesPrecedenteParente must
        /// run before the branch takes a place in the chain. feuilleSelectionnee is read only for a
        /// worksheet, and it must not be null in that case.
        /// </summary>
        public static ProgTrvBranche InitialiserBranche(String code, String libelle, Int32 utilisateurDomaineId, Guid utilisateurPerimetreId, Guid versionId, ProgTrvBrancheType typeCree, Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.FeuilleTravail feuilleSelectionnee)
        {
            // This single id is shared by the branch, its characteristics and its associated
            // worksheet, so all three point to the same record. IdFonctionnel is a different Guid,
            // drawn further down.
            var brancheId = Guid.NewGuid();
            var branche = new ProgTrvBranche
                              {
                                  CaracteristiquesBranche = new ProgTrvBrancheCaracteristique
                                                                {
                                                                    Aide = string.Empty,
                                                                    Code = code,
                                                                    DomaineId = utilisateurDomaineId,
                                                                    Libelle = libelle,
                                                                    ProgTrvVersionId = versionId,
                                                                    Proprietes = new BrancheCaracteristiquesProprietes { EstActif = true },
                                                                    IntervalleCompte = new List<ProgTrvBrancheIntervCpt>(),
                                                                    OrigineCaractBranche = OrigineVersionProgTravail.DirecteurProgTravail,
                                                                    ProgTrvBrancheId = brancheId,
                                                                    TypeVisa = typeCree != ProgTrvBrancheType.Cycle ? null : (TypeVisa?)Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa.Visa2,
                                                                    ConditionAffichage = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta(),
                                                                    ConditionVisaAutomatique = new ProgTrvBrancheConditionVisa { Condition = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta() },
                                                                    ConditionVisaManuel = new ProgTrvBrancheConditionVisa { Condition = new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta() },
                                                                    DictionnairesACalculer = new List<String>()
                                                                }
                              };

            // Cycles are the only type given a default colour and, above, the Controle visa type.
            // Every other type gets a null TypeVisa.
            if (typeCree == ProgTrvBrancheType.Cycle) branche.CaracteristiquesBranche.Proprietes.Couleur = Colors.LightBlue.ToString();
            if (typeCree == ProgTrvBrancheType.FeuilleTravail)
            {
                branche.CaracteristiquesBranche.FeuilleTrvAssociee = new BrancheFeuilTrvProp
                {
                    BrancheId = brancheId,
                    CaracteristiqueOrigineId = OrigineVersionProgTravail.DirecteurProgTravail,
                    EstActifActuAuto = false,
                    EstActifImportBalanceApresActu = false,
                    EstActifImportBalanceAvantActu = false,
                    EstActifImportGLAuto = false,
                    EstActifRepriseN1 = false,
                    EstNonImprimable = false,
                    IdFonctionnelFeuilTrv = feuilleSelectionnee.IdFonctionnel,
                    CodeFeuilTrv = feuilleSelectionnee.Code,
                    PerimetreId = feuilleSelectionnee.PerimetreId,
                    ProgTrvVersionId = versionId,
                    TypeFeuille = feuilleSelectionnee.TypeFeuille
                };

                // Only a normal worksheet gets a default action. Other sheet types keep the
                // default value of FeuilTrvActionDefautId.
                if (feuilleSelectionnee.TypeFeuille.Equals(TypeFeuilTrv.Normale))
                {
                    branche.CaracteristiquesBranche.FeuilleTrvAssociee.FeuilTrvActionDefautId = FeuilTrvActionDefaut.RaftraichirGL;
                }
            }

            // The returned object reuses the characteristics built above. The temporary branch
            // only served to hold them.
            var progTrvBranche = new ProgTrvBranche
                                     {
                                         CaracteristiquesBranche = branche.CaracteristiquesBranche,
                                         IdFonctionnelParent = null,
                                         IdFonctionnelPrecedent = null,
                                         Id = brancheId,
                                         ProgTrvVersionId = versionId,
                                         DomaineId = utilisateurDomaineId,
                                         TypeBranche = typeCree,
                                         PerimetreId = utilisateurPerimetreId,
                                         IdFonctionnel = Guid.NewGuid()
                                     };
            return progTrvBranche;
        }

        /// <summary>
        /// A control question can only be added under a chapter.
        /// </summary>
        public static Visibility VisibiliteAjoutQuestion(ProgTrvBrancheType typeBranche)
        {
            return typeBranche.Equals(ProgTrvBrancheType.ChapitreCompte) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// A worksheet can be added under a chapter or under a control question, but never directly
        /// under a cycle.
        /// </summary>
        public static Visibility VisibiliteAjoutFeuilTrv(ProgTrvBrancheType typeBranche)
        {
            return typeBranche.Equals(ProgTrvBrancheType.ChapitreCompte) || typeBranche.Equals(ProgTrvBrancheType.QuestionControle) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// A chapter can only be added under a cycle.
        /// </summary>
        public static Visibility VisibiliteAjoutChapitre(ProgTrvBrancheType typeBranche)
        {
            return typeBranche.Equals(ProgTrvBrancheType.Cycle) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Permet de donner le dernier cycle ayant des chapitres qui précède le cycle recherché.
        /// </summary>
        /// <param name="listeCycle">Liste des cycles</param>
        /// <param name="idFonctionnelCycleParent">Identifiant fonctionnel du cylce parent recherché</param>
        /// <returns>Retourne le cycle précédent ayant des chapitres</returns>
        private static ProgTrvBrancheView DonnerCyclePrecedentAvecChapitre(IEnumerable<ProgTrvBrancheView> listeCycle, Guid idFonctionnelCycleParent)
        {
            // This relies on listeCycle being in chain order. TakeWhile keeps only the cycles
            // before the searched one, and the last of those with children is returned. For
            // example, with cycles A(children), B(none), C searched, the result is A. If the
            // searched id is absent, every cycle is scanned.
            return listeCycle.TakeWhile(branche => branche.IdFonctionnel.IsEqual(idFonctionnelCycleParent) == false).Where(branche => branche.BranchesEnfant.Count() > 0).LastOrDefault();
        }


        /// <summary>
        /// Permet de donner le premier cycle ayant des chapitres qui suit le cycle recherché.
        /// </summary>
        /// <param name="listeCycle">Liste des cycles</param>
        /// <param name="idFonctionnelCycleParent">Identifiant fonctionnel du cylce parent recherché</param>
        /// <returns>Retourne le cycle suivant ayant des chapitres</returns>
        private static ProgTrvBrancheView DonnerCycleSuivantAvecChapitre(IEnumerable<ProgTrvBrancheView> listeCycle, Guid idFonctionnelCycleParent)
        {
            // SkipWhile starts at the cycle whose predecessor is the searched one, so it starts at
            // the next cycle and never at the searched cycle itself. The first cycle from there on
            // that has children is returned, or null if there is none.
            return listeCycle.SkipWhile(branche => !branche.IdFonctionnelPrecedent.IsEqual(idFonctionnelCycleParent)).Where(branche => branche.BranchesEnfant.Count() > 0).FirstOrDefault();
        }

        /// <summary>
        /// Méthode appelée lors du déplacement d'une branche vers le haut
        /// gère les remontées de branche qui deviennent des cycles ou qui se retrouvent à un niveau dans l'arbre 
        /// que le bouton se doit d'être activé
        /// </summary>
        /// <param name="brancheADeplacer"> branche que l'on souhaite remonter d'un niveau</param>
        /// <param name="listeBrancheView">liste des branches qui auront vue ;</param>
        /// <param name="listeCycle">liste de tous les cycles de</param>
        /// <param name="arbreDeBranche">arbre contennat la hiérarchie de toutes les branches affichées</param>
        /// <returns>Retourne la liste des branches dont l'emplacemnt a été modifié</returns>
        public static List<ProgTrvBranche> DeplacerBrancheVersLeHaut(ProgTrvBrancheView brancheADeplacer, ListView<ProgTrvBrancheView> listeBrancheView, IEnumerable<ProgTrvBrancheView> listeCycle, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche)
        {
            // A branch with no parent in the displayed list is a cycle, so its siblings are the
            // cycles themselves.
            IEnumerable<ProgTrvBrancheView> listeBranche;
            var brancheParente = listeBrancheView.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheADeplacer.IdFonctionnelParent));

            if (brancheParente != null)
                listeBranche = brancheParente.BranchesEnfant;
            else
                listeBranche = listeCycle;

            // Despite its name, this is the sibling just before the moving branch, the one whose
            // IdFonctionnel is the moving branch's predecessor.
            ProgTrvBrancheView brancheSuivante = listeBranche.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheADeplacer.IdFonctionnelPrecedent));
            // This is the sibling just after the moving branch, which points to it as its
            // predecessor.
            ProgTrvBrancheView brancheOpposee = listeBranche.FirstOrDefault(x => x.IdFonctionnelPrecedent.IsEqual(brancheADeplacer.IdFonctionnel));

            // Cas où la branche n'est pas la première du niveau et n'a donc pas de cycle parent
            if (brancheSuivante != null)
            {
                // La branche précédente prend le précédent de la branche qui se déplace.
                brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheSuivante.IdFonctionnelPrecedent);

                // la branche qui se déplace est placée avant celle dont elle a pris la place.
                brancheSuivante.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheADeplacer.IdFonctionnel);

                // si brancheOpposee est null c'est que la brancheADeplacer est la dernière branche du niveau
                // Donc plus la brancheOpposee devient  brancheSuivante, elle est mise en deuxieme position
                if (brancheOpposee != null)
                {
                    // Example chain P -> X(before) -> B(moving) -> O. After the three writes the
                    // chain is P -> B -> X -> O, so O must now point to X.
                    brancheOpposee.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheSuivante.IdFonctionnel);
                }


                if (brancheParente != null)
                {
                    // Mise à jour de l'arbre
                    // on enlève la brancheADeplacer de la liste des enfants de sa brancheParente
                    // on décale la branche suivante vers l'index de la branche déplacée
                    // on enlève la branche suivante en dernier pour eviter les "index out of range"
                    //   NB : il faut faire comme ça car les deux actions de base ne peuvent pas être mis bout a bout
                    //        Remove ne renvoie pas de valeur et InsertAt ne prend pas en compte la couche UI
                    arbreDeBranche[brancheParente].Remove(brancheADeplacer);
                    // The insert index is read after the Remove, so it is X's current position. B
                    // then lands just before X.
                    arbreDeBranche[brancheParente].InsertAt(arbreDeBranche[brancheParente].IndexOf(brancheSuivante), brancheADeplacer);
                }

                // On retourne la liste des deux ou trois branches modifiées
                return brancheOpposee != null
                           ? new List<ProgTrvBranche> { brancheADeplacer.UpdatingEntity, brancheSuivante.UpdatingEntity, brancheOpposee.UpdatingEntity }
                           : new List<ProgTrvBranche> { brancheADeplacer.UpdatingEntity, brancheSuivante.UpdatingEntity };
            }

            // cas où la branche n'a pas de brancheParente qui la précède et devient un cycle
            // cas où la branche est premier enfant de la brancheParente et pas un cycle
            if (brancheADeplacer.TypeBranche == ProgTrvBrancheType.QuestionControle ||
                (brancheADeplacer.TypeBranche == ProgTrvBrancheType.FeuilleTravail && brancheParente.TypeBranche == ProgTrvBrancheType.ChapitreCompte))
            {
                // From here on the branch is first at its level. A question, or a worksheet under
                // a chapter, goes to the end of the chapter before its parent, or else to the last
                // chapter of an earlier cycle that has chapters. brancheParente is dereferenced
                // here for a worksheet, so a worksheet is expected to have a parent.
                if (RemonterBrancheVersChapitrePrecedent(listeCycle, listeBrancheView, brancheParente, brancheADeplacer, brancheOpposee, arbreDeBranche))
                {
                    // enlever de la liste des branches enfants de la branche parente la branche modifiée
                    // le tableau dans les sources ne sert à rien car on ne peut pas remporter de liste à partir d'une fonction
                    arbreDeBranche[brancheParente].Remove(brancheADeplacer);
                    // On retourne un tableau à deux entrées qui a pris l'habitude d'avoir la branche modifiée + éventuellement la branche opposée
                    return brancheOpposee != null
                               ? new List<ProgTrvBranche> { brancheADeplacer.UpdatingEntity, brancheOpposee.UpdatingEntity }
                               : new List<ProgTrvBranche> { brancheADeplacer.UpdatingEntity };
                }
            }
            // Cas où la branche est un chapitre et son cycle parent n'as pas de cycle précédent
            if (brancheADeplacer.TypeBranche == ProgTrvBrancheType.ChapitreCompte)
            {
                // A chapter that is first in its cycle goes to the end of the previous cycle.
                if (RemonterBrancheVersCyclePrecedent(listeCycle, brancheParente, brancheOpposee, brancheADeplacer, arbreDeBranche))
                {
                    // enlever de la liste des branches enfants de la branche parente la branche modifiée
                    // le tableau dans les sources ne sert à rien car on ne peut pas remporter de liste à partir d'une fonction
                    arbreDeBranche[brancheParente].Remove(brancheADeplacer);
                    // On retourne un tableau à deux entrées qui a pris l'habitude d'avoir la branche modifiée + éventuellement la branche opposée
                    return brancheOpposee != null
                               ? new List<ProgTrvBranche> { brancheADeplacer.UpdatingEntity, brancheOpposee.UpdatingEntity }
                               : new List<ProgTrvBranche> { brancheADeplacer.UpdatingEntity };
                }
            }
            // A null return means nothing was changed. It happens when the branch is already at
            // the very top of what it may reach.
            return null; // les conditions ne sont pas remplies => on ne déplace pas
        }

        /// <summary>
        /// Cas où la branche est premier enfant de la brancheParente et pas un cycle
        /// gère le déplacement de la branche vers un nouveau parent (cycle) lorsque le cycle parent n'a pas de parent précédent
        /// </summary>
        /// <param name="listeCycle">liste des cycles</param>
        /// <param name="brancheParente">branche parent actuel de la branche</param>
        /// <param name="brancheSuivante">particularité de la fonction, la brancheSuivante doit être déjà désignée comme étant le nouveau chapitre parent</param>
        /// <param name="brancheADeplacer"></param>
        /// <param name="arbreDeBranche"></param>
        /// <returns>booléen vrai si le déplacement a été effectué</returns>
        private static bool RemonterBrancheVersCyclePrecedent(IEnumerable<ProgTrvBrancheView> listeCycle, ProgTrvBrancheView brancheParente, ProgTrvBrancheView brancheSuivante, ProgTrvBrancheView brancheADeplacer, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche)
        {
            // vérification que le cycle parent de la branche a un cycle qui le précède
            var cycleParent = listeCycle.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheParente.IdFonctionnelPrecedent));
            // Only a cycle that has a cycle before it can hand its first chapter upward.
            if (cycleParent != null)
            {
                // brancheSuivante is the sibling that came after the moved chapter. It becomes
                // first in the old cycle, so its predecessor is cleared.
                DeplacerBrancheALaFinNouveauParent(brancheADeplacer, brancheSuivante, cycleParent, arbreDeBranche); // on fait le déplacement et tout va bien :D
                return true;
            }
            // A chapter of the first cycle cannot go up, and the caller then returns null.
            return false;
        }

        /// <summary>
        /// gère le déplacement de la branche vers un nouveau parent (cycle) lorsque le cycle parent n'a pas de parent précédent
        /// </summary>
        /// <param name="listeCycle">liste des cycles</param>
        /// <param name="listeBrancheView">liste des branches </param>
        /// <param name="brancheParente">branche parente de la branche</param>
        /// <param name="brancheADeplacer">branche a déplacer</param>
        /// <param name="brancheSuivante">branche déjà designé comme devant prendre la place du parent de la branche après l'action</param>
        /// <param name="arbreDeBranche">arbre contennat la hiérarchie de toutes les branches affichées</param>
        /// <returns>booléen vrai si le déplacement a été effectué</returns>
        private static bool RemonterBrancheVersChapitrePrecedent(IEnumerable<ProgTrvBrancheView> listeCycle, ListView<ProgTrvBrancheView> listeBrancheView, ProgTrvBrancheView brancheParente, ProgTrvBrancheView brancheADeplacer, ProgTrvBrancheView brancheSuivante, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche)
        {
            // vérification que le chapitre du cycle parent de la branche n'a pas de question/chapitre/feuille devant lui
            var brancheParenteAncienne = listeBrancheView.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheParente.IdFonctionnelPrecedent));
            // This is the sibling just before the parent at the parent's own level, for example
            // the chapter before the current chapter. The branch goes to the end of its children.
            if (brancheParenteAncienne != null)
            {
                // The branch is appended after the new parent's last child. The following sibling
                // left behind is made first in the old parent.
                DeplacerBrancheALaFinNouveauParent(brancheADeplacer, brancheSuivante, brancheParenteAncienne, arbreDeBranche); // on fait le déplacement et tout va bien :D
                return true;
            }
            // dans cette condition le refuge pour des fils est la branche parente
            if (brancheParente != null && brancheParente.IdFonctionnelParent.HasValue)
            {
                // With no earlier sibling under the same cycle, the search falls back to the
                // nearest earlier cycle that has chapters.
                var cycleParent = DonnerCyclePrecedentAvecChapitre(listeCycle, brancheParente.IdFonctionnelParent.Value);
                if (cycleParent != null)
                {
                    // The branch joins the last chapter of that cycle. The cycle is known to have
                    // children because DonnerCyclePrecedentAvecChapitre only returns cycles with
                    // children.
                    var cycleParentassociee = cycleParent.BranchesEnfant.LastOrDefault();
                    DeplacerBrancheALaFinNouveauParent(brancheADeplacer, brancheSuivante, cycleParentassociee, arbreDeBranche);
                    return true;
                }
            }
            // The branch is first in the first chapter that can receive it, so it does not move.
            return false;
        }

        /// <summary>
        /// Méthode appelée lors du déplacement d'une branche vers le bas
        /// gère les descentes de branche qui changent de parent ou qui se retrouvent à un niveau dans l'arbre 
        /// que le bouton se doit d'être activé
        /// </summary>
        /// <param name="brancheADeplacer">branche à déplacer de haut en bas</param>
        /// <param name="listeBrancheView">liste des branches affichées</param>
        /// <param name="listeCycle">liste des cycles deventant servir si la branche est ou devient un cycle</param>
        /// <param name="arbreDeBranche">arbre permettant de récupérer la hierarchie des branches</param>
        /// <returns>Liste des branches modifiées</returns>
        public static List<ProgTrvBranche> DeplacerBrancheVersLeBas(ProgTrvBrancheView brancheADeplacer, ListView<ProgTrvBrancheView> listeBrancheView, IEnumerable<ProgTrvBrancheView> listeCycle, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche)
        {
            // The modified entities are collected here, including those written by the helper
            // methods, which all share this list.
            var listeBrancheModifiee = new List<ProgTrvBranche>();

            IEnumerable<ProgTrvBrancheView> listeBranche;
            var brancheParente = listeBrancheView.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheADeplacer.IdFonctionnelParent));

            if (brancheParente != null)
                listeBranche = brancheParente.BranchesEnfant;
            else
                listeBranche = listeCycle;

            // This is the sibling right after the moving branch, the one that the moving branch
            // swaps places with.
            var brancheSuivante = listeBranche.FirstOrDefault(x => x.IdFonctionnelPrecedent.IsEqual(brancheADeplacer.IdFonctionnel));

            // si la branche a une brancheSuivante, les changements est simple, 
            // on inverse les IdFonctionnelPrecedent des deux branches concernées, une devient la précédente de l'autre
            // on echange alors les deux branches d'emplacement au sein de leurs parents
            if (brancheSuivante != null)
            {
                // la brancheOpposee au changement prend le precedent actuel de la branche deplacable
                ProgTrvBrancheView brancheOpposee = listeBranche.FirstOrDefault(x => x.IdFonctionnelPrecedent.IsEqual(brancheSuivante.IdFonctionnel));

                // Example chain P -> B(moving) -> S -> O. S takes P, B takes S, and O takes B,
                // giving P -> S -> B -> O. B's old predecessor is read before B is overwritten, so
                // these two writes cannot be swapped.
                brancheSuivante.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheADeplacer.IdFonctionnelPrecedent);
                // la branche qui se déplace prend le precedent de la branche suivante avant actualisation
                brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheSuivante.IdFonctionnel);
                listeBrancheModifiee.Add(brancheSuivante.UpdatingEntity);
                listeBrancheModifiee.Add(brancheADeplacer.UpdatingEntity);

                if (brancheParente != null)
                {
                    // Mise à jour de l'arbre
                    // désigner le chapitre correspondant au précédent de la brancheSuivante
                    // retirer la branche suivante de la liste de ses branches
                    // replacer la brancheSuivante à la place de la branehADeplacer
                    arbreDeBranche[brancheParente].Remove(brancheSuivante);
                    // S is taken out first, so IndexOf(B) is B's position in the shortened list,
                    // and S is inserted in front of B.
                    arbreDeBranche[brancheParente].InsertAt(arbreDeBranche[brancheParente].IndexOf(brancheADeplacer), brancheSuivante);
                }

                if (brancheOpposee != null)
                {
                    brancheOpposee.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheADeplacer.IdFonctionnel);
                    listeBrancheModifiee.Add(brancheOpposee.UpdatingEntity);
                }

                return listeBrancheModifiee;
            }

            // si la branche n'a pas de précédente mais a un chapitre parent, le parent devient le chapitre suivant la branche
            // SAUF SI c'est une feuille 
            // Dans ce cas il faut vérifier que la feuille n'a pas qu'une débutante avant de lâche tout dans le feuilles du parent suivant chapitre
            if (brancheADeplacer.TypeBranche == ProgTrvBrancheType.QuestionControle ||
                (brancheADeplacer.TypeBranche == ProgTrvBrancheType.FeuilleTravail && brancheParente.TypeBranche == ProgTrvBrancheType.ChapitreCompte))
            {
                // The branch is last at its level. A question, or a worksheet under a chapter,
                // goes to the start of the next chapter, or else to the first chapter of a later
                // cycle that has chapters.
                if (DescendreBrancheVersChapitreSuivant(listeCycle, listeBrancheView, brancheParente, brancheADeplacer, arbreDeBranche, listeBrancheModifiee))
                {
                    // The branch is taken out of the old parent only after the helper has added it
                    // to the new parent. The old chain needs no change because the branch was
                    // last.
                    arbreDeBranche[brancheParente].Remove(brancheADeplacer);
                    return listeBrancheModifiee;
                }
            }

            // si la branche est un chapitre ,il faut une gestion différente
            if (brancheADeplacer.TypeBranche == ProgTrvBrancheType.ChapitreCompte)
            {
                // A chapter that is last in its cycle goes to the start of the next cycle.
                if (DescendreBrancheVersCycleSuivant(listeCycle, brancheParente, brancheADeplacer, arbreDeBranche, listeBrancheModifiee))
                {
                    arbreDeBranche[brancheParente].Remove(brancheADeplacer);
                    return listeBrancheModifiee;
                }
            }

            // A null return means the branch is already at the lowest place it may reach.
            return null;
        }

        /// <summary>
        /// Déplace en indentant la branche sous la question de contrôle qui la précède
        /// </summary>
        /// <param name="brancheADeplacer">Branche a déplacer</param>
        /// <param name="listeBrancheView"> Liste des branches visibles</param>
        /// <param name="listeCycle"> Liste des cycles visibles</param>
        /// <param name="arbreDeBranche">Arbre des branches sous forme de dictionnaire</param>
        /// <returns>Retourne la liste des branches déplacées</returns>
        public static List<ProgTrvBranche> DeplacerBrancheVersLaDroite(ProgTrvBrancheView brancheADeplacer, ListView<ProgTrvBrancheView> listeBrancheView, IEnumerable<ProgTrvBrancheView> listeCycle, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche)
        {
            // Indenting works only when the sibling just before the moving branch is a control
            // question. That question then becomes the new parent.
            var listeBrancheModifiee = new List<ProgTrvBranche>();

            IEnumerable<ProgTrvBrancheView> listeBranche;
            var brancheParente = listeBrancheView.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheADeplacer.IdFonctionnelParent));

            if (brancheParente != null)
                listeBranche = brancheParente.BranchesEnfant;
            else
                listeBranche = listeCycle;

            var brancheSuivante = listeBranche.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheADeplacer.IdFonctionnelPrecedent));

            if (brancheSuivante != null)
            {
                // A chapter or a worksheet before the moving branch cannot receive it this way, so
                // the method falls through to a null return.
                if (brancheSuivante.TypeBranche.Equals(ProgTrvBrancheType.QuestionControle))
                {
                    // la branche qui suivait la brancheADeplacer prend la brancheSuivante comme précédent
                    var brancheOpposee = listeBranche.FirstOrDefault(x => x.IdFonctionnelPrecedent.IsEqual(brancheADeplacer.IdFonctionnel));
                    if (brancheOpposee != null)
                    {
                        // The next sibling closes the gap left behind by pointing at the question,
                        // which was the moving branch's predecessor.
                        brancheOpposee.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheSuivante.IdFonctionnel);
                        listeBrancheModifiee.Add(brancheOpposee.UpdatingEntity);
                    }

                    // la brancheADeplacer se place après le dernier enfant de la brancheSuivante
                    if (brancheSuivante.BranchesEnfant != null && brancheSuivante.BranchesEnfant.Any())
                    {
                        // This takes the last element of BranchesEnfant, so the branch is appended
                        // at the end of the question's children, and their order is assumed to
                        // match the chain.
                        var dernierEnfantBrancheSuivante = brancheSuivante.BranchesEnfant.Last();
                        brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, dernierEnfantBrancheSuivante.IdFonctionnel);
                    }
                    else
                    {
                        // When the question had no children, the branch becomes its first child.
                        brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, null);
                    }

                    // la brancheADeplacer prend la brancheSuivante comme nouveau parent
                    brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelParentProperty, brancheSuivante.IdFonctionnel);
                    listeBrancheModifiee.Add(brancheADeplacer.UpdatingEntity);

                    if (brancheParente != null)
                    {
                        arbreDeBranche[brancheParente].Remove(brancheADeplacer);
                    }
                    // The branch is added at the end, in line with the predecessor chosen above.
                    arbreDeBranche[brancheSuivante].Add(brancheADeplacer);
                    return listeBrancheModifiee;
                }
            }
            return null;
        }

        /// <summary>
        /// Déplace en désindentant la branche hors de la question de contrôle parente
        /// </summary>
        /// <param name="brancheADeplacer">Branche a déplacer</param>
        /// <param name="listeBrancheView">Liste des branches visibles</param>
        /// <param name="listeCycle">Liste des cyles visibles</param>
        /// <param name="arbreDeBranche">Arbre des branches sous forme de dictionnaire</param>
        /// <returns>Retourne la liste des branches déplacées</returns>
        public static List<ProgTrvBranche> DeplacerBrancheVersLaGauche(ProgTrvBrancheView brancheADeplacer, ListView<ProgTrvBrancheView> listeBrancheView, IEnumerable<ProgTrvBrancheView> listeCycle, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche)
        {
            var listeBrancheModifiee = new List<ProgTrvBranche>();

            var brancheParente = listeBrancheView.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheADeplacer.IdFonctionnelParent));
            IEnumerable<ProgTrvBrancheView> listeBranche;

            if (brancheParente != null)
                listeBranche = brancheParente.BranchesEnfant;
            else
                listeBranche = listeCycle;

            // Outdenting works only out of a control question. The branch then sits right after
            // that question, under the question's own parent.
            if (brancheParente != null && brancheParente.TypeBranche.Equals(ProgTrvBrancheType.QuestionControle))
            {
                var brancheOpposee = listeBranche.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheADeplacer.IdFonctionnelPrecedent));
                var brancheSuivante = listeBranche.FirstOrDefault(x => x.IdFonctionnelPrecedent.IsEqual(brancheADeplacer.IdFonctionnel));

                // La brancheSuivante reste un enfant de la brancheParente
                // elle reprend donc le precedent de la branche déplacée
                if (brancheSuivante != null)
                {
                    if (brancheOpposee != null)
                    {
                        // Example chain under question Q: A -> B(moving) -> C. C now points to A.
                        // If B was first, C becomes first with a null predecessor.
                        brancheSuivante.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheOpposee.IdFonctionnel);
                    }
                    else
                    {
                        brancheSuivante.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, null);
                    }
                    listeBrancheModifiee.Add(brancheSuivante.UpdatingEntity);
                }

                // la branche qui suivait la brancheParente suit désormais la branche déplacée
                var brancheApresParente = listeBrancheView.FirstOrDefault(branche => branche.IdFonctionnelPrecedent.Equals(brancheParente.IdFonctionnel));
                if (brancheApresParente != null)
                {
                    brancheApresParente.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheADeplacer.IdFonctionnel);
                    listeBrancheModifiee.Add(brancheApresParente.UpdatingEntity);
                }

                // la branche déplacable se place après la brancheParente
                // elle prend le parent de la brancheParente.
                brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheParente.IdFonctionnel);
                // The question's parent is taken over. A question under a chapter therefore hands
                // the branch to that chapter.
                brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelParentProperty, brancheParente.IdFonctionnelParent);
                listeBrancheModifiee.Add(brancheADeplacer.UpdatingEntity);

                // le niveau de parent doit être retiré du parent de la brancheParent
                arbreDeBranche[brancheParente].Remove(brancheADeplacer);
                // on ajoute la branche juste après la brancheParente chez le parent en hierarchie de la brancheParente
                var parentHierarchie = listeBrancheView.FirstOrDefault(x => x.IdFonctionnel.IsEqual(brancheParente.IdFonctionnelParent));
                // A question always has a parent in this tree, so parentHierarchie is expected to
                // be found. Adding 1 places the branch right after Q.
                arbreDeBranche[parentHierarchie].InsertAt(arbreDeBranche[parentHierarchie].IndexOf(brancheParente) + 1, brancheADeplacer);

                return listeBrancheModifiee;
            }
            return null;
        }

        /// <summary>
        /// Méthode téléguidée déplacant un cycle vers le suivant quand tous ses enfants ont été retirés
        /// gère aussi le chaînage des précédent/suivant
        /// </summary>
        /// <param name="listeCycle">liste des cycles</param>
        /// <param name="brancheParente">dernière branche du cycle</param>
        /// <param name="brancheADeplacer">branche a déplacer vers le nouveau parent</param>
        /// <param name="arbreDeBranche">Arbre des branches sous forme de dictionnaire</param>
        /// <param name="listeBrancheModifiee">Liste des branches modifiées en sortie</param>
        /// <returns>booléen indiquant si la branche a bien changé de parent</returns>
        private static bool DescendreBrancheVersCycleSuivant(IEnumerable<ProgTrvBrancheView> listeCycle, ProgTrvBrancheView brancheParente, ProgTrvBrancheView brancheADeplacer, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche, List<ProgTrvBranche> listeBrancheModifiee)
        {
            // Despite its name, this is the cycle whose predecessor is the current cycle, which
            // means the next cycle.
            var cycleParent = listeCycle.FirstOrDefault(x => x.IdFonctionnelPrecedent.IsEqual(brancheParente.IdFonctionnel));
            if (cycleParent != null)
            {
                var brancheSuivant = cycleParent.BranchesEnfant.FirstOrDefault();
                // s'il y a des branches le cycle actuel consernées
                // il faut lier les deux branches entre elles
                if (brancheSuivant != null)
                {
                    // The former first chapter of the next cycle now follows the moved chapter.
                    brancheSuivant.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheADeplacer.IdFonctionnel);
                    listeBrancheModifiee.Add(brancheSuivant.UpdatingEntity);
                }

                brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelParentProperty, cycleParent.IdFonctionnel);
                // The moved chapter becomes first in the next cycle.
                brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, null);
                listeBrancheModifiee.Add(brancheADeplacer.UpdatingEntity);

                // la brancheADeplacer n'ayant auparavant pas de parent c'est qu'elle est placé dans l'arbre à la première place de la liste
                // donc à l'index 0 de la liste de cycle
                arbreDeBranche[cycleParent].InsertAt(0, brancheADeplacer);
                // This returns false when the current cycle is the last one, and the chapter then
                // stays where it is.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Méthode téléguidée déplacant une branche (chapitre, question, feuille) vers le suivant quand tous les enfants de la branche parente ont été retirés
        /// gère aussi le chaînage des précédent/suivant
        /// </summary>
        /// <param name="listeCycle">liste des cycles</param>
        /// <param name="listeBrancheView">liste des branches affichées</param>
        /// <param name="brancheParente">Branche parente de la branche déplacée (si un seul chapitre => cycle)</param>
        /// <param name="brancheADeplacer">Branche a déplacer vers le nouveau parent (enfant ou petit enfant du cycle suivant)</param>
        /// <param name="arbreDeBranche">Arbre des branches sous forme de dictionnaire</param>
        /// <param name="listeBrancheModifiee">Liste des branches modifiées en sortie</param>
        /// <returns>booléen indiquant si la branche a bien changé de parent</returns>
        private static bool DescendreBrancheVersChapitreSuivant(IEnumerable<ProgTrvBrancheView> listeCycle, ListView<ProgTrvBrancheView> listeBrancheView, ProgTrvBrancheView brancheParente, ProgTrvBrancheView brancheADeplacer, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche, List<ProgTrvBranche> listeBrancheModifiee)
        {
            // This is the sibling that follows the parent, for example the next chapter. It is
            // searched over all displayed branches.
            var chapitreParent = listeBrancheView.FirstOrDefault(x => x.IdFonctionnelPrecedent.IsEqual(brancheParente.IdFonctionnel));
            if (chapitreParent != null)
            {
                // The branch becomes the first child of that sibling.
                DeplacerBrancheAuDebutNouveauParent(brancheADeplacer, chapitreParent, arbreDeBranche, listeBrancheModifiee);
                return true;
            }
            // dans cette condition le refuge pour des fils est la branche parente
            if (brancheParente != null && brancheParente.IdFonctionnelParent.HasValue)
            {
                // With no following sibling, the search falls back to the nearest later cycle that
                // has chapters. Its first chapter receives the branch.
                var cycleParent = DonnerCycleSuivantAvecChapitre(listeCycle, brancheParente.IdFonctionnelParent.Value);
                if (cycleParent != null)
                {
                    DeplacerBrancheAuDebutNouveauParent(brancheADeplacer, cycleParent.BranchesEnfant.FirstOrDefault(), arbreDeBranche, listeBrancheModifiee);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Move a branch to the end of a new parent
        /// Update Arbre de branche when the branch move upward
        /// </summary>
        /// <param name="brancheADeplacer"></param>
        /// <param name="ancienneBrancheSuivante"></param>
        /// <param name="nouvelleBrancheParente"></param>
        /// <param name="arbreDeBranche"></param>
        private static void DeplacerBrancheALaFinNouveauParent(ProgTrvBrancheView brancheADeplacer, ProgTrvBrancheView ancienneBrancheSuivante, ProgTrvBrancheView nouvelleBrancheParente, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche)
        {
            // This is read before the Add below, so it is the former last child and never the
            // branch itself.
            var brancheFinalParent = nouvelleBrancheParente.BranchesEnfant.LastOrDefault();
            // on met donc dans la variable idFonctionnelPrecedent la branche qui était précédemment la dernière
            // si brancheFinalParent == null, le précédent reste inchangé
            if (brancheFinalParent != null)
            {
                // If the new parent has no children, the branch keeps its old predecessor id
                // unchanged.
                brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheFinalParent.IdFonctionnel);
            }

            // Il change de parent
            brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelParentProperty, nouvelleBrancheParente.IdFonctionnel);

            // The entry is appended, which keeps the tree order in line with the chain end chosen
            // above.
            arbreDeBranche[nouvelleBrancheParente].Add(brancheADeplacer);

            // l'ancienne branche suivante perd sa chaîne de précédence
            if (ancienneBrancheSuivante != null)
            {
                // The sibling that followed the branch is now first in the old parent. The caller
                // records this change in its own return list through that sibling, not here.
                ancienneBrancheSuivante.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, null);
            }
        }

        /// <summary>
        /// Move a branch to the beginning of a new parent
        /// Update Arbre de branche when the branch move downward
        /// </summary>
        /// <param name="brancheADeplacer"></param>
        /// <param name="nouvelleBrancheParente"></param>
        /// <param name="arbreDeBranche"></param>
        /// <param name="listeBrancheModifiee"></param>
        private static void DeplacerBrancheAuDebutNouveauParent(ProgTrvBrancheView brancheADeplacer, ProgTrvBrancheView nouvelleBrancheParente, Dictionary<ProgTrvBrancheView, List<ProgTrvBrancheView>> arbreDeBranche, List<ProgTrvBranche> listeBrancheModifiee)
        {
            // This is read before the insert, so it is the former first child.
            var brancheSuivant = nouvelleBrancheParente.BranchesEnfant.FirstOrDefault();
            // s'il y a des branches la branche suivant du cycle associé est la branche avant
            if (brancheSuivant != null)
            {
                brancheSuivant.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, brancheADeplacer.IdFonctionnel);
                // This adds Entity, whereas every other path adds UpdatingEntity.
                listeBrancheModifiee.Add(brancheSuivant.Entity);
            }

            brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelParentProperty, nouvelleBrancheParente.IdFonctionnel);
            brancheADeplacer.SetValueWithoutEdit(ProgTrvBrancheView.IdFonctionnelPrecedentProperty, null);
            listeBrancheModifiee.Add(brancheADeplacer.UpdatingEntity);

            // Index 0 matches the null predecessor that was just set.
            arbreDeBranche[nouvelleBrancheParente].InsertAt(0, brancheADeplacer);
        }


        /// <summary>
        /// Cette méthode récursive permet de construire une liste de branche triée à partir de la liste non triée.
        /// </summary>
        /// <param name="listeBrancheNonTriee">Liste des branches non triées</param>
        /// <param name="listeBrancheTriee">Liste des branches triées à remplir</param>
        /// <param name="idFonctionnelCourant">Identifiant fonctionnel de comparaison de précédent</param>
        public static void ConstruireListeBrancheTriee(IEnumerable<ProgTrvBrancheView> listeBrancheNonTriee, List<ProgTrvBrancheView> listeBrancheTriee, Guid idFonctionnelCourant)
        {
            // On récupère l'élément dont le suivant est l'identifiant fonctionnel courant.
            var element = listeBrancheNonTriee.FirstOrDefault(x => x.IdFonctionnelPrecedent.IsEqual(idFonctionnelCourant) && !x.IdFonctionnelPrecedent.IsEqual(Guid.Empty));

            // S'il existe,
            // on ajoute dans la liste triée cet élément au dernier emplacement
            // on appelle la méthode (récursive) avec comme identifiant fonctionnel courant l'identifiant de l'élément trouvé.
            if (element != null)
            {
                // Each call appends the branch that follows the current id, and recursion goes one
                // level per element of the chain. Branches whose predecessor is Guid.Empty are
                // never picked. Start with the id of the first element to get the rest in order,
                // for example ids A <- B <- C produce [B, C] when starting from A.
                listeBrancheTriee.Add(element);
                // The search rescans the whole unsorted list at each step, so building n branches
                // costs on the order of n² comparisons.
                ConstruireListeBrancheTriee(listeBrancheNonTriee, listeBrancheTriee, element.IdFonctionnel);
            }
        }

        /// <summary>
        /// Cette méthode permet de compléter les ids fonctionnels parent et précédent de la nouvelle branche
        /// dévéloppement spécifique en fonction de l'emplacement de la nouvelle branche et des parents existants
        /// </summary>
        /// <param name="listeCycleTriee">liste des cycles (branches fonctionnels triées)</param>
        /// <param name="brancheSelectionnee">branche sur laquelle l'utilisateur à rajouté quelque chose</param>
        /// <param name="nouvelleBranche">branche ayant été rajoutée par l'utilisateur a l'endroit spécifié par brancheSelectionnee</param>
        public static void CompleterBranchesPrecedenteParente(List<ProgTrvBrancheView> listeCycleTriee, ProgTrvBrancheView brancheSelectionnee, ProgTrvBranche nouvelleBranche)
        {
            ProgTrvBrancheView brancheView = null;
            // In an empty programme the new branch is first and has no parent, whatever its type.
            if (listeCycleTriee == null || listeCycleTriee.Count == 0)
            {
                nouvelleBranche.IdFonctionnelPrecedent = null;
                nouvelleBranche.IdFonctionnelParent = null;
            }
            else if (nouvelleBranche.TypeBranche.Equals(ProgTrvBrancheType.Cycle))
            {
                nouvelleBranche.IdFonctionnelParent = null;
                // A new cycle is chained after the last cycle in the sorted list.
                brancheView = listeCycleTriee.FindLast(branche => branche.TypeBranche.Equals(ProgTrvBrancheType.Cycle));
            }
            else if (nouvelleBranche.TypeBranche.Equals(ProgTrvBrancheType.ChapitreCompte))
            {
                // The helpers set IdFonctionnelParent themselves and return the sibling to chain
                // after. They throw when no parent can be resolved.
                brancheView = TrouverBranchePrececdenteChapitre(listeCycleTriee, brancheSelectionnee, nouvelleBranche);
            }
            else if (nouvelleBranche.TypeBranche.Equals(ProgTrvBrancheType.QuestionControle))
            {
                brancheView = TrouverBranchePrecedenteQuestion(listeCycleTriee, brancheSelectionnee, nouvelleBranche);
            }
            else
            {
                // Dans le cas d'une création de feuille de travail
                brancheView = TrouverBranchePrecedenteFeuille(listeCycleTriee, brancheSelectionnee, nouvelleBranche);
            }

            if (brancheView == null)
            {
                // A null here means the new branch is the first child of its parent.
                nouvelleBranche.IdFonctionnelPrecedent = null;
            }
            else
            {
                nouvelleBranche.IdFonctionnelPrecedent = brancheView.IdFonctionnel;
            }
        }

        /// <summary>
        /// méthode privée trouvant la branche précédente lorsque la nouvelle branche est une feuille
        /// </summary>
        /// <param name="listeCycleTriee"> Liste des cycles ordonnée selon id fonctionnel précédent</param>
        /// <param name="brancheSelectionnee"> Branche selectionnée quand une nouvelle branche a été demandée</param>
        /// <param name="nouvelleBranche">Branche objet, cette fonction permet de designer l'id fonctionnel précédent de la nouvelle branche laissé null lors du chargement</param>
        /// <returns>Branche  qui peut servir de branche précédant la nouvelle, meme si l'id fonctionnel précédent est null (pas de return); </returns>
        private static ProgTrvBrancheView TrouverBranchePrecedenteFeuille(List<ProgTrvBrancheView> listeCycleTriee, ProgTrvBrancheView brancheSelectionnee, ProgTrvBranche nouvelleBranche)
        {
            ProgTrvBrancheView brancheView = null;
            // When a worksheet is selected, the search climbs to its parent question or chapter,
            // so the new sheet becomes a sibling of the selected one.
            if (brancheSelectionnee.TypeBranche.Equals(ProgTrvBrancheType.FeuilleTravail))
            {
                foreach (var cycleTrie in listeCycleTriee)
                {
                    // A match among a cycle's children means the selected sheet's parent is a
                    // chapter.
                    var enfantCourant = cycleTrie.BranchesEnfant.Where(branche => branche.IdFonctionnel.Equals(brancheSelectionnee.IdFonctionnelParent));
                    if (cycleTrie.BranchesEnfant.Count() != 0 && enfantCourant != null && enfantCourant.Count() != 0)
                    {
                        // Once brancheSelectionnee is replaced, later iterations compare against
                        // the parent of the new value.
                        brancheSelectionnee = cycleTrie
                            .BranchesEnfant
                            .Where(branche => branche.IdFonctionnel.Equals(brancheSelectionnee.IdFonctionnelParent))
                            .First();
                    }
                    else
                    {
                        foreach (var chapitreTrie in cycleTrie.BranchesEnfant)
                        {
                            enfantCourant = chapitreTrie.BranchesEnfant.Where(branche => branche.IdFonctionnel.Equals(brancheSelectionnee.IdFonctionnelParent));
                            // A match under a chapter means the sheet's parent is a question. The
                            // chapter is then kept as the new parent, not the question.
                            if (cycleTrie.BranchesEnfant.Count() != 0 && enfantCourant != null && enfantCourant.Count() != 0)
                            {
                                brancheSelectionnee = chapitreTrie;
                            }
                        }
                    }
                }
            }

            if (brancheSelectionnee != null)
            {
                nouvelleBranche.IdFonctionnelParent = brancheSelectionnee.IdFonctionnel;
                // Where() never returns null, so this test reduces to the count check. The new
                // sheet is chained after the last child whose parent is the selected branch.
                if (brancheSelectionnee.BranchesEnfant.Count() != 0 &&
                        brancheSelectionnee.BranchesEnfant.Where(branche => branche.IdFonctionnelParent.Equals(brancheSelectionnee.IdFonctionnel)) != null)
                {
                    brancheView = brancheSelectionnee.BranchesEnfant
                        .Where(branche => branche.IdFonctionnelParent.Equals(brancheSelectionnee.IdFonctionnel)).Last();
                }
            }
            else
            {
                throw new ArgumentNullException("brancheSelectionnee", "ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.CreationBrancheImpossible");
            }
            return brancheView;
        }

        /// <summary>
        /// méthode privée trouvant la branche précédente lorsque la nouvelle branche est une question
        /// </summary>
        /// <param name="listeCycleTriee">Liste des cycles ordonnée selon id fonctionnel précédent</param>
        /// <param name="brancheSelectionnee">Branche selectionnée quand une nouvelle branche a été demandée</param>
        /// <param name="nouvelleBranche">Branche objet, cette fonction permet de designer l'id fonctionnel précédent de la nouvelle branche laissé null lors du chargement</param>
        /// <returns>Branche qui peut servir de branche précédant la nouvelle</returns>
        private static ProgTrvBrancheView TrouverBranchePrecedenteQuestion(List<ProgTrvBrancheView> listeCycleTriee, ProgTrvBrancheView brancheSelectionnee, ProgTrvBranche nouvelleBranche)
        {
            ProgTrvBrancheView brancheView = null;
            // Unless a chapter is selected, the search climbs to a chapter among the cycles'
            // direct children. A question selected under a chapter therefore yields that chapter
            // as its parent.
            if (!brancheSelectionnee.TypeBranche.Equals(ProgTrvBrancheType.ChapitreCompte))
            {
                foreach (var cycleTrie in listeCycleTriee)
                {
                    var enfantCourant = cycleTrie.BranchesEnfant.Where(branche => branche.IdFonctionnel.Equals(brancheSelectionnee.IdFonctionnelParent));
                    if (cycleTrie.BranchesEnfant.Count() != 0 && enfantCourant != null && enfantCourant.Count() != 0)
                    {
                        brancheSelectionnee = cycleTrie
                            .BranchesEnfant
                            .Where(branche => branche.IdFonctionnel.Equals(brancheSelectionnee.IdFonctionnelParent))
                            .First();
                    }
                }
            }


            if (brancheSelectionnee != null)
            {
                nouvelleBranche.IdFonctionnelParent = brancheSelectionnee.IdFonctionnel;
                if (brancheSelectionnee.BranchesEnfant.Count() != 0)
                {
                    // The new question is chained after the chapter's last child, whatever that
                    // child's type.
                    brancheView = brancheSelectionnee.BranchesEnfant.Last();
                }
            }
            else
            {
                throw new ArgumentNullException("brancheSelectionnee", "ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.CreationBrancheImpossible");
            }
            return brancheView;
        }

        /// <summary>
        /// méthode privée trouvant la branche précédente lorsque la nouvelle branche est un chapitre
        /// </summary>
        /// <param name="listeCycleTriee">Liste des cycles ordonnée selon id fonctionnel précédent</param>
        /// <param name="brancheSelectionnee">Branche selectionnée quand une nouvelle branche a été demandée</param>
        /// <param name="nouvelleBranche">Branche objet, cette fonction permet de designer l'id fonctionnel précédent de la nouvelle branche laissé null lors du chargement</param>
        /// <returns>Branche qui peut servir de branche précédant la nouvelle, meme si l'id fonctionnel précédent est null (pas de return); </returns>
        private static ProgTrvBrancheView TrouverBranchePrececdenteChapitre(List<ProgTrvBrancheView> listeCycleTriee, ProgTrvBrancheView brancheSelectionnee, ProgTrvBranche nouvelleBranche)
        {
            ProgTrvBrancheView brancheView = null;
            // Any selection other than a cycle resolves to its owning cycle, so the new chapter
            // always goes into a cycle.
            if (!brancheSelectionnee.TypeBranche.Equals(ProgTrvBrancheType.Cycle))
            {
                brancheSelectionnee = DonnerCycleParent(listeCycleTriee, brancheSelectionnee);
            }

            if (brancheSelectionnee != null)
            {
                nouvelleBranche.IdFonctionnelParent = brancheSelectionnee.IdFonctionnel;
                // As above, the null check on Where() never fails. Last() throws if the cycle has
                // children but none of them is a chapter with this parent.
                if (brancheSelectionnee.BranchesEnfant.Count() != 0 &&
                        brancheSelectionnee.BranchesEnfant.Where(branche => branche.TypeBranche.Equals(ProgTrvBrancheType.ChapitreCompte) &&
                                                                     branche.IdFonctionnelParent.Equals(brancheSelectionnee.IdFonctionnel)) != null)
                {
                    brancheView = brancheSelectionnee
                            .BranchesEnfant
                            .Where(branche => branche.TypeBranche.Equals(ProgTrvBrancheType.ChapitreCompte) &&
                                              branche.IdFonctionnelParent.Equals(brancheSelectionnee.IdFonctionnel))
                            .Last();
                }
            }
            else
            {
                throw new ArgumentNullException("brancheSelectionnee", "ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.CreationBrancheImpossible");
            }
            return brancheView;
        }

        /// <summary>
        /// Permet de donner le cycle parent en allant chercher dans la liste des cycles.
        /// </summary>
        /// <param name="listeCycleTriee">Liste des cycles</param>
        /// <param name="branche">Branche courante</param>
        /// <returns>Retourne le cycle parent recherché</returns>
        public static ProgTrvBrancheView DonnerCycleParent(List<ProgTrvBrancheView> listeCycleTriee, ProgTrvBrancheView branche)
        {
            // The search covers three levels: the cycle itself, a cycle as the direct parent, a
            // parent that is a chapter, and a parent that is a child of a chapter. Anything deeper
            // gives null.
            switch (branche.TypeBranche)
            {
                case ProgTrvBrancheType.Cycle:
                    return branche;

                default:
                    // Comparison is on the parent id, so this matches a branch whose parent is a
                    // cycle.
                    var cycle = listeCycleTriee.FirstOrDefault(x => x.IdFonctionnel.IsEqual(branche.IdFonctionnelParent));
                    if (cycle != null)
                        return cycle;
                    else
                    {
                        foreach (var cycleAvecChapitre in listeCycleTriee)
                        {
                            cycle = cycleAvecChapitre.BranchesEnfant.FirstOrDefault(x => x.IdFonctionnel.IsEqual(branche.IdFonctionnelParent));

                            if (cycle != null)
                            {
                                // The parent is a chapter of this cycle.
                                return cycleAvecChapitre;
                            }

                            foreach (var chapitre in cycleAvecChapitre.BranchesEnfant)
                            {
                                cycle = chapitre.BranchesEnfant.FirstOrDefault(x => x.IdFonctionnel.IsEqual(branche.IdFonctionnelParent));

                                if (cycle != null)
                                {
                                    // The parent is a question or a worksheet under a chapter of
                                    // this cycle.
                                    return cycleAvecChapitre;
                                }
                            }
                        }
                    }
                    return null;
            }
        }

        #region Méthodes de création du fichier de paramétrage

        /// <summary>
        /// creation des lignes du fichier de parametrage pour le programme de travail
        /// La premiere ligne est l'entete, puis une ligne est creee pour chaque branche.
        /// </summary>
        /// <param name="listeBranches">liste de toutes les branches, arbre mis à plat</param>
        /// <param name="codeProg">code du programme</param>
        /// <param name="version">version du programme</param>
        /// <returns>resultat de l'ecriture du fichier</returns>
        public static BusinessResult<string> CreerFichierParametrage(List<ProgTrvBranche> listeBranches, string codeProg, string version)
        {
            #region Constante pour votre gouverne

            // This local constant hides the class-level SEPARATEUR, so the export is
            // semicolon-separated.
            const string SEPARATEUR = ";";

            #endregion

            var result = new BusinessResult<string>();

            // création de la chaine de caractère qui finira en fichier
            StringBuilder builder = new StringBuilder();

            // entete du fichier
            builder.AppendLine("Programme" + SEPARATEUR + "Version" + SEPARATEUR +
                          "Code" + SEPARATEUR + "Libellé" + SEPARATEUR + "Type" + SEPARATEUR +
                          "Feuille de travail" + SEPARATEUR +
                          "Contrôle" + SEPARATEUR +
                          "Supervision" + SEPARATEUR +
                          "Actif" + SEPARATEUR +
                          "Niveau" + SEPARATEUR +
                          "Cycle parent" + SEPARATEUR +
                          "Chapitre parent" + SEPARATEUR +
                          "Question parente");

            #region Creation des branches
            // ligne sans parent
            string borneLigne;

            // These three values carry the codes of the enclosing cycle, chapter and question into
            // the rows that follow. listeBranches must therefore be a flattened tree in
            // depth-first order, with each parent before its children.
            string cycleCourant = string.Empty;
            string chapitreCourant = string.Empty;
            string questionCourante = string.Empty;
            // This holds the IdFonctionnel of the current chapter. It is reset to Guid.Empty at
            // each cycle, so before any chapter no parent id can match it.
            var idFonctionnelPrecedentCourant = new Guid?(Guid.Empty);


            bool parentIsCycle;
            foreach (var branche in listeBranches)
            {
                // This is true when the branch's parent is the current chapter. It decides the
                // level of a worksheet and whether the question column is filled.
                parentIsCycle = idFonctionnelPrecedentCourant.Equals(branche.IdFonctionnelParent);

                borneLigne = codeProg + SEPARATEUR + version;

                // gestion des items de branche, on calcul le niveau et on met les parents s'ils existes
                #region item du fichier de paramétrage

                borneLigne += SEPARATEUR + "\"" + branche.CaracteristiquesBranche.Code + "\"";
                // The code and label are wrapped in quotes, but quotes inside them are not
                // escaped.
                borneLigne += SEPARATEUR + "\"" + branche.CaracteristiquesBranche.Libelle + "\"";

                borneLigne += SEPARATEUR + EnumHelper.GetResourceString(branche.TypeBranche);
                if (branche.TypeBranche == ProgTrvBrancheType.FeuilleTravail)
                {
                    // A worksheet's type text also includes the sheet type. FeuilleTrvAssociee
                    // must not be null for worksheets.
                    borneLigne += " - " + EnumHelper.GetResourceString(branche.CaracteristiquesBranche.FeuilleTrvAssociee.TypeFeuille);
                }
                borneLigne += SEPARATEUR + ((branche.TypeBranche == ProgTrvBrancheType.FeuilleTravail) ? branche.CaracteristiquesBranche.FeuilleTrvAssociee.CodeFeuilTrv : string.Empty);

                borneLigne += SEPARATEUR + ((branche.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence) ? "1" : "0");
                borneLigne += SEPARATEUR + ((branche.CaracteristiquesBranche.Proprietes.EstSupervision) ? "1" : "0");
                borneLigne += SEPARATEUR + ((branche.CaracteristiquesBranche.Proprietes.EstActif) ? "1" : "0");

                // The level is 1 for a cycle, 2 for a chapter, 3 for a question, and 3 or 4 for a
                // worksheet depending on whether it hangs directly under the chapter.
                borneLigne += SEPARATEUR + DeterminerNiveauBranche(branche.TypeBranche,
                                                                   parentIsCycle);

                // Each row always ends with a trailing separator. The question column stays empty
                // unless the row is a worksheet under a question.
                borneLigne += SEPARATEUR + ((branche.TypeBranche == ProgTrvBrancheType.Cycle) ? string.Empty : cycleCourant)
                            + SEPARATEUR + ((branche.TypeBranche == ProgTrvBrancheType.Cycle || branche.TypeBranche == ProgTrvBrancheType.ChapitreCompte) ? string.Empty : chapitreCourant)
                            + SEPARATEUR;

                if (!parentIsCycle && branche.TypeBranche == ProgTrvBrancheType.FeuilleTravail)
                {
                    // This is the code of the last question seen in the current chapter. It is
                    // reset when a new chapter or cycle starts.
                    borneLigne += questionCourante;
                }


                #endregion

                builder.AppendLine(borneLigne);
                borneLigne = String.Empty;

                // The context is updated after the row is written, so a row shows its ancestors
                // and never itself.
                switch (branche.TypeBranche)
                {
                    case ProgTrvBrancheType.Cycle:
                        cycleCourant = branche.CaracteristiquesBranche.Code;
                        chapitreCourant = "";
                        questionCourante = "";
                        idFonctionnelPrecedentCourant = new Guid?(Guid.Empty);
                        break;
                    case ProgTrvBrancheType.ChapitreCompte:
                        chapitreCourant = branche.CaracteristiquesBranche.Code;
                        questionCourante = "";
                        idFonctionnelPrecedentCourant = new Guid?(branche.IdFonctionnel);
                        break;
                    case ProgTrvBrancheType.QuestionControle:
                        // Questions leave idFonctionnelPrecedentCourant unchanged, so worksheets
                        // under them do not match the chapter id.
                        questionCourante = branche.CaracteristiquesBranche.Code;
                        break;
                }
            }


            result.Value = builder.ToString();
            #endregion
            return result;
        }

        /// <summary>
        /// parentEstChapitre is only used for worksheets. An unknown type gives level "0".
        /// </summary>
        private static string DeterminerNiveauBranche(ProgTrvBrancheType typeBranche, bool parentEstChapitre)
        {
            switch (typeBranche)
            {
                case ProgTrvBrancheType.Cycle:
                    return "1";

                case ProgTrvBrancheType.ChapitreCompte:
                    return "2";

                case ProgTrvBrancheType.QuestionControle:
                    return "3";

                case ProgTrvBrancheType.FeuilleTravail:
                    if (parentEstChapitre)
                        return "3";
                    return "4";

                default:
                    return "0";
            }
        }

        #endregion
        #endregion
    }
}
