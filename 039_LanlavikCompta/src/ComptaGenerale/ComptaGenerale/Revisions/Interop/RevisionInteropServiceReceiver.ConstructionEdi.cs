/*
 * Builds the interop tree of a work-program EDI export: cycles, then chapters, then level-3 and
 * level-4 branches, each with its comments and attached documents. Every level walks a linked list
 * held in a shared ProgTrvEdiOptimisation: a root id, a map from id to node, and a "next" map from
 * id to the following sibling id. Each node that is built raises 0/1 indicator flags on itself,
 * its parent branch, its chapter and its cycle, so the flags work as an OR over everything
 * processed. The builders look up parameters in dicoParamProgTrvBranche, which
 * RenseignerParamProgTrvAImprimer fills, so that method must run first for those lookups to find
 * anything. Two more helpers fill in provider details, and ChargerProgTrvPerio loads the period's
 * work program through a streaming service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using System.IO;
using Lanlavik.ServiceModel;
using System.Runtime.Serialization;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
  /// <summary>
  /// Classe de réception du service d'interopérabilité de la révision
  /// </summary>
  public partial class RevisionInteropServiceReceiver : CONativeObjectBase, IFournisseurUtilisateur
  {
    #region Méthodes

    /// <summary>
    /// Construire les branches de niveau 4 du fichier EDI
    /// </summary>
    /// <param name="cycleEdiOptimisation">informations d'optimisations de la génération du fichier EDI</param>
    /// <param name="brancheQuestion">Model parent d'arbre</param>
    /// <param name="brancheNiveau3Edi">branche edi niveau 3</param>
    /// <param name="progTrvPerimetreId">Périmètre étude du PT</param>
    /// <param name="cycleParent">Indicateurs des commentaires du cycle parent</param>
    /// <param name="chapitreParent">Indicateurs des commentaires du chapitre parent</param>
    /// <returns>BusinessResult</returns>
    private BusinessResult ConstruireBranchesNiveau4Edi(ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvPerioBranche brancheQuestion, ProgTrvBrancheEdiInterop brancheNiveau3Edi, Guid progTrvPerimetreId, ProgTrvCycleDataEdiInterop cycleParent, ProgTrvChapitreEdiInterop chapitreParent)
    {
      // Guid.Empty means that no first child was found for this question, and in that case the
      // whole chain walk below is skipped.
      Guid progTrvPerioBrancheIdFonctionnelEnfant = Guid.Empty;
      var br = new BusinessResult();

      // Récupération des id fonctionnels des éléments du dictionnaire correspondant au premier enfant de l'élément courant
      foreach (Guid pptrpBrcIdFonctionnelRacineDico in cycleEdiOptimisation.dicoEnfantsQuestionIdFonctionnelRacine)
      {
        // dicoEnfantsQuestionIdFonctionnelRacine holds the first-child ids of every sibling chain.
        // The first one whose parent is brancheQuestion gives the head of this question's chain,
        // and the search stops there.
        if (cycleEdiOptimisation.dicoEnfantsQuestion.TryGetValue(pptrpBrcIdFonctionnelRacineDico, out var brancheEnfant3))
        {
          if (GuidHelper.IsEqual(brancheQuestion.IdFonctionnel, brancheEnfant3.IdFonctionnelParent.Value))
          {
            progTrvPerioBrancheIdFonctionnelEnfant = brancheEnfant3.IdFonctionnel;
            break;
          }
        }
      }

      // Récupération des brancheEnfant4 et de leurs enfants grâce à leurs Id fonctionnel associé au branchePerioId
      if (!GuidHelper.IsNullOrEmpty(progTrvPerioBrancheIdFonctionnelEnfant))
      {
        // This loop walks the sibling chain one id at a time. It ends when the id is missing from
        // dicoEnfantsQuestion or when dicoEnfantsQuestionIdFonctionnelSuivant has no next entry.
        // In that case TryGetValue also sets the id back to Guid.Empty.
        while (cycleEdiOptimisation.dicoEnfantsQuestion.TryGetValue(progTrvPerioBrancheIdFonctionnelEnfant, out var brancheEnfant4))
        {
          // A branch with no Reponse is always built, and one whose display condition is false is
          // skipped. In both cases the chain still moves on to the next sibling.
          if (brancheEnfant4.Reponse == null || brancheEnfant4.Reponse.ValeurConditionAffichage)
          {
            // If the branch has no parameter entry, branche stays null and is passed on to
            // CreerBrancheEdi as it is.
            cycleEdiOptimisation.dicoParamProgTrvBranche.TryGetValue(brancheEnfant4.IdFonctionnel, out var branche);
            var brStreamingBrancheEdiEnfant4 = this.CreerBrancheEdi(brancheEnfant4, chapitreParent, branche, cycleEdiOptimisation, progTrvPerimetreId, cycleParent, 4);
            br.Merge(brStreamingBrancheEdiEnfant4);

            // The first failure stops the level-4 walk. The remaining siblings are not built, and
            // the merged error result is returned to the caller.
            if (!br.IsSuccess)
            {
              break;
            }

            // A successful result with a null Value means CreerBrancheEdi produced no node, so
            // nothing is added or flagged.
            if (brStreamingBrancheEdiEnfant4.Value != null)
            {
              chapitreParent.Branches.Add(brStreamingBrancheEdiEnfant4.Value);

              if (brancheEnfant4.Reponse != null)
              {
                if (brancheEnfant4.Reponse.ListeCommentaire != null && brancheEnfant4.Reponse.ListeCommentaire.HasElement())
                {
                  // The comments must be attached before EvaluerInfoCommBranches runs, because
                  // that method reads them from brStreamingBrancheEdiEnfant4.Value.Commentaires.
                  ConstruireListeCommentairesEdi(brStreamingBrancheEdiEnfant4.Value, brancheEnfant4.Reponse.ListeCommentaire);
                  EvaluerInfoCommBranches(cycleParent, chapitreParent, brancheNiveau3Edi.Donnees, brStreamingBrancheEdiEnfant4.Value);
                }

                if (brancheEnfant4.Reponse.ListeDocuments != null && brancheEnfant4.Reponse.ListeDocuments.HasElement())
                {
                  // In the same way, the documents are attached before EvaluerInfoDocBranches,
                  // which checks the Documents list of the branch just built.
                  ConstruireDocumentsEdi(brStreamingBrancheEdiEnfant4.Value, brancheEnfant4.Reponse.ListeDocuments);
                  EvaluerInfoDocBranches(cycleParent, chapitreParent, brancheNiveau3Edi.Donnees, brStreamingBrancheEdiEnfant4.Value);
                }
              }
            }
          }

          // Récupération des prochains pptrpBrcIdFonctionnel
          if (!cycleEdiOptimisation.dicoEnfantsQuestionIdFonctionnelSuivant.TryGetValue(progTrvPerioBrancheIdFonctionnelEnfant, out progTrvPerioBrancheIdFonctionnelEnfant))
          {
            break;
          }
        }
      }

      return br;
    }

    /// <summary>
    /// Construire la liste des commentaires d'une brancheEdi
    /// </summary>
    /// <param name="brancheInterop">Branche Edi construite</param>
    /// <param name="listeCommentaires">Liste des commentaires associés à la branche métier</param>
    private static void ConstruireListeCommentairesEdi(ProgTrvBrancheEdiInterop brancheInterop, List<ProgTrvPerioBrancheCommentaire> listeCommentaires)
    {
      // A null or empty list leaves brancheInterop.Commentaires untouched. EvaluerInfoCommBranches
      // then sees no comments and raises no flags.
      if (listeCommentaires != null && listeCommentaires.HasElement())
      {
        brancheInterop.Commentaires = new List<CommentaireEdiInterop>();

        foreach (var commentaire in listeCommentaires)
        {
          brancheInterop.Commentaires.Add(CreerCommentaireEdi(commentaire));
        }
      }
    }

    /// <summary>
    /// Créer un commentaire edi
    /// </summary>
    /// <param name="commentaire">ProgTrvPerioBrancheCommentaire</param>
    /// <returns>CommentaireEdiInterop</returns>
    private static CommentaireEdiInterop CreerCommentaireEdi(ProgTrvPerioBrancheCommentaire commentaire)
    {
      // Each nullable boolean becomes 1 only when it is true, so null and false both give 0. A
      // null point type becomes Typps.Aucun with an empty label. The resolved and unresolved flags
      // are set only when a point type exists. For example, a type with EstResolu false gives
      // NonResolu=1 and Resolu=0. A null Montant gives EstNull=true and Valeur=0.
      var commentaireEdiInterop = new CommentaireEdiInterop()
      {
        CommentaireId = commentaire.Id,
        Donnees = new CommentaireDataEdiInterop()
        {
          NoOrdre = commentaire.NoOrdre,
          UtilisateurCreation = commentaire.UtilisateurCreationCommentaire,
          UtilisateurModification = commentaire.UtilisateurModifCommentaire,
          Commentaire = commentaire.Commentaire,
          EstCommentaireClient = commentaire.EstCommentaireClient == true ? 1 : 0,
          EstImportant = commentaire.EstImportant == true ? 1 : 0,
          EstNoteSynthese = commentaire.EstNoteSynthese == true ? 1 : 0,
          EstReportN1 = commentaire.EstReportN1 == true ? 1 : 0,
          EstExcluDA = commentaire.EstExcluEditionDossierAnnuel == true ? 1 : 0,
          TypePointSuspens = commentaire.TypePointEnSuspens == null ? (int)Lanlavik.Compta.Common.Interop.Enumerations.Typps.Aucun : ConvertirTypePointEnSuspendVersTypps(commentaire.TypePointEnSuspens.Value),
          LibTypePointSuspens = commentaire.TypePointEnSuspens == null ? string.Empty : EnumHelper.GetResourceString(commentaire.TypePointEnSuspens.Value),
          EstPointSuspensResolu = commentaire.TypePointEnSuspens != null && commentaire.EstResolu ? 1 : 0,
          EstPointSuspensNonResolu = commentaire.TypePointEnSuspens != null && !commentaire.EstResolu ? 1 : 0,
          Montant = new DecimalInteropNullable()
          {
            EstNull = !commentaire.Montant.HasValue,
            Valeur = commentaire.Montant.HasValue ? commentaire.Montant.Value : decimal.Zero
          },
          EstSupervision = commentaire.EstSupervision == true ? 1 : 0
        }
      };

      return commentaireEdiInterop;
    }

    /// <summary>
    /// Créer un commentaire edi
    /// </summary>
    /// <param name="commentairePeriode">CommentaireStreaming</param>
    /// <returns>CommentaireEdiInterop</returns>
    private static CommentaireEdiInterop CreerCommentaireEdi(CommentaireStreaming commentairePeriode)
    {
      // This overload maps a streamed period comment with the same rules as the branch-comment
      // overload. The comment text comes from Libelle.
      var commentaireEdiInterop = new CommentaireEdiInterop()
      {
        CommentaireId = commentairePeriode.Id,
        Donnees = new CommentaireDataEdiInterop()
        {
          EstCommentaireClient = commentairePeriode.EstCommentaireClient == true ? 1 : 0,
          EstExcluDA = commentairePeriode.EstExcluEditionDossierAnnuel == true ? 1 : 0,
          EstImportant = commentairePeriode.EstImportant == true ? 1 : 0,
          EstNoteSynthese = commentairePeriode.EstNoteSynthese == true ? 1 : 0,
          EstPointSuspensNonResolu = commentairePeriode.TypePointEnSuspens != null && !commentairePeriode.EstResolu ? 1 : 0,
          EstPointSuspensResolu = commentairePeriode.TypePointEnSuspens != null && commentairePeriode.EstResolu ? 1 : 0,
          EstReportN1 = commentairePeriode.EstReportN1 == true ? 1 : 0,
          Montant = new DecimalInteropNullable()
          {
            EstNull = !commentairePeriode.Montant.HasValue,
            Valeur = commentairePeriode.Montant.HasValue ? commentairePeriode.Montant.Value : decimal.Zero
          },
          NoOrdre = commentairePeriode.NoOrdre,
          TypePointSuspens = commentairePeriode.TypePointEnSuspens == null ? (int)Lanlavik.Compta.Common.Interop.Enumerations.Typps.Aucun : ConvertirTypePointEnSuspendVersTypps(commentairePeriode.TypePointEnSuspens.Value),
          LibTypePointSuspens = commentairePeriode.TypePointEnSuspens == null ? string.Empty : EnumHelper.GetResourceString(commentairePeriode.TypePointEnSuspens.Value),
          UtilisateurCreation = commentairePeriode.UtilisateurCreationCommentaire,
          UtilisateurModification = commentairePeriode.UtilisateurModifCommentaire,
          Commentaire = commentairePeriode.Libelle
        }
      };

      return commentaireEdiInterop;
    }

    /// <summary>
    /// Evaluer les infos commentaires pour la mise à jour des Ind comm pour les branches, chapitres et cycle
    /// </summary>
    /// <param name="cycleParent">Cycle parent edi</param>
    /// <param name="chapitreParent">Chapitre parent edi</param>
    /// <param name="brancheParente">Branche parente edi</param>
    /// <param name="brancheCourante">Branche courante edi</param>
    private static void EvaluerInfoCommBranches(ProgTrvCycleDataEdiInterop cycleParent, ProgTrvChapitreEdiInterop chapitreParent, ProgTrvBrancheDataEdiInterop brancheParente, ProgTrvBrancheEdiInterop brancheCourante)
    {
      // Despite its name, this variable is true when brancheParente exists. The parent's SsBranche
      // flags are set only in that case.
      bool BoolbrancheParenteNull = brancheParente != null;
      // Flags are only ever set to 1 and never reset. Calling this for several branches of the
      // same chapter and cycle therefore accumulates an OR of every comment kind seen.
      if (brancheCourante.Donnees != null && brancheCourante.Commentaires != null && brancheCourante.Commentaires.HasElement())
      {
        brancheCourante.Donnees.IndComm = 1;
        if (BoolbrancheParenteNull)
        {
          brancheParente.IndCommSsBranche = 1;
        }

        chapitreParent.Donnees.IndComm = 1;
        cycleParent.IndComm = 1;

        foreach (var commentaire in brancheCourante.Commentaires)
        {
          // A comment with no special marker counts as simple. EstSupervision is not part of that
          // test, so a supervision-only comment sets both IndCommSimple and IndCommSupervision.
          if (EstCommentaireSimple(commentaire.Donnees))
          {
            brancheCourante.Donnees.IndCommSimple = 1;
            if (BoolbrancheParenteNull)
            {
              brancheParente.IndCommSimpleSsBranche = 1;
            }

            chapitreParent.Donnees.IndCommSimple = 1;
            cycleParent.IndCommSimple = 1;
          }

          if (commentaire.Donnees.EstImportant == 1)
          {
            brancheCourante.Donnees.IndCommImportant = 1;
            if (BoolbrancheParenteNull)
            {
              brancheParente.IndCommImportantSsBranche = 1;
            }

            chapitreParent.Donnees.IndCommImportant = 1;
            cycleParent.IndCommImportant = 1;
          }

          if (commentaire.Donnees.EstNoteSynthese == 1)
          {
            brancheCourante.Donnees.IndCommNoteSynthese = 1;
            if (BoolbrancheParenteNull)
            {
              brancheParente.IndCommNoteSyntheseSsBranche = 1;
            }

            chapitreParent.Donnees.IndCommNoteSynthese = 1;
            cycleParent.IndCommNoteSynthese = 1;
          }

          if (commentaire.Donnees.EstReportN1 == 1)
          {
            brancheCourante.Donnees.IndCommReportN1 = 1;
            if (BoolbrancheParenteNull)
            {
              brancheParente.IndCommReportN1SsBranche = 1;
            }

            chapitreParent.Donnees.IndCommReportN1 = 1;
            cycleParent.IndCommReportN1 = 1;
          }

          // IndCommSuspens is raised on the chapter only. There is no branch, parent or cycle
          // counterpart in this method.
          if (commentaire.Donnees.TypePointSuspens != -1)
          {
            chapitreParent.Donnees.IndCommSuspens = 1;
          }

          if (commentaire.Donnees.EstPointSuspensResolu == 1)
          {
            brancheCourante.Donnees.IndCommSuspensResolu = 1;
            if (BoolbrancheParenteNull)
            {
              brancheParente.IndCommSuspensResoluSsBranche = 1;
            }

            chapitreParent.Donnees.IndCommSuspensResolu = 1;
            cycleParent.IndCommSuspensResolu = 1;
          }

          if (commentaire.Donnees.EstPointSuspensNonResolu == 1)
          {
            brancheCourante.Donnees.IndCommSuspensNonResolu = 1;
            if (BoolbrancheParenteNull)
            {
              brancheParente.IndCommSuspensNonResoluSsBranche = 1;
            }

            chapitreParent.Donnees.IndCommSuspensNonResolu = 1;
            cycleParent.IndCommSuspensNonResolu = 1;
          }

          if (commentaire.Donnees.EstExcluDA == 1)
          {
            brancheCourante.Donnees.IndCommExcluDA = 1;
            if (BoolbrancheParenteNull)
            {
              brancheParente.IndCommExcluDASsBranche = 1;
            }

            chapitreParent.Donnees.IndCommExcluDA = 1;
            cycleParent.IndCommExcluDA = 1;
          }

          if (commentaire.Donnees.EstSupervision == 1)
          {
            brancheCourante.Donnees.IndCommSupervision = 1;
            if (BoolbrancheParenteNull)
            {
              brancheParente.IndCommSupervisionSsBranche = 1;
            }

            chapitreParent.Donnees.IndCommSupervision = 1;
            cycleParent.IndCommSupervision = 1;
          }
        }
      }
    }

    /// <summary>
    /// Evaluer si un commentaire est simple
    /// </summary>
    /// <param name="commentaire">Commentaire donnees interop</param>
    /// <returns>Booleéen</returns>
    private static bool EstCommentaireSimple(CommentaireDataEdiInterop commentaire)
    {
      // This returns true only when all five markers are at their neutral values. For example, a
      // comment with EstImportant=1 returns false, and one with every flag 0 and
      // TypePointSuspens=Aucun returns true.
      return commentaire.EstExcluDA == 0 && commentaire.EstImportant == 0 && commentaire.EstNoteSynthese == 0 && commentaire.TypePointSuspens == (int)Lanlavik.Compta.Common.Interop.Enumerations.Typps.Aucun && commentaire.EstReportN1 == 0;
    }

    /// <summary>
    /// Construire la liste des Documents d'une brancheEdi
    /// </summary>
    /// <param name="brancheInterop">Branche Edi construite</param>
    /// <param name="listeDocuments">Liste des documents associés à la branche métier</param>
    private static void ConstruireDocumentsEdi(ProgTrvBrancheEdiInterop brancheInterop, List<string> listeDocuments)
    {
      // A null or empty list leaves brancheInterop.Documents untouched, so EvaluerInfoDocBranches
      // sets no IndDocAttache flag.
      if (listeDocuments != null && listeDocuments.HasElement())
      {
        brancheInterop.Documents = new List<StringInterop>();
        foreach (var document in listeDocuments)
        {
          brancheInterop.Documents.Add(new StringInterop() { Valeur = document });
        }
      }
    }

    /// <summary>
    /// Evaluer les infos documents pour la mise à jour des Ind pour les branches, chapitres et cycle
    /// </summary>
    /// <param name="cycleParent">Cycle parent edi</param>
    /// <param name="chapitreEdi">Chapitre parent edi</param>
    /// <param name="brancheParente">Branche parente edi</param>
    /// <param name="brancheCourante">Branche courante edi</param>
    private static void EvaluerInfoDocBranches(ProgTrvCycleDataEdiInterop cycleParent, ProgTrvChapitreEdiInterop chapitreEdi, ProgTrvBrancheDataEdiInterop brancheParente, ProgTrvBrancheEdiInterop brancheCourante)
    {
      if (brancheCourante.Documents != null && brancheCourante.Documents.HasElement())
      {
        bool BoolbrancheParenteNull = brancheParente != null;

        // The document flag goes on the branch, on its parent branch when one exists, on the
        // chapter and on the cycle, with the same OR-only behaviour as the comment flags.
        brancheCourante.Donnees.IndDocAttache = 1;
        if (BoolbrancheParenteNull)
        {
          brancheParente.IndDocAttacheSsBranche = 1;
        }

        chapitreEdi.Donnees.IndDocAttache = 1;
        cycleParent.IndDocAttache = 1;
      }
    }

    /// <summary>
    /// Construire les chapitres Edi
    /// </summary>
    /// <param name="cycleEdiOptimisation">informations d'optimisations de la génération du fichier EDI</param>
    /// <param name="brancheCycle">Branche Cycle</param>
    /// <param name="cycleEdi">Cycle edi</param>
    /// <param name="progTrvPerimetreId">Périmètre étude du PT</param>
    /// <param name="cycleParent">parent edi</param>
    /// <returns>Résultats</returns>
    private BusinessResult ConstruireChapitresEdi(ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvPerioBranche brancheCycle, ProgTrvCycleEdiInterop cycleEdi, Guid progTrvPerimetreId, ProgTrvCycleDataEdiInterop cycleParent)
    {
      Guid progTrvPerioBrancheIdFonctionnelEnfant = Guid.Empty;
      var br = new BusinessResult();

      // Récupération des id fonctionnels des éléments du dictionnaire correspondant au premier enfant de l'élément courant
      foreach (Guid pptrpBrcIdFonctionnelRacineDico in cycleEdiOptimisation.dicoChapitreIdFonctionnelRacine)
      {
        // The head of the chapter chain is the first root chapter whose IdFonctionnelCycle matches
        // the cycle branch.
        if (cycleEdiOptimisation.dicoChapitres.TryGetValue(pptrpBrcIdFonctionnelRacineDico, out var brancheEnfant) && GuidHelper.IsEqual(brancheCycle.IdFonctionnel, brancheEnfant.IdFonctionnelCycle))
        {
          {
            progTrvPerioBrancheIdFonctionnelEnfant = brancheEnfant.IdFonctionnel;
            break;
          }
        }
      }

      // Récupération des brancheEnfant et de leurs enfants grâce à leurs Id fonctionnel associés au branchePerioId
      if (!GuidHelper.IsNullOrEmpty(progTrvPerioBrancheIdFonctionnelEnfant))
      {
        // The Chapitres list is created only when a first chapter exists. Without one,
        // cycleEdi.Chapitres keeps whatever value it already had.
        cycleEdi.Chapitres = new List<ProgTrvChapitreEdiInterop>();
        while (cycleEdiOptimisation.dicoChapitres.TryGetValue(progTrvPerioBrancheIdFonctionnelEnfant, out var brancheEnfant2))
        {
          if (brancheEnfant2.Reponse == null || brancheEnfant2.Reponse.ValeurConditionAffichage)
          {
            cycleEdiOptimisation.dicoParamProgTrvBranche.TryGetValue(progTrvPerioBrancheIdFonctionnelEnfant, out var branchechap);
            // Count + 1 numbers the visible chapters from 1, and hidden chapters use no number.
            // For example, with A visible, B hidden and C visible, A gets 1 and C gets 2.
            cycleEdi.Chapitres.Add(CreerChapitreEdi(brancheEnfant2, cycleEdi.Chapitres.Count + 1, branchechap));
            // Count - 1 refers to the chapter just added. For it, the level-3 branches are built
            // first, then the questions, then the sheets. Errors are merged, but the loop keeps
            // going through the following chapters.
            br.Merge(ConstruireBranchesNiveau3Edi(cycleEdiOptimisation, brancheEnfant2, cycleEdi.Chapitres[cycleEdi.Chapitres.Count - 1], progTrvPerimetreId, cycleParent));
            br.Merge(ConstruireQuestionEdi(cycleEdiOptimisation, brancheEnfant2, cycleEdi.Chapitres[cycleEdi.Chapitres.Count - 1], progTrvPerimetreId, cycleParent));
            br.Merge(ConstruireFeuilleChapitreEdi(cycleEdiOptimisation, brancheEnfant2, cycleEdi.Chapitres[cycleEdi.Chapitres.Count - 1], progTrvPerimetreId, cycleParent));
          }

          // Récupération des prochains pptrpBrcIdFonctionnel
          if (!cycleEdiOptimisation.dicoChapitreIdFonctionnelSuivant.TryGetValue(progTrvPerioBrancheIdFonctionnelEnfant, out progTrvPerioBrancheIdFonctionnelEnfant))
          {
            break;
          }
        }
      }

      return br;
    }

    /// <summary>
    /// Construire les cycles Edi
    /// </summary>
    /// <param name="cycleEdiOptimisation"> informations d'optimisations de la génération du fichier EDI</param>
    /// <param name="progTrvEdi">progTrvEdi</param>
    /// <param name="param">paramètres edi</param>
    /// <param name="progTrvPerimetreId">Périmètre étude du PT</param>
    /// <returns>Résultats</returns>
    private BusinessResult ConstruireCyclesEdi(ProgTrvEdiOptimisation cycleEdiOptimisation, ProgTrvEdiInterop progTrvEdi, ProgTrvEdiFiltre param, Guid progTrvPerimetreId)
    {
      // Despite its name, br is not a result. It holds the id of the first cycle in the chain and
      // then moves to each next cycle id.
      Guid br = cycleEdiOptimisation.dicoCycleIdFonctionnelRacine;
      var bResult = new BusinessResult();
      List<string> codeCycle;
      // SelectionCycle is a semicolon-separated list of display codes. When it is given, it takes
      // the place of the CycleDebut/CycleFin range.
      if (!string.IsNullOrEmpty(param.SelectionCycle))
      {
        codeCycle = param.SelectionCycle.Split(';').ToList();
      }
      else
      {
        codeCycle = new List<string>();
      }

      while (cycleEdiOptimisation.dicoCycles.TryGetValue(br, out var brancheRacine))
      {
        if (brancheRacine.Reponse == null || brancheRacine.Reponse.ValeurConditionAffichage)
        {
          bool bReponse;
          if (codeCycle.HasElement())
          {
            // The list needs an exact match. For example, with "A;C", cycle "C" is exported and
            // "B" is not.
            bReponse = codeCycle.IndexOf(brancheRacine.CodeAffichage) != -1;
          }
          else
          {
            bReponse = false;
            // The range is inclusive, uses current-culture comparison, and an empty bound leaves
            // that side open. For example, with Debut "B" and Fin "D", "C" is kept, while "A" and
            // "E" are dropped.
            if (string.IsNullOrEmpty(param.CycleDebut) || string.Compare(param.CycleDebut, brancheRacine.CodeAffichage, StringComparison.CurrentCulture) <= 0)
            {
              if (string.IsNullOrEmpty(param.CycleFin) || string.Compare(param.CycleFin, brancheRacine.CodeAffichage, StringComparison.CurrentCulture) >= 0)
              {
                bReponse = true;
              }
            }
          }

          if (bReponse)
          {
            cycleEdiOptimisation.dicoParamProgTrvBranche.TryGetValue(brancheRacine.IdFonctionnel, out var brancheCycle);
            progTrvEdi.Cycles.Add(this.CreerCycleEdi(brancheRacine, brancheCycle));
            // The cycle just added serves both as the place where chapters are attached and,
            // through its Donnees, as the cycle whose indicator flags the chapters and branches
            // raise.
            bResult.Merge(this.ConstruireChapitresEdi(cycleEdiOptimisation, brancheRacine, progTrvEdi.Cycles[progTrvEdi.Cycles.Count - 1], progTrvPerimetreId, progTrvEdi.Cycles[progTrvEdi.Cycles.Count - 1].Donnees));
          }
        }

        // When no next cycle id exists, the walk ends after the current cycle.
        if (!cycleEdiOptimisation.dicoCycleIdFonctionnelSuivant.TryGetValue(br, out br))
        {
          break;
        }
      }

      return bResult;
    }

    /// <summary>
    /// Renseigner information prestataire programme de travail
    /// </summary>
    /// <param name="progTrvEdi">progTrvEdi</param>
    /// <param name="cycleEdiOptimisation">informations d'optimisations de la génération du fichier EDI</param>
    /// <returns>Résultats</returns>
    private BusinessResult RenseignerProgTrvInfoPrestataire(ProgTrvEdiInterop progTrvEdi, ProgTrvEdiOptimisation cycleEdiOptimisation)
    {
      // Outside Prestataire mode, nothing is loaded and an empty result is returned.
      var bResult = new BusinessResult();

      // Charger le niveau accés de l'utilisateur
      if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
      {
        // A missing collaborator id is passed as Guid.Empty through GetValueOrDefault.
        var borNiveauAccesUtilisateur = ServiceProviderHelper<IRevisionService>.Instance.ChargerNiveauAccesRevisionUtilisateur(EntreeComptaUIContext.DefaultContext.IdCollaborateur.GetValueOrDefault());
        bResult.Merge(borNiveauAccesUtilisateur);
        if (bResult.IsSuccess)
        {
          if (borNiveauAccesUtilisateur.Value.HasValue)
          {
            if (borNiveauAccesUtilisateur.Value.HasValue)
            {
              // The access level is written as a culture-invariant number string.
              progTrvEdi.NiveauAccesUtilisateur = borNiveauAccesUtilisateur.Value.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
          }
        }

        // Indiquer si dossier de test
        var bResDossier = this.ContexteInstance.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(EntreeComptaUIContext.DefaultContext.DossierId);
        bResult.Merge(bResDossier);
        // The test-dossier flag is set only for an enterprise dossier. A null EstDossierDeTest
        // counts as false.
        if (bResult.IsSuccess && bResDossier.Value != null)
        {
          if (bResDossier.Value.EstEntreprise)
          {
            cycleEdiOptimisation.EstDossierDeTest = bResDossier.Value.DossierEntreprise.EstDossierDeTest.GetValueOrDefault();
          }
        }
      }

      return bResult;
    }

    /// <summary>
    /// Renseigner le paramProgTravail à imprimer
    /// </summary>
    /// <param name="progTrvPerimetreId">Id du périmètre</param>
    /// <param name="progTrvCode">Code du PT</param>
    /// <param name="progTrvVersionNo">Version du PT</param>
    /// <param name="cycleEdiOptimisation">informations d'optimisations de la génération du fichier EDI</param>
    /// <returns>trouvé ou non</returns>
    private BusinessResult<bool> RenseignerParamProgTrvAImprimer(Guid progTrvPerimetreId, string progTrvCode, string progTrvVersionNo, ProgTrvEdiOptimisation cycleEdiOptimisation)
    {
      // Value stays at its default false unless the branch tree of the matching version is
      // actually loaded. Callers use it to tell whether the work program was found.
      var brParamProgTrv = new BusinessResult<bool>();
      var lstPerimetreId = new List<Guid> { progTrvPerimetreId };
      var brParamProgTravail = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeProgTravail(lstPerimetreId, progTrvPerimetreId, NiveauContenuProgTravail.Domaine);
      brParamProgTrv.Merge(brParamProgTravail);
      if (brParamProgTrv.IsSuccess && brParamProgTravail.Value != null)
      {
        // The program is chosen by perimeter and by an ordinal match on its code. Its version is
        // then found by a current-culture comparison of the number.
        var progTravailDomaine = brParamProgTravail.Value.Find(x => GuidHelper.IsEqual(x.Infos.PerimetreId, progTrvPerimetreId) && string.Equals(x.Infos.Code, progTrvCode));
        if (progTravailDomaine != null)
        {
          var versionProgTravail = progTravailDomaine.ListeVersion.Find(v => string.Compare(v.Numero, progTrvVersionNo, StringComparison.CurrentCulture) == 0);
          if (versionProgTravail != null)
          {
            var brArbreProgTrv = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeProgTrvBranche(versionProgTravail.Id, EntreeComptaUIContext.GetContext(this.ContexteInstance).IdDomaine);
            brParamProgTrv.Merge(brArbreProgTrv);
            if (brParamProgTrv.IsSuccess && brArbreProgTrv.Value != null)
            {
              brParamProgTrv.Value = true;

              foreach (var parProgTrv in brArbreProgTrv.Value)
              {
                // Dictionary.Add throws if an IdFonctionnel is already a key. The loaded branches
                // therefore need unique ids, and the dictionary must not already hold them.
                cycleEdiOptimisation.dicoParamProgTrvBranche.Add(parProgTrv.IdFonctionnel, parProgTrv);
              }

              if (versionProgTravail.Caracteristiques != null && versionProgTravail.Caracteristiques.DictionnairesACalculer != null && versionProgTravail.Caracteristiques.DictionnairesACalculer.HasElement())
              {
                // Any earlier ListeDicoProgTrv is replaced by a new list with the version's
                // dictionaries to compute. When the version has none, the earlier value is kept.
                cycleEdiOptimisation.ListeDicoProgTrv = new List<string>();
                cycleEdiOptimisation.ListeDicoProgTrv.AddRange(versionProgTravail.Caracteristiques.DictionnairesACalculer);
              }
            }
          }
        }
      }

      return brParamProgTrv;
    }

    /// <summary>
    /// Charger le programme de travail de la période d'un dossier
    /// </summary>
    /// <param name="dossierId">Dossier id</param>
    /// <param name="periodeId">Période ID</param>
    /// <param name="niveauContenu">niveauContenu</param>
    /// <returns>ProgTrvPerio</returns>
    private static BusinessResult<ProgTrvPerio> ChargerProgTrvPerio(Guid dossierId, Guid periodeId, NiveauContenuFeuilTrvDossier niveauContenu)
    {
      var bResult = new BusinessResult<ProgTrvPerio>();
      var criteres = new ProgTrvPerioStreamParameters()
      {
        DossierId = dossierId,
        PeriodeId = periodeId,
        NiveauContenu = niveauContenu
      };

      var service = ServiceProviderHelper<IRevisionStreamingService>.Instance;

      try
      {
        // The using block disposes the streamed response whether or not reading succeeds.
        using (var response = service.ChargerProgTrvPerio(criteres))
        {
          bResult.Merge(response.Br);

          if (bResult.IsSuccess)
          {
            // The stream is deserialized only when the service result succeeded. On failure, Value
            // stays unset and the merged error is returned.
            var dataContractReader = new DataContractSerializer(typeof(ProgTrvPerioStreamReponse));
            var result = (ProgTrvPerioStreamReponse)dataContractReader.ReadObject(response.Stream);
            bResult.Value = result.ProgTrvPerio;
          }
        }

        return bResult;
      }
      finally
      {
        // The streaming service is released in finally, so it runs after the return and also when
        // the call or the deserialization throws.
        ServiceStreamingHelper.LibererServiceStreaming(service);
      }
    }

    #endregion
  }
}
