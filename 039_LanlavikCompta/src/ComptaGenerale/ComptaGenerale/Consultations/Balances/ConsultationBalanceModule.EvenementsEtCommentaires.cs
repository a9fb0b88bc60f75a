using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using TypeSolde = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations.TypeSolde;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.UIRules;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
  public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>, IContexteInitialiseur<ContexteInformationBal>, ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
  {
    #region Attributs

    /// <summary>
    /// Each tab's saved layout adds its Comptes element to the layout being saved, renamed with the
    /// tab suffix. This way a single saved layout holds one column set per tab.
    /// </summary>
    private void VueModule_ConstruireFormatStateAvantSauvegarde(object sender, ConstruireFormatStateAvantSauvegardeEventArgs e)
    {
        // On sauvegarde le format state courant
        SauvegarderFormatStateOngletCourant(OngletSelectionneIndex);

        // On supprime du format state courant ses FSE Comptes
        VueHelper.SupprimerToutSauf(e.MfCourant, NomFormatStateComptes);

        // On copie la FSE Comptes de l'onglet Montants sauvegardé
        // en la renommant pour la spécificité de l'onglet.
        FormatStateElementBase fse;
        // A tab that has never been saved is skipped, and it gets no renamed element. Only the
        // first element with the matching name is copied.
        if (_formatStateOngletMontants != null)
        {
          foreach (FormatStateElementBase fseCopy in _formatStateOngletMontants.FormatStates)
          {
            if (string.Equals(fseCopy.Name, NomFormatStateComptes))
            {
              // A deep copy is taken so that renaming it does not change the name inside the tab's
              // saved layout.
              fse = fseCopy.DeepCopy();
              fse.Name = NomFormatStateComptesMontants;
              e.MfCourant.FormatStates.Add(fse);
              break;
            }
          }
        }

        // On copie la FSE Comptes de l'onglet Variations sauvegardé
        // en la renommant pour la spécificité de l'onglet.
        if (_formatStateOngletVariations != null)
        {
          foreach (FormatStateElementBase fseCopy in _formatStateOngletVariations.FormatStates)
          {
            if (string.Equals(fseCopy.Name, NomFormatStateComptes))
            {
              fse = fseCopy.DeepCopy();
              fse.Name = NomFormatStateComptesVariations;
              e.MfCourant.FormatStates.Add(fse);
              break;
            }
          }
        }

        // On copie la FSE Comptes de l'onglet Quantites sauvegardé
        // en la renommant pour la spécificité de l'onglet.
        if (_formatStateOngletQuantites != null)
        {
          foreach (FormatStateElementBase fseCopy in _formatStateOngletQuantites.FormatStates)
          {
            if (string.Equals(fseCopy.Name, NomFormatStateComptes))
            {
              fse = fseCopy.DeepCopy();
              fse.Name = NomFormatStateComptesQuantites;
              e.MfCourant.FormatStates.Add(fse);
              break;
            }
          }
        }

        // On copie la FSE Comptes de l'onglet Gestion sauvegardé
        // en la renommant pour la spécificité de l'onglet.
        if (_formatStateOngletGestion != null)
        {
          foreach (FormatStateElementBase fseCopy in _formatStateOngletGestion.FormatStates)
          {
            if (string.Equals(fseCopy.Name, NomFormatStateComptes))
            {
              fse = fseCopy.DeepCopy();
              fse.Name = NomFormatStateComptesGestion;
              e.MfCourant.FormatStates.Add(fse);
              break;
            }
          }
        }

        // The current layout, after these changes, is what gets saved.
        e.FormatStateASauvegarder = e.MfCourant;
    }

    #region Etat compte visa

    /// <summary>
    /// Met à jour le filtre commentaire lors d'un changement d'état compte visa.
    /// </summary>
    /// <param name="sender">La source de l'événement.</param>
    /// <param name="e">Les arguments de l'événement.</param>
    private void EtatCompteVisaProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, EtatCompteVisa> e)
    {
      // A failed comment save cancels the new value, so the filter never applies while unsaved
      // comments are outstanding. The other criterion handlers below follow the same rule.
      e.CancelValue = !SauvegardeCommentaireSiModification();
    }

    #endregion

    #region TypeMouvemente

    /// <summary>
    /// Met à jour le filtre commentaire lors d'un changement du critère MVTE.
    /// </summary>
    /// <param name="sender">La source de l'événement.</param>
    /// <param name="e">Les arguments de l'événement.</param>
    private void TypeMouvementeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, TypeMouvemente> e)
    {
      e.CancelValue = !SauvegardeCommentaireSiModification();
    }

    #endregion

    /// <summary>
    /// Met à jour le filtre commentaire lors d'un changement du critère Mode Gestion.
    /// </summary>
    /// <param name="sender">La source de l'événement.</param>
    /// <param name="e">Les arguments de l'événement.</param>
    private void ModeFiscalGestionProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, ModeFiscalGestion> e)
    {
      e.CancelValue = !SauvegardeCommentaireSiModification();
    }

    #region TypeSolde

    /// <summary>
    /// Met à jour le filtre commentaire lors d'un changement du critère Solde.
    /// </summary>
    /// <param name="sender">La source de l'événement.</param>
    /// <param name="e">Les arguments de l'événement.</param>
    private void TypeSoldeProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, TypeSolde> e)
    {
      e.CancelValue = !SauvegardeCommentaireSiModification();
    }

    #endregion

    #region TypeCptSoldes

    /// <summary>
    /// Met à jour le filtre commentaire lors d'un changement du critère Soldes.
    /// </summary>
    /// <param name="sender">La source de l'événement.</param>
    /// <param name="e">Les arguments de l'événement.</param>
    private void TypeCptSoldesProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, TypeCptSoldes> e)
    {
      e.CancelValue = !SauvegardeCommentaireSiModification();
    }

    #endregion

    #endregion

    #region Gestion des événements

    /// <summary>
    /// Suite un changement de l'ordre de tri pour la balance
    /// </summary>
    /// <param name="sender">La collection qui a changé</param>
    /// <param name="e">infos d'events</param>
    private void ComptesProperty_SortDescriptionsChanged(object sender, NotifyCollectionChangedEventArgs<CompteConsultationBalanceUIView> e)
    {
      // On notifie l'utilisateur s'il souhaite avoir un affichage des sous-totaux cohérent
      if (CurrentItem != null && Filtres.EstInclusSousTotaux && !States.IsActive(_desactiverMsgSousTotalIncompatible) && !_ignorerSortDescriptionSousTotal
          && !_estAvertissementSousTotauxDejaAffiche && CurrentItem.Comptes.SortDescriptions.HasElement())
      {
        // Sub-totals only line up when the first sort key is CompteCode. The warning is shown once
        // per module instance, because the flag is never reset here.
        if (!string.Equals(CurrentItem.Comptes.SortDescriptions[0].PropertyName, "CompteCode", StringComparison.Ordinal))
        {
          DialogBox.Warning(ObtenirResource("MsgTriIncompatibleSousTotal"));
          _estAvertissementSousTotauxDejaAffiche = true;
        }
      }

      // Sub-totals are not recalculated while they are already being updated (EtatMajSousTotal),
      // which avoids re-entering from a sort that the recalculation itself makes. A failed comment
      // save also skips the recalculation.
      if (!States.IsActive(ConsultationBalanceUIView.EtatMajSousTotal) && !_ignorerSortDescriptionSousTotal)
      {
        if (SauvegardeCommentaireSiModification())
        {
          CurrentItem.RecalculSousTotauxIntermediaire(PossedeJnlGestion);
        }
      }

      // The flag is cleared in finally, so the forced creation runs at most once per refresh even
      // if it throws.
      if(_estForcerCreationCommentaireViewNecessaire)
      {
        try
        {
          ForcerCreationInstanceCommentaireViewPourChaqueCompte();
        }
        finally
        {
          // Plus besoin de forcer la création désormais pour chaque compte,
          // le refresh des comptes est fini. 
          _estForcerCreationCommentaireViewNecessaire = false;
        }
      }
    }

    private void CptFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, string> e)
    {
      // An out-of-range value is not cancelled; it is only flagged as a business error on the
      // field.
      if (!VerifierCompteIntervalle(e.ProposedValue))
      {
        e.EntityView.CheckBusinessError(() => e.EntityView.CptFin, BusinessErrorKindsCompta.Balance.CompteHorsIntervalle, BusinessErrorResCompta.Balance.CompteHorsIntervalle);
      }
    }

    private void CptDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView, string> e)
    {
      if (!VerifierCompteIntervalle(e.ProposedValue))
      {
        e.EntityView.CheckBusinessError(() => e.EntityView.CptDebut, BusinessErrorKindsCompta.Balance.CompteHorsIntervalle, BusinessErrorResCompta.Balance.CompteHorsIntervalle);
      }
    }

    /// <summary>
    /// Returns true for every window type other than BilanFournisseur and BilanClient, so only
    /// those two views restrict the account code. For those two views, a failed interval lookup or
    /// a null ListeIntervalle also rejects the code, not just a code outside the range.
    /// </summary>
    private bool VerifierCompteIntervalle(string compte)
    {
      bool intervalleOk = true;
      BusinessResult<IntervalleCompte> bilanResult = null;
      if (TypeFenetreBal.Equals(TypeFenetreBal.BalanceFournisseur))
      {
        bilanResult = InstanceFor(IntervallesDataProvider.Description).CodeVersIntervalle(EntreeComptaUIContext.GetContext(this).DossierId, IntervalleRules.CodeInterv_15_ComptesFournisseurs);
        intervalleOk = CheckBusinessResult(bilanResult) && bilanResult.Value.ListeIntervalle != null && IntervalleRules.EstDansIntervalle(compte, bilanResult.Value);
      }
      else
      {
        if (TypeFenetreBal.Equals(TypeFenetreBal.BalanceClient))
        {
          bilanResult = InstanceFor(IntervallesDataProvider.Description).CodeVersIntervalle(EntreeComptaUIContext.GetContext(this).DossierId, IntervalleRules.CodeInterv_16_ComptesClients);
          intervalleOk = CheckBusinessResult(bilanResult) && bilanResult.Value.ListeIntervalle != null && IntervalleRules.EstDansIntervalle(compte, bilanResult.Value);
        }
      }
      /* Pour les autres types de fenêtre, tous les comptes sont acceptés. */
      return intervalleOk;
    }

    #endregion
      
    /// <summary>
    /// Gère la sauvegarde des commentaires dès qu'il y un changement de compte dans la balance.
    /// </summary>
    /// <param name="sender">La source de l'événement.</param>
    /// <param name="e">Les arguments de l'événement.</param>
    private void ComptesProperty_PreviewCurrentItemChange(object sender, PreviewCurrentItemChangeEventArgs<CompteConsultationBalanceUIView> e)
    {
      // On vérifie d'abord si la liste est en cours de modification (évite les deuclenchements inutiles)
      if (e.CurrentItem != null
          && e.CurrentItem.CommentairesCompte != null
          && e.CurrentItem.CommentairesCompte.ListeCommentaire != null
          && e.CurrentItem.CommentairesCompte.ListeCommentaire.IsEditing)
      {
        SauvegardeCommentaireSiModification();
      }
    }
    
    /// <summary>
    /// Déclenchement de la sauvegarde lors d'un événement Save.
    /// </summary>
    /// <param name="sender">La source de l'événement.</param>
    /// <param name="e">Les arguments de l'événement.</param>
    private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
      // L'événement peut se déclencher avant la création des commentaire view.
      if (CurrentItem != null 
          && CurrentItem.Comptes != null 
          && CurrentItem.Comptes.CurrentItem != null 
          && CurrentItem.Comptes.CurrentItem.CommentairesCompte != null)
      {
        // A failed comment save marks the Save command as failed.
        e.Success = CheckBusinessResult(SauvegarderCommentaire(CurrentItem.Comptes.CurrentItem.CommentairesCompte.Entity));
      }
    }

    
    /// <summary>
    /// Sauvegarde les commentaires du compte.
    /// </summary>
    /// <param name="commentairesCompteUI">L'ensemble des commentaires du compte.</param>
    /// <returns>Le résultat de la sauvegarde.</returns>
    public BusinessResult SauvegarderCommentaire(CommentairesCompteUI commentairesCompteUI)
    {
      BusinessResult ret = new BusinessResult();

      //suppression des commentaires vides avant de remonter sur le serveur
      commentairesCompteUI = CommentairesCompteUIView.SupprimerLesCommentairesVides(CurrentItem.Comptes.CurrentItem.CommentairesCompte.Entity);

      // The row is refreshed after the empty comments are removed, so the grid matches the list
      // that is about to be sent.
      CurrentItem.Comptes.CurrentItem.Refresh();

      TypeCommentaireAttendu typeCommentaireAttendu;
      List<CompteCommentairePeriode> listeCompteCommentairePeriode;

      // In this mode, only comments whose EstCommentaireClient is false are sent, under the
      // CommentairesClient type. Every other mode sends the whole list as CommentairesExpert.
      if(ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.MfwViaMobileVersionAncienne)
      {
        typeCommentaireAttendu = TypeCommentaireAttendu.CommentairesClient;
        listeCompteCommentairePeriode = commentairesCompteUI.ListeCommentaire.FindAll(
          delegate (CompteCommentairePeriode p)
          {
            return !p.Commentaire.EstCommentaireClient;
          });
      }
      else
      {
        typeCommentaireAttendu = TypeCommentaireAttendu.CommentairesExpert;
        listeCompteCommentairePeriode = commentairesCompteUI.ListeCommentaire;
      }

      // With an empty ExerciceId, nothing is written to the service. ret stays successful, so the
      // notification below is still sent.
      if (!GuidHelper.IsNullOrEmpty(commentairesCompteUI.ExerciceId))
      {
        // With no period on the comments, one is resolved first. A chosen situation period wins;
        // otherwise the fiscal-year period outside any situation is used.
        if (GuidHelper.IsNullOrEmpty(commentairesCompteUI.PeriodeId))
        {
          BusinessResult<Periodes.Periode> periode;

          if (GuidHelper.IsNullOrEmpty(Filtres.PeriodeSituationId))
          {
            periode = PeriodeDataProvider.ChargerPeriodeExerciceHorsSituation(EntreeComptaUIContext.GetContext(this).DossierId, commentairesCompteUI.ExerciceId);
          }
          else
          {
            periode = PeriodeDataProvider.ChargerPeriodeParId(EntreeComptaUIContext.GetContext(this).DossierId, Filtres.PeriodeSituationId.GetValueOrDefault());
          }

          ret.Merge(periode);

          // If the period load fails, ret is already failed, but the list is still sent with an
          // empty PeriodeId. The failure keeps the notification from being sent.
          if (ret.IsSuccess && periode.Value != null)
          {
            commentairesCompteUI.PeriodeId = periode.Value.Id;
          }
        }

        // Whether comments are stored or deleted depends on whether the list is empty (see
        // EnregistrerListeCommentaire).
        ret.Merge(EnregistrerListeCommentaire(commentairesCompteUI, typeCommentaireAttendu, listeCompteCommentairePeriode));
      }

      if (ret.IsSuccess)
      {
        NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.ComptaConsultationBalance_ModificationCommentaire);
        NotificationManager.EnvoyerMessages();
      }

      // The sort is applied again only when the list is non-empty, has no user sort, and more than
      // one comment was sent.
      if (!CurrentItem.Comptes.CurrentItem.CommentairesCompte.ListeCommentaire.IsNullOrEmpty() && CurrentItem.Comptes.CurrentItem.CommentairesCompte.ListeCommentaire.SortDescriptions.Count == 0 && listeCompteCommentairePeriode.Count > 1)
      {
          CurrentItem.Comptes.CurrentItem.CommentairesCompte.TrierCommentaire(CurrentItem.Comptes.CurrentItem.CommentairesCompte.ListeCommentaire);
      }

      return ret;
    }

    /// <summary>
    /// Méthode d'enregistrement d'une liste de commentaires.
    /// </summary>
    /// <param name="commentairesCompteUI">La vue du commentaire.</param>
    /// <param name="typeCommentaireAttendu">Le type de commentaire attendu.</param>
    /// <param name="listeCompteCommentairePeriode">La liste de commentaire à enregistrer.</param>
    /// <returns>Le résultat de l'enregistrement.</returns>
    private BusinessResult EnregistrerListeCommentaire(CommentairesCompteUI commentairesCompteUI, TypeCommentaireAttendu typeCommentaireAttendu, List<CompteCommentairePeriode> listeCompteCommentairePeriode)
    {
      BusinessResult result = new BusinessResult();

      // An empty list means every comment for this account, period and type is deleted, not
      // stored.
      if (!commentairesCompteUI.ListeCommentaire.IsNullOrEmpty())
      {
        result.Merge(ServiceModel.ServiceProviderHelper<ICommentaireService>.Instance.EnregistrerListeCompteCommentairePeriode(EntreeComptaUIContext.GetContext(this).DossierId, commentairesCompteUI.PeriodeId, CurrentItem.Comptes.CurrentItem.CompteId, typeCommentaireAttendu, listeCompteCommentairePeriode));
      }
      else
      {
        result.Merge(ServiceModel.ServiceProviderHelper<ICommentaireService>.Instance.SupprimerListeCompteCommentairePeriode(EntreeComptaUIContext.GetContext(this).DossierId, commentairesCompteUI.PeriodeId, CurrentItem.Comptes.CurrentItem.CompteId, typeCommentaireAttendu));
      }

      return result;
    }

    
    /// <summary>
    /// Sauvegarde les commentaires du compte si ceux-ci ont été modifiés.
    /// </summary>
    /// <returns>Vrai en cas de succès de la sauvegarde ou si elle n'était pas nécessaire. Faux sinon.</returns>
    private bool SauvegardeCommentaireSiModification()
    {
      // Si on est dans le cas où il y a une réinitialisation lors de l'ouverture du module (cf. Consultation.Balance_VueModule_MenuDemarrage()), 
      // alors le CurrentItem peut être null.

      if (CurrentItem != null 
        && CurrentItem.Comptes != null 
        && CurrentItem.Comptes.CurrentItem != null 
        && CurrentItem.Comptes.CurrentItem.CommentairesCompte != null 
        && CurrentItem.Comptes.CurrentItem.CommentairesCompte.ListeCommentaire != null)
      {
        // En raison d'un fix visant à être le plus fiable possible tout en résolvant
        // le plus de symptômes possibles, le par défaut du module est utilisé plutôt
        // que d'utiliser la fonctionnalité de sauvegarde commentaire.
        if (CurrentItem.Comptes.CurrentItem.CommentairesCompte.ListeCommentaire.IsEditing
            || CurrentItem.Comptes.CurrentItem.CommentairesCompte.ListeCommentaire.IsModified)
        {
          // The module's default save is used, so this path goes through the same flow as the Save
          // command (Manager_SaveExecuted). It returns false when that save fails, and the
          // Changing handlers then cancel the criterion change.
          return this.Manager.SaveExecutedDefault(this);
        }
      }

      // Returns true when there is nothing to save or the list isn't loaded yet, so criterion
      // changes are never blocked in those cases.
      return true;
    }

    #region Autres

    /// <summary>
    /// Prise en compte de la commande refresh générique
    /// </summary>
    /// <param name="sender">La source de l'événement.</param>
    /// <param name="e">Les arguments de l'événement.</param>
    private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
    {
      ActualiserCommand.Execute(this);
    }

    /// <summary>
    /// Gère la visionneuse GED à chaque changement de compte
    /// </summary>
    /// <param name="sender">La source de l'événement.</param>
    /// <param name="e">Les arguments de l'événement.</param>
    private void ComptesProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<CompteConsultationBalanceUIView> e)
    {
      // Listeners are told about every change of account, even when the viewer update below is
      // skipped.
      if (CommentaireCompteChanged != null)
      {
        CommentaireCompteChanged(this, e);
      }

      if ((e.ListView.Module as ConsultationBalanceModule).EstPossibleManipulerDocumentCompte && e.NewCurrentItem != null)
      {
        // The document viewer refreshes only when the account actually changes, not when the same
        // account is reselected. It does nothing when there is no period.
        if ((e.OldCurrentItem == null || !GuidHelper.IsEqual(e.OldCurrentItem.CompteId, e.NewCurrentItem.CompteId)))
        {
          Guid periodeId = DonnerPeriodeId();
          if (!GuidHelper.IsNullOrEmpty(periodeId))
          {
            GEDHelper.ActualiserVisionneuse(EntreeComptaUIContext.GetContext(this).DossierId, e.NewCurrentItem.CompteId, periodeId, TypeAssociationDocument.Compte, null, GEDModuleAppelant.ComptaGenerale, cheminGedComptaGene);
          }
        }
      }
    }

    #region Filtre commentaire

    #region Méthodes applicatives

    /// <summary>
    /// Fonction pour le filtrage ligne par ligne
    /// </summary>
    /// <param name="ligne">Ligne à filtrer</param>
    /// <param name="pMoins1Present">Indique si l'exercice N-1 est présent.</param>
    /// <returns>True si la ligne doit être prise en compte</returns>
    private bool FiltrageLigneAcceptee(CompteConsultationBalanceUIView ligne, bool pMoins1Present)
    {
      bool accepter = true;

      // Pas critère sur les lignes de sous-total.
      if (!ligne.EstLigneSousTotal.GetValueOrDefault())
      {
        accepter = EstLigneAcceptee(ligne, pMoins1Present);
      }
      return accepter;
    }

    /// <summary>
    /// Détermine si la ligne est filtrée par le critère commentaire.
    /// </summary>
    /// <param name="ligne">Compte de la balance.</param>
    /// <returns>Vrai si la ligne est prise en compte, faux sinon.</returns>
    private bool EstLigneAccepteePrFiltreCommentaire(CompteConsultationBalanceUIView ligne)
    {
      bool accepteeSelonCommentaire = true;

      // With comment criteria set, an account with no comments is rejected. With no criteria,
      // every account passes.
      accepteeSelonCommentaire = !ligne.CommentairesCompte.ListeCommentaire.IsNullOrEmpty() || Filtres.CriteresCommentaire.Count <= 0;

      if (accepteeSelonCommentaire && !ligne.CommentairesCompte.ListeCommentaire.IsNullOrEmpty())
      {
        // A line that has comments is kept if at least one comment matches. Every comment is
        // visited, without stopping at the first match, so each one gets its visibility flag set.
        accepteeSelonCommentaire = false;
        
        foreach (CompteCommentairePeriodeView commentaire in ligne.CommentairesCompte.ListeCommentaire)
        {
          if (ConsultationBalanceUIRules.EstCritereCommentaireFiltre(commentaire, Filtres))
          {
            // SetValueWithoutEdit sets visibility without marking the list as edited, so filtering
            // never triggers a comment save.
            commentaire.SetValueWithoutEdit(CompteCommentairePeriodeView.EstVisibleFiltreRevisionProperty, true);
            accepteeSelonCommentaire = true;
          }
          else
          {
            commentaire.SetValueWithoutEdit(CompteCommentairePeriodeView.EstVisibleFiltreRevisionProperty, false);
          }
        }
      }
      return accepteeSelonCommentaire;
    }

    #endregion
      
    /// <summary>
    /// Règle de calcul pour déterminer si le compte de la balance est accepté.
    /// </summary>
    /// <param name="ligne">Ligne à filtrer.</param>
    /// <param name="pMoins1Present">Indique si l'exercice N-1 est présent.</param>
    /// <returns>Vrai si la ligne doit être prise en compte.</returns>
    private bool EstLigneAcceptee(CompteConsultationBalanceUIView ligne, bool pMoins1Present)
    {
      bool accepter = true;
      
      // On ne filtre qu'avec une période "commentaire" sélectionnée.
      if (EstCriteresCommentaireDisponible)    
      {
        accepter = EstLigneAccepteePrFiltreCommentaire(ligne);
      }

      // The filters are applied in order, and each one runs only if the line is still accepted, so
      // stopping at the first rejection skips the rest.
      if (accepter)
      {
        accepter = EstLigneAccepteeTypeMouvemente(ligne, pMoins1Present);
      }

      if (accepter)
      {
        accepter = EstLigneAccepteeTypeCptSoldes(ligne);
      }
      
      if (accepter)
      {
        accepter = EstLigneAccepteeTypeSolde(ligne);
      }

      if (accepter)
      {
        accepter = EstLigneAccepteeEtatCompteVisa(ligne);
      }
      return accepter;
    }

    /// <summary>
    ///  Est ce que l'état visa est accepté
    /// </summary>
    /// <param name="ligne">Ligne à filtrer</param>
    /// <returns>Est-ce la ligne est acceptée</returns>
    private bool EstLigneAccepteeEtatCompteVisa(CompteConsultationBalanceUIView ligne)
    {
      bool accepter = true;
      switch (Filtres.EtatCompteVisa)
      {
        // Any other visa state accepts every line.
        case EtatCompteVisa.Non_Visé:
          accepter = EstLigneAccepteeEtatCompteVisaNonViseOuDevise(ligne);
          break;
        case EtatCompteVisa.Visé:
          accepter = EstLigneAccepteeEtatCompteVisaVise(ligne);
          break;
        case EtatCompteVisa.Valorisé:
          accepter = EstLigneAccepteeEtatCompteVisaDevise(ligne);
          break;
      }
      return accepter;
    }

    #endregion

    #endregion
  }
}
