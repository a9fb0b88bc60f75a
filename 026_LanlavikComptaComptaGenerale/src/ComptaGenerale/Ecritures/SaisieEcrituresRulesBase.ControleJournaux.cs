namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Lanlavik.Compta.Common;
  using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
  using Lanlavik.Compta.ComptaGenerale.Periodes;
  using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
  using Lanlavik.Data;

  /// <summary>
  /// Objet métier base Saisie Ecriture
  /// </summary>
  public partial class SaisieEcrituresRulesBase : EcritureRules
  {
    #region Public methods

    #region Controle Journaux

    /// <summary>
    /// Controle les journaux modifiables avec mode avancé 
    /// </summary>
    /// <param name="representationEcritureUI">Représentation écriture</param>    
    /// <param name="contexte">Contexte du contrôle (Modif ou suppression)</param>
    /// <param name="appelant">appelant</param>
    /// <returns>Erreur si l'écriture n'est pas modifiable</returns>
    private static BusinessResult ControlerModifEcriAvanceJnlAN(IRepresentationEcriture representationEcritureUI, ContexteControle contexte = ContexteControle.Modification, ModuleAppelant appelant = ModuleAppelant.ParamSaisieNormale)
    {
      // Thin wrapper that only puts the parameters in the order the shared routine expects.
      return ControlerModificationSuppressionEcriAvanceJnlAN(representationEcritureUI, contexte, appelant);
    }

    /// <summary>
    /// Controle les journaux modifiables avec mode avancé 
    /// </summary>
    /// <param name="representationEcritureUI">Représentation écriture</param>    
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="contexte">Contexte du contrôle (Modif ou suppression)</param>
    /// <returns>Erreur si l'écriture n'est pas modifiable</returns>
    private static BusinessResult ControlerModifEcriAvanceVisa(
                IRepresentationEcriture representationEcritureUI,
                IFournisseurDonneesSaisieEcriture fournisseur,
                ContexteControle contexte = ContexteControle.Modification)
    {
      // Thin wrapper that passes the provider last, as the shared routine expects.
      return ControlerModificationSuppressionEcriAvanceVisa(representationEcritureUI, contexte, fournisseur);
    }

    #endregion

    #region ControlerModifEcriMvtVerrou

    /// <summary>
    /// Contrôles sur les mouvements avant en modification.
    /// </summary>
    /// <param name="representationEcriture">Représentation écriture</param>
    /// <returns>Les messages d'erreur/avertissements sur les mouvements avant en modification</returns>
    private static BusinessResult ControlerModifEcriMvtVerrou(IRepresentationEcriture representationEcriture)
    {
      var businessResult = new BusinessResult();
      // A null entry or an empty movement list gives an empty result.
      if (representationEcriture != null && !representationEcriture.DonnerListeMouvement().IsNullOrEmpty())
      {
        // A single locked movement is enough to forbid modifying the entry; movements without
        // complementary information count as unlocked.
        if (representationEcriture.DonnerListeMouvement().Any(rmvt => rmvt.DonnerMvtInfosComplementaire() != null && rmvt.DonnerMvtInfosComplementaire().EstVerrouille))
        {
          businessResult.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.ModifInterdMvtVerrouille");
        }
      }

      return businessResult;
    }
    #endregion

    #region ControlerModifEcriMvtVerrou

    /// <summary>
    /// Controle en modification ou suppression avancée  sur les mouvements avant en modification.
    /// </summary>
    /// <param name="representationmouvement">Representation du mouvement</param>    
    /// <param name="representationEcritureUI">Représentation écriture</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="appelant">appelant</param>
    /// <param name="contexte">Contexte du contrôle (Modif ou suppression)</param>
    /// <returns>BusinessResult</returns>
    private static BusinessResult ControlerModificationMvt(
      IRepresentationMouvement representationmouvement,
      IRepresentationEcriture representationEcritureUI,
      IFournisseurDonneesSaisieEcriture fournisseur,
      ModuleAppelant appelant = ModuleAppelant.ParamSaisieNormale,
      ContexteControle contexte = ContexteControle.Modification)
    {
      // Both the lock check and the visa check always run and their messages are merged, so the
      // caller sees every reason at once.
      var businessResult = new BusinessResult();

      var businessResult1 = ControlerModificationMvtVerrou(representationmouvement, contexte);
      businessResult.Merge(businessResult1);

      var businessResult2 = ControlerModificationMvtSuperVisa(representationmouvement, representationEcritureUI, fournisseur, contexte);
      businessResult.Merge(businessResult2);

      return businessResult;
    }

    /// <summary>
    /// Controle en modification ou suppression avancée  sur les mouvements avant en modification.
    /// </summary>
    /// <param name="representationmouvement">Representation du mouvement</param>    
    /// <param name="contexte">Contexte du contrôle (Modif ou suppression)</param>
    /// <returns>BusinessResult</returns>    
    private static BusinessResult ControlerModificationMvtVerrou(
      IRepresentationMouvement representationmouvement,
      ContexteControle contexte = ContexteControle.Modification)
    {
      // Delegates to the shared lock check for both modification and deletion.
      return ControlerModificationSuppressionMvtVerrou(representationmouvement, contexte);
    }

    /// <summary>
    /// Controle en modification ou suppression avancée  sur les mouvements avant en modification.
    /// </summary>
    /// <param name="representationmouvement">Representation du mouvement</param>    
    /// <param name="representationEcritureUI">Représentation écriture</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="contexte">Contexte du contrôle (Modif ou suppression)</param>
    /// <returns>BusinessResult</returns>
    private static BusinessResult ControlerModificationMvtSuperVisa(
      IRepresentationMouvement representationmouvement,
      IRepresentationEcriture representationEcritureUI,
      IFournisseurDonneesSaisieEcriture fournisseur,
      ContexteControle contexte = ContexteControle.Modification)
    {
      // Passes the context before the provider, the order the shared visa check takes.
      return ControlerModificationSuppressionMvtSuperVisa(representationmouvement, representationEcritureUI, contexte, fournisseur);
    }


    #endregion

    #region Contrôle Journaux ECC

    /// <summary>
    /// Contrôler seulement les journaux qui n'ont pas des écritures normales.
    /// </summary>
    /// <param name="representationEcriture">écriture à contrôler</param>
    /// <param name="dossierId">Dossier</param>
    /// <param name="exerciceId">Exercice</param>
    /// <param name="journalId">Journal</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <returns>l'erreur pour les mauvais journaux.</returns>
    public BusinessResult ControlerClasseJournal(IRepresentationEcriture representationEcriture, Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
    {
      var businessResult = new BusinessResult();

      if (representationEcriture == null)
      {
        return businessResult;
      }

      var journal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
      businessResult.Merge(journal);

      // A failed lookup or unknown journal ends the check with only the provider's messages.
      if (!journal.IsSuccess || journal.Value == null)
      {
        return businessResult;
      }

      // Only journals of a class other than Normale produce a warning; a Normale journal returns
      // an empty result.
      if (journal.Value.ClasseEcriture != ClasseEcriture.Normale)
      {
        switch (journal.Value.ClasseEcriture)
        {
          case ClasseEcriture.Extracomptable:
            representationEcriture.AjouterErreurSurJournal(
                    businessResult,
                    BusinessErrorKindsCompta.Journaux.ErreurClasseJournalIncorrecte,
                    BusinessViolationLevel.Warning,
                    "ComptaGenerale.Ecritures.EcrituresErrors.AttentionJournalClasseExtraComptable");
            break;

          case ClasseEcriture.Fiscale:
            representationEcriture.AjouterErreurSurJournal(
                    businessResult,
                    BusinessErrorKindsCompta.Journaux.ErreurClasseJournalIncorrecte,
                    BusinessViolationLevel.Warning,
                    "ComptaGenerale.Ecritures.EcrituresErrors.AttentionJournalClasseFiscale");
            break;

          case ClasseEcriture.Gestion:
            representationEcriture.AjouterErreurSurJournal(
                    businessResult,
                    BusinessErrorKindsCompta.Journaux.ErreurClasseJournalIncorrecte,
                    BusinessViolationLevel.Warning,
                    "ComptaGenerale.Ecritures.EcrituresErrors.AttentionJournalClasseGestion");
            break;

          // Any other class falls back to a generic message carrying the class's resource text.
          default:
            representationEcriture.AjouterErreurSurJournal(
                    businessResult,
                    BusinessErrorKindsCompta.Journaux.ErreurClasseJournalIncorrecte,
                    BusinessViolationLevel.Warning,
                    "ComptaGenerale.Ecritures.EcrituresErrors.AttentionJournalClasse",
                    journal.Value.ClasseEcriture.GetResourceString());
            break;
        }

        // The beep fires once for any non-Normale class, after the warning has been added.
        this.BeepEvent?.Invoke(this, new EventArgs());

        // VAT codes are then checked against the class; only a Fiscale journal may carry them.
        businessResult.Merge(ControlerPresenceCodesTVA(representationEcriture.DonnerListeMouvement(), journal.Value.ClasseEcriture));
      }

      return businessResult;
    }

    private static BusinessResult ControlerPresenceCodesTVA(IEnumerable<IRepresentationMouvement> listeMouvement, ClasseEcriture classeEcriture)
    {
      var businessResult = new BusinessResult();
      // An error is raised as soon as one movement has a non-empty VAT identifier while the class
      // is not Fiscale; a null or empty movement list passes.
      if (classeEcriture != ClasseEcriture.Fiscale && listeMouvement.IsNotNullOrEmpty() &&
          listeMouvement.Any(mvt => !mvt.DonnerMvtInfosTVA().TVAId.IsNullOrEmpty()))
      {
        businessResult.AddError(BusinessErrorKindsCompta.Ecriture.ErreurTVA, "ComptaGenerale.Ecritures.EcrituresErrors.JnlGestionECCodeTVA");
      }
      return businessResult;
    }

    #endregion

    #region Journal-mensuel

    /// <summary>
    /// Controle qu'un journal est mensuel et le mode de saisie n'est pas pour mettre a jour l'année.
    /// </summary>
    /// <param name="dossierId">Référence du dossier</param>
    /// <param name="exerciceId">Référence de l'exercice</param>
    /// <param name="journalId">Référence du journal</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <returns>BusinessResult</returns>
    public virtual BusinessResult ControlerJournalMensuel(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
    {
      // Résultat retourné
      var businessResult = new BusinessResult();

      // Récupération du paramétrage de saisie des écritures
      var paramEcriture = fournisseur.DonnerParamEcriture();
      businessResult.Merge(paramEcriture);

      // Recupérer le journal de l'écriture.
      var journal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
      businessResult.Merge(journal);
      // The check applies only when both the settings and the journal were read and the display
      // mode is not annual; in annual mode a monthly journal is accepted.
      if (paramEcriture.IsSuccess && paramEcriture.Value != null && journal.IsSuccess && journal.Value != null
        && paramEcriture.Value.ModeAffichageJournal != ModeAffichageJournal.Annuel)
      {
        // The comparison with true treats a null value as not monthly.
        if (journal.Value.EstMensuel == true)
        {
          businessResult.AddError(() => journalId
                    , BusinessErrorKindsCompta.Journaux.JournalUtiliseDansPreferences
                    , "ComptaGenerale.Ecritures.EcrituresErrors.JnlMensUtilModeAffichMaitre");
        }
      }

      return businessResult;
    }

    #endregion

    #region Journaux autorisés

    /// <summary>
    /// Controle qu'on peut utiliser le journal de l'écrtiture courante
    /// </summary>
    /// <param name="provenance">Type de provenance d'écriture</param>
    /// <returns>Erreur si l'écriture est typée GC</returns>
    public BusinessResult ControlerJournalProvenanceEcri(ProvenanceEcriture provenance)
    {
      var businessResult = new BusinessResult();

      // Entries typed GC cannot have their journal changed, whatever the journal.
      if (EstEcritureTypeeGC(provenance))
      {
        businessResult.AddError(BusinessErrorKindsCompta.Ecriture.CptGCModificationImpossible, "ComptaGenerale.Ecritures.EcrituresErrors.EcriGCModificationJournalImpossible");
      }

      return businessResult;
    }

    #endregion

    /// <summary>
    /// Mettre à jour la période et le libellé pièce suite à changement de journal en création 
    /// </summary>
    /// <param name="representationEcriture">la représentation de l'écriture</param>
    /// <param name="representationEcriturePrecedente">représentation de l'écriture précédente</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="sessionIdentique">Est ce que c'est la session précédente</param>
    /// <param name="dtPieceDejaInitialisee">Indique si la date de pièce a déjà été initialisée pour l'écriture</param>
    /// <param name="contexteLibelleAuto">Contexte de la saisie des libellés automatiques</param>
    /// <returns>BusinessResult</returns>
    public virtual BusinessResult MajChangementJournalIdCreation(
      IRepresentationEcriture representationEcriture,
      IRepresentationEcriture representationEcriturePrecedente,
      IFournisseurDonneesSaisieEcriture fournisseur,
      bool sessionIdentique,
      bool dtPieceDejaInitialisee,
      ContexteLibelleAuto contexteLibelleAuto)
    {
      var businessResult = new BusinessResult();
      BusinessResult businessResult2 = this.InitialiserCptContrepartieCreation(
        representationEcriture, representationEcriturePrecedente, sessionIdentique, fournisseur);

      businessResult.Merge(businessResult2);

      // The journal-dependent fields are only refreshed once the counterpart account has been set
      // without error.
      if (businessResult.IsSuccess)
      {
        // False marks creation mode: the piece number, date and label are reinitialised.
        var businessResult1 = this.MajChangementJnlId(representationEcriture, representationEcriturePrecedente, fournisseur, sessionIdentique, false, dtPieceDejaInitialisee, contexteLibelleAuto);
        businessResult.Merge(businessResult1);
      }

      return businessResult;
    }

    /// <summary>
    /// Mettre à jour la période et le libellé pièce suite à changement de journal en création 
    /// </summary>
    /// <param name="representationEcriture">la représentation de l'écriture</param>
    /// <param name="representationEcriturePrecedente">représentation de l'écriture précédente</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="sessionIdentique">Est ce que c'est la session précédente</param>
    /// <param name="dtPieceDejaInitialisee">Indique si la date de pièce a déjà été initialisée pour l'écriture</param>
    /// <param name="classeJnlCourant">la classe du journal courant</param>
    /// <param name="classeJnlAncien">la classe du journal de l'écriture précédente</param>
    /// <param name="contexteLibelleAuto">Contexte de la saisie des libellés automatiques</param>
    /// <returns>BusinessResult</returns>
    public virtual BusinessResult MajChangementJournalIdCreation(
      IRepresentationEcriture representationEcriture,
      IRepresentationEcriture representationEcriturePrecedente,
      IFournisseurDonneesSaisieEcriture fournisseur,
      bool sessionIdentique,
      bool dtPieceDejaInitialisee,
      ClasseEcriture classeJnlCourant,
      ClasseEcriture? classeJnlAncien,
      ContexteLibelleAuto contexteLibelleAuto)
    {
      var businessResult = new BusinessResult();
      BusinessResult businessResult2 = this.InitialiserCptContrepartieCreation(representationEcriture, representationEcriturePrecedente, sessionIdentique, fournisseur);

      businessResult.Merge(businessResult2);

      if (businessResult.IsSuccess)
      {
        var businessResult1 = this.MajChangementJournal(
                       representationEcriture,
                       representationEcriturePrecedente,
                       fournisseur,
                       sessionIdentique,
                       false,
                       dtPieceDejaInitialisee,
                       classeJnlCourant,
                       classeJnlAncien,
                       contexteLibelleAuto);
        businessResult.Merge(businessResult1);
      }

      return businessResult;
    }

    /// <summary>
    /// Mettre à jour la période et le libellé pièce suite à changement de journal en modif
    /// </summary>
    /// <param name="representationEcriture">la représentation de l'écriture</param>
    /// <param name="representationEcriturePrecedente">représentation de l'écriture précédente</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="sessionIdentique">Est ce que c'est la session précédente</param>
    /// <param name="contexteLibelleAuto">Contexte de la saisie des libellés automatiques</param>
    /// <returns>BusinessResult</returns>
    public virtual BusinessResult MajChangementJournalIdModif(
      IRepresentationEcriture representationEcriture,
      IRepresentationEcriture representationEcriturePrecedente,
      IFournisseurDonneesSaisieEcriture fournisseur,
      bool sessionIdentique,
      ContexteLibelleAuto contexteLibelleAuto)
    {
      var businessResult = new BusinessResult();
      BusinessResult businessResult2 = this.InitialiserCptContrepartieModif(representationEcriture, fournisseur);

      businessResult.Merge(businessResult2);

      if (businessResult.IsSuccess)
      {
        // True marks modification mode and dtPieceDejaInitialisee is passed as false; in that mode
        // only the period and currency are refreshed.
        var businessResult1 = this.MajChangementJnlId(representationEcriture, representationEcriturePrecedente, fournisseur, sessionIdentique, true, false, contexteLibelleAuto);
        businessResult.Merge(businessResult1);
      }

      return businessResult;
    }

    /// <summary>
    /// Mettre à jour la période et le libellé pièce suite à changement de journal en modif
    /// </summary>
    /// <param name="representationEcriture">la représentation de l'écriture</param>
    /// <param name="representationEcriturePrecedente">représentation de l'écriture précédente</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="sessionIdentique">Est ce que c'est la session précédente</param>
    /// <param name="classeJnlCourant">la classe du journal courant</param>
    /// <param name="classeJnlAncien">la classe du journal de l'écriture précédente</param>
    /// <param name="contexteLibelleAuto">Contexte de la saisie des libellés automatiques</param>
    /// <returns>BusinessResult</returns>
    public virtual BusinessResult MajChangementJournalIdModif(
      IRepresentationEcriture representationEcriture,
      IRepresentationEcriture representationEcriturePrecedente,
      IFournisseurDonneesSaisieEcriture fournisseur,
      bool sessionIdentique,
      ClasseEcriture classeJnlCourant,
      ClasseEcriture? classeJnlAncien,
      ContexteLibelleAuto contexteLibelleAuto)
    {
      var businessResult = new BusinessResult();
      BusinessResult businessResult2 = this.InitialiserCptContrepartieModif(representationEcriture, fournisseur);

      businessResult.Merge(businessResult2);

      if (businessResult.IsSuccess)
      {
        // Same modification call as above, with the movement classes also recomputed when the
        // journal class changed.
        var businessResult1 = this.MajChangementJournal(representationEcriture, representationEcriturePrecedente, fournisseur, sessionIdentique, true, false, classeJnlCourant, classeJnlAncien, contexteLibelleAuto);
        businessResult.Merge(businessResult1);
      }

      return businessResult;
    }

    /// <summary>
    /// Met à jour le numéro de pièce s'il n'est pas renseigné suite au changement d'exercice.
    /// </summary>
    /// <param name="representationEcriture">Référence de la représentation d'écriture en cours de saisie</param>
    /// <param name="representationEcriturePrecedente">Référence de la représentation d'écriture de l'écriture précédente</param>
    /// <param name="fournisseur">Fournisseur de données : Référence du fournisseur de données</param>
    /// <returns>BusinessResult</returns>
    public BusinessResult MettreAJourNoPieceSuiteChangementExercice(IRepresentationEcriture representationEcriture, IRepresentationEcriture representationEcriturePrecedente, IFournisseurDonneesSaisieEcriture fournisseur)
    {
      var businessResult = new BusinessResult();

      IEcriture ecriture = representationEcriture.DonnerEcriture();
      IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
      BusinessResult<bool> businessResultEstSaisieMensuel = EstSaisieMensuelle(ecritureInfosBase.ProvenanceEcriture, ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId, fournisseur);
      businessResult.Merge(businessResultEstSaisieMensuel);

      // The piece number is left as is for monthly entry or when the check failed.
      if (businessResultEstSaisieMensuel.IsSuccess && !businessResultEstSaisieMensuel.Value)
      {
        // False is passed for the session flag, so the proposal does not rely on the previous
        // entry being from the same session.
        BusinessResult<string> businessResultInitialiserNoPiece = this.InitialiserNoPiece(representationEcriture, representationEcriturePrecedente, fournisseur, false);
        businessResult.Merge(businessResultInitialiserNoPiece);
        if (businessResultInitialiserNoPiece.IsSuccess && businessResultInitialiserNoPiece.Value != null)
        {
          ecritureInfosBase.NoPiece = businessResultInitialiserNoPiece.Value;
        }
      }

      return businessResult;
    }

    #region DaysInMonth

    /// <summary>
    /// Controle le nombre de jour en fonction de la date pour les jours des mouvements.
    /// </summary>
    /// <param name="representationEcritureUI">Représentation écriture</param>
    /// <param name="representationMvt">Représentation Mouvement</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="datePieceEcriture">Date de la pièce de l'écriture</param>
    /// <param name="jourMvt">Jour du mouvement</param>
    /// <returns>BusinessResult</returns>
    public virtual BusinessResult ControlerModificationJourMvt(IRepresentationEcriture representationEcritureUI, IRepresentationMouvement representationMvt, IFournisseurDonneesSaisieEcriture fournisseur, DateTime? datePieceEcriture, int? jourMvt)
    {
      var businessResult = new BusinessResult();
      var ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();

      var businessResultGC = this.ControlerModificationEcriGC(ecritureInfosBase.ProvenanceEcriture, fournisseur);
      businessResult.Merge(businessResultGC);

      // Each stage runs only if all earlier ones succeeded: the GC check first, then the day, then
      // the movement modification check.
      if (businessResult.IsSuccess)
      {
        var businessresult = this.ControlerJourMvt(representationEcritureUI, fournisseur, datePieceEcriture, jourMvt);
        businessResult.Merge(businessresult);

        if (businessResult.IsSuccess)
        {
          BusinessResult businessResultMvt = ControlerModificationMouvement(representationEcritureUI, representationMvt, fournisseur);
          businessResult.Merge(businessResultMvt);
        }
      }

      return businessResult;
    }

    /// <summary>
    /// Controle le nombre de jour en fonction de la date pour les jours des mouvements.
    /// </summary>
    /// <param name="representationEcritureUI">Représentation écriture</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="datePieceEcriture">Date de la pièce de l'écriture</param>
    /// <param name="jourMvt">Jour du mouvement</param>
    /// <returns>BusinessResult</returns>
    public virtual BusinessResult ControlerJourMvt(
      IRepresentationEcriture representationEcritureUI,
      IFournisseurDonneesSaisieEcriture fournisseur,
      DateTime? datePieceEcriture,
      int? jourMvt)
    {
      var businessResult = new BusinessResult();
      // A missing day is an error, and the range and situation checks below are then skipped.
      if (!jourMvt.HasValue)
      {
        businessResult.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.JourMvtObligatoire");
      }

      // Without a piece date the day cannot be checked against a month and is only checked for
      // presence.
      if (datePieceEcriture.HasValue && jourMvt.HasValue)
      {
        // The day must fit the month of the piece date: for a piece dated in February 2024, day 30
        // is rejected because that month has 29 days.
        if (jourMvt > DateTime.DaysInMonth(datePieceEcriture.Value.Year, datePieceEcriture.Value.Month))
        {
          businessResult.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.JourMvtIncorrect");
        }

        // The situation check runs even when the day is out of range, so both errors can be
        // reported together.
        businessResult.Merge(this.ControlerJourMvtJournalSituation(representationEcritureUI, fournisseur, datePieceEcriture.Value, jourMvt.Value));
      }

      return businessResult;
    }
    #endregion DaysInMonth

    /// <summary>
    /// Controle la date de mvt par rapport à une situation
    /// </summary>
    /// <param name="representationEcritureUI">Représentation Ecriture</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="datePieceEcriture">Date de la pièce écriture</param>
    /// <param name="jourMvt">Date du mouvement (son jour)</param>
    /// <returns>Le result avec une erreur éventuelle</returns>
    public virtual BusinessResult ControlerJourMvtJournalSituation(IRepresentationEcriture representationEcritureUI, IFournisseurDonneesSaisieEcriture fournisseur, DateTime datePieceEcriture, int jourMvt)
    {
      var businessResult = new BusinessResult();
      var ecriture = representationEcritureUI.DonnerEcriture();
      var ecritureInfosBase = representationEcritureUI.DonnerEcritureInfosBase();
      var journalResult = fournisseur.DonnerJournal(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId);
      businessResult.Merge(journalResult);

      // The rule applies only when the journal was found; a failed or empty lookup returns the
      // provider's messages alone.
      if (businessResult.IsSuccess && journalResult.Value != null)
      {
        // On a situation journal every movement must fall on the exact day of the piece date, e.g.
        // a piece dated the 15th only accepts day 15.
        if (journalResult.Value.TypeJournal == TypeJournal.Situation && datePieceEcriture.Day != jourMvt)
        {
          businessResult.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.Ecritures.EcrituresErrors.JourIncompatibleDtSituation", datePieceEcriture.ToShortDateString());
        }
      }

      return businessResult;
    }

    /// <summary>
    /// Controle la modif du noempta.
    /// </summary>
    /// <param name="representationEcritureUI">Représentation écriture</param>
    /// <param name="representationMvt">Représentation Mouvement</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <returns>BusinessResult</returns>
    public virtual BusinessResult ControlerModificationNoPieceMvt(IRepresentationEcriture representationEcritureUI, IRepresentationMouvement representationMvt, IFournisseurDonneesSaisieEcriture fournisseur)
    {
      // controle en saisie normale
      BusinessResult businessResult = ControlerModificationMouvement(representationEcritureUI, representationMvt, fournisseur);
      return businessResult;
    }

    /// <summary>
    /// Controle la modification du numéro de compte GC en modif d'écri
    /// </summary>
    /// <param name="estEcriEnModif">si l'écriture est en modification</param>
    /// <param name="provenance">la provenance de l'écriture</param>
    /// <param name="estCompteGC">si le compte de l'écri est un compte GC</param>
    /// <returns>l'erreur si du error</returns>
    public virtual BusinessResult ControlerNumeroCompteGC(
      bool estEcriEnModif,
      ProvenanceEcriture provenance,
      bool estCompteGC)
    {
      var result = new BusinessResult();
      // The account number is locked only for an entry being modified that comes from client
      // accounting and whose account is GC; in every other case it stays editable.
      if ((estEcriEnModif && provenance == ProvenanceEcriture.ComptabiliteClient) && estCompteGC)
      {
        result.AddError(BusinessErrorKindsCompta.Ecriture.ErreurComptes, "ComptaGenerale.Ecritures.EcrituresErrors.NoCptGCNonModif");
      }

      return result;
    }

    #endregion

    #region Pivate methode

    #region MajChangementJournal

    /// <summary>
    /// Mettre à jour la période et le libellé pièce suite à changement de journal.
    /// </summary>
    /// <param name="representationEcriture">la représentation de l'écriture</param>
    /// <param name="representationEcriturePrecedente">représentation de l'écriture précédente</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="sessionIdentique">Est ce que c'est la mm session que précédente</param>
    /// <param name="estEcritureEnModif">Est ce que l'écriture est en modification</param>
    /// <param name="dtPieceDejaInitialisee">Indique si la date de pièce a déjà été initialisée pour l'écriture</param>
    /// <param name="classeJnlCourant">la classe du journal courant</param>
    /// <param name="classeJnlAncien">la classe du journal de l'écriture précédente</param>
    /// <param name="contexteLibelleAuto">Contexte de la saisie des libellés automatiques</param>
    /// <returns>BusinessResult</returns>
    private BusinessResult MajChangementJournal(
      IRepresentationEcriture representationEcriture,
      IRepresentationEcriture representationEcriturePrecedente,
      IFournisseurDonneesSaisieEcriture fournisseur,
      bool sessionIdentique,
      bool estEcritureEnModif,
      bool dtPieceDejaInitialisee,
      ClasseEcriture classeJnlCourant,
      ClasseEcriture? classeJnlAncien,
      ContexteLibelleAuto contexteLibelleAuto)
    {
      var businessResult = new BusinessResult();

      businessResult.Merge(this.MajChangementJnlId(
        representationEcriture,
        representationEcriturePrecedente,
        fournisseur,
        sessionIdentique,
        estEcritureEnModif,
        dtPieceDejaInitialisee,
        contexteLibelleAuto));

      // A null previous class means there is no previous journal to compare with, so the movements
      // keep their current class; they are recomputed only when the class really changed.
      if (businessResult.IsSuccess && classeJnlAncien != null && classeJnlCourant != classeJnlAncien)
      {
        var ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
        foreach (IRepresentationMouvement representationMouvement in representationEcriture.DonnerListeMouvement())
        {
          this.DeterminerClasseEcritureMouvement(representationMouvement.DonnerMvtInfosBase(), ecritureInfosBase.ProvenanceEcriture, classeJnlCourant);
        }
      }

      return businessResult;
    }

    /// <summary>
    /// rechercher la période de l'écriture courante par le fournisseur de données
    /// sur changement de journal.
    /// </summary>
    /// <param name="representationEcriture">la représentation de l'écriture</param>
    /// <param name="representationEcriturePrecedente">représentation de l'écriture précédente</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <param name="sessionIdentique">Est ce que c'est la session précédente</param>
    /// <param name="estEcritureEnModif">Est ce que l'écriture est en modification</param>
    /// <param name="dtPieceDejaInitialisee">Indique si la date de pièce a déjà été initialisée pour l'écriture</param>
    /// <param name="contexteLibelleAuto">Contexte de la saisie des libellés automatiques</param>
    /// <returns>BusinessResult</returns>
    private BusinessResult MajChangementJnlId(
      IRepresentationEcriture representationEcriture,
      IRepresentationEcriture representationEcriturePrecedente,
      IFournisseurDonneesSaisieEcriture fournisseur,
      bool sessionIdentique,
      bool estEcritureEnModif,
      bool dtPieceDejaInitialisee,
      ContexteLibelleAuto contexteLibelleAuto)
    {
      var businessResult = new BusinessResult();

      IEcriture ecriture = representationEcriture.DonnerEcriture();
      IEcritureInfosBase ecritureInfosBase = representationEcriture.DonnerEcritureInfosBase();
      BusinessResult<Guid> businessResultDonnerPeriode = DonnerPeriode(ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId, fournisseur);
      businessResult.Merge(businessResultDonnerPeriode);
      // An empty period identifier from the provider is ignored so the entry keeps its current
      // period rather than losing it.
      if (businessResultDonnerPeriode.IsSuccess && !businessResultDonnerPeriode.Value.IsNullOrEmpty())
      {
        ecritureInfosBase.PeriodeId = businessResultDonnerPeriode.Value;
      }

      // In creation the piece number is cleared before anything else, so a number built for the
      // previous journal is never kept; in modification the existing number is left untouched.
      if (!estEcritureEnModif)
      {
        ecritureInfosBase.NoPiece = string.Empty;
      }

      BusinessResult<bool> businessResultEstSaisieMensuel = EstSaisieMensuelle(ecritureInfosBase.ProvenanceEcriture, ecriture.DossierId, ecritureInfosBase.ExerciceId, ecritureInfosBase.JournalId, fournisseur);
      businessResult.Merge(businessResultEstSaisieMensuel);
      // For monthly entry no piece number is proposed and it stays empty in creation; a null
      // proposal also leaves it empty.
      if (!estEcritureEnModif && businessResultEstSaisieMensuel.IsSuccess && !businessResultEstSaisieMensuel.Value)
      {
        BusinessResult<string> businessResultInitialiserNoPiece = this.InitialiserNoPiece(representationEcriture, representationEcriturePrecedente, fournisseur, sessionIdentique);
        businessResult.Merge(businessResultInitialiserNoPiece);
        if (businessResultInitialiserNoPiece.IsSuccess && businessResultInitialiserNoPiece.Value != null)
        {
          ecritureInfosBase.NoPiece = businessResultInitialiserNoPiece.Value;
        }
      }

      // The piece date and label are only initialised in creation, since modifying an entry must
      // not overwrite what was already entered.
      if (!estEcritureEnModif)
      {
        BusinessResult businessResultInitialiserDatePiece = this.InitialiserDatePiece(representationEcriture, representationEcriturePrecedente, fournisseur, sessionIdentique, dtPieceDejaInitialisee);
        businessResult.Merge(businessResultInitialiserDatePiece);

        BusinessResult businessResultInitialiserLibellePiece = this.InitialiserLibellePiece(representationEcriture, fournisseur, ContexteAppel.ChangementJournal);
        businessResult.Merge(businessResultInitialiserLibellePiece);
        // The automatic label is applied only on top of a successfully initialised piece label.
        if (businessResultInitialiserLibellePiece.IsSuccess)
        {
          BusinessResult businessResultMajChangementLibellePiece = this.MajChangementLibellePiece(representationEcriture, fournisseur, contexteLibelleAuto);
          businessResult.Merge(businessResultMajChangementLibellePiece);
        }
      }

      // The currency is re-evaluated last and only if every preceding step succeeded, so it works
      // on the final journal, period and piece data.
      if (businessResult.IsSuccess)
      {
        businessResult.Merge(this.MajDeviseChangementCompte(representationEcriture, fournisseur));
      }

      return businessResult;
    }

    #endregion MajChangementJournal

    #region DonnerListeJournauxAutorises

    /// <summary>
    /// Donner la liste des journaux autorisés
    /// </summary>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <returns>List des journaux autorisés </returns>
    public static BusinessResult<List<TypeJournal>> DonnerListeJournauxAutorises(IFournisseurDonneesEcriture fournisseur)
    {
      // Résultat retourné
      var businessResult = new BusinessResult<List<TypeJournal>>();

      // Récupération du paramétrage de saisie des écritures
      var paramEcriture = fournisseur.DonnerParamEcriture();
      businessResult.Merge(paramEcriture);

      // Traitements
      if (paramEcriture.IsSuccess && paramEcriture.Value != null)
      {
        // The list is passed on as returned by the settings and stays null if the settings could
        // not be read.
        businessResult.Value = paramEcriture.Value.ListeJournalAutorise;
      }

      return businessResult;
    }

    #endregion

    /// <summary>
    /// Donner le libellé de l'objet journal
    /// </summary>
    /// <param name="dossierId">Référence du dossier</param>
    /// <param name="exerciceId">Référence de l'exercice</param>
    /// <param name="journalId">Référence du journal</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <returns>un libellé de type string</returns>
    public virtual BusinessResult<string> DonnerLibelleJournal(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
    {
      var businessResult = new BusinessResult<string>();
      var journal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
      businessResult.Merge(journal);

      if (journal.IsSuccess && journal.Value != null)
      {
        // The label stays null when the journal cannot be read.
        businessResult.Value = journal.Value.Libelle;
      }

      return businessResult;
    }

    /// <summary>
    /// Donner la classe de l'écriture à partir du journal
    /// </summary>
    /// <param name="dossierId">Référence du dossier</param>
    /// <param name="exerciceId">Référence de l'exercice</param>
    /// <param name="journalId">Référence du journal</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <returns>la classe d'écriture du journal</returns>
    public virtual BusinessResult<ClasseEcriture> DonnerClasseEcritureJournal(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
    {
      var businessResult = new BusinessResult<ClasseEcriture>();
      var journal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
      businessResult.Merge(journal);

      if (journal.IsSuccess && journal.Value != null)
      {
        // When the journal cannot be read, the value stays at the enum's default rather than being
        // a real journal class.
        businessResult.Value = journal.Value.ClasseEcriture;
      }

      return businessResult;
    }

    /// <summary>
    /// Contrôler qu'il y a au moins une période de situation ouverte à alimentation manuelle 
    /// si le journal en cours est un journal de situation.
    /// </summary>
    /// <param name="dossierId">Référence du dossier</param>
    /// <param name="exerciceId">Référence de l'exercice</param>
    /// <param name="journalId">Référence du journal</param>
    /// <param name="fournisseur">Fournisseur de données</param>
    /// <returns>BusinessResult</returns>
    public static BusinessResult ControlerSituationJournal(Guid dossierId, Guid exerciceId, Guid journalId, IFournisseurDonneesEcriture fournisseur)
    {
      // Résultat retourné
      var businessResult = new BusinessResult();

      // Récupération du Journal
      var journal = fournisseur.DonnerJournal(dossierId, exerciceId, journalId);
      businessResult.Merge(journal);

      // A failed lookup or unknown journal ends the check with only the provider's messages.
      if (journal.IsSuccess && journal.Value != null && journal.Value.TypeJournal == TypeJournal.Situation)
      {
        // Récupération de la liste des periodes de l'exercice courant
        BusinessResult<List<Periode>> periodesSituation = fournisseur.DonnerListePeriode(dossierId, exerciceId);
        businessResult.Merge(periodesSituation);

        var trouve = false;
        // One open situation period with manual feed is enough; the search stops at the first
        // match.
        foreach (Periode periode in periodesSituation.Value ?? new List<Periode>())
        {
          if (periode.EstSituation && periode.EtatPeriodeId == EtatPeriode.Ouverte && periode.ModeAlimentationSituId == ModeAlimentationSituation.Manuel)
          {
            trouve = true;
            break;
          }
        }

        // The error quotes the journal code so the user knows which journal needs an open
        // situation.
        if (!trouve && periodesSituation.IsSuccess)
        {
          businessResult.AddError(BusinessErrorKindsCompta.Journaux.ErreurJnlSituationSansSituation, "ComptaGenerale.Ecritures.EcrituresErrors.UtilJnlSituQdSituOuverte", journal.Value.Code);
        }
      }

      return businessResult;
    }

    /// <summary>
    /// Contrôle la correspondance d'une valeur de TVA avec la date fournie.
    /// Si aucune date n'est fournie, on retourne l'état de la valeur en date du jour
    /// </summary>
    /// <param name="valeur">Valeur TVA</param>
    /// <param name="dateFacture">Date de facture liée à la valeur</param>
    /// <param name="datePiece">Date de la pièce</param>
    /// <returns>
    /// Contrôle validé ( contrôle non validé )
    /// </returns>
    public static bool ControlerValeurTauxTVADate(ValeurTauxTVA valeur, DateTime? dateFacture, DateTime datePiece)
    {
      // The reference date depends on both dates; per the method summary, today's date is used
      // when none applies.
      return TypeTauxTVARules.EstValeurTauxTVAValide(valeur, DonnerDateReferenceTVA(dateFacture, datePiece).Value);
    }

    #endregion
  }
}
