/*
 * Handles the general ledger consultation screen's search-by-amount command, the rules for
 * checking lines for manual lettering, the lettering-state selector, line loading and the pointage
 * manager's lists. Checking or unchecking a line updates the running debit and credit totals, then
 * either marks that one line with a provisional code or selects or deselects every line of its
 * existing lettering through LettrageManuelUIManager. The handlers share the
 * EtatTraitementDeMasseLettrageManuel state: while it is active, the per-line rules are skipped,
 * so bulk operations that toggle many lines do not re-enter this logic. After each per-line
 * change, the lettering balance check is queued to run once the application is idle.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
  public partial class ConsultationGLModule : ConsultationGLModuleBase, IConsultationMvtUIIntegration
  {
    #region ViewCommands

    #region RechercherEcritureParMontant

    /// <summary>
    /// The command is disabled whenever ApplicationBase.IsRemoting is true and enabled in every
    /// other case.
    /// </summary>
    private static void RechercherEcritureParMontantCommandProperty_CanExecute(object sender, Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationGLModule> e)
    {
      if (ApplicationBase.IsRemoting)
      {
        e.CanExecute = false;
      }
      else
      {
        e.CanExecute = true;
      }
    }

    /// <summary>
    /// The rights check comes first. The form opens only when an account is set and the view
    /// reports at least one line. Otherwise a message is shown from its resource key.
    /// </summary>
    private static void RechercherEcritureParMontantCommandProperty_Execute(object sender, Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationGLModule> e)
    {
      if (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Consultations.RechercheEcriture))
      {
        if (e.EntityView.Compte != null && e.EntityView.ExisteAuMoinsUneLigne)
        {
          // The search context is built from the consultation's filters and current line by
          // ObtenirContexteRechEcritureParMontant below, then wrapped for the search form.
          ContexteInformationRechEcri contexteRechercheEcriture = new ContexteInformationRechEcri(e.EntityView.ObtenirContexteRechEcritureParMontant());

          UIFormProxy<Consultations.RechercheEcritures.ConsultationRechEcriFormProxy>.Instance.Show(contexteRechercheEcriture);
        }
        else
        {
          DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.MsgAucunMouvementRecherche", MessageBoxButton.OK);
        }
      }
      else
      {
        DialogBox.ShowMessage("ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLForm.MsgErreurDroit", MessageBoxButton.OK);
      }
    }

    #endregion RechercherEcritureParMontant

    #endregion ViewCommands

    #region ViewRules

    #region ParamVisuel

    private void EstLettrageGlobalProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool> e)
    {
      // During bulk processing the flag change is ignored, so bulk code can set the global flag
      // without triggering a global select or deselect.
      if (!States.IsActive(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel))
      {
        if (e.CurrentValue == true)
        {
          // Checking the global flag selects the unlettered movements, passing null as the
          // argument. Unchecking it deselects the lettering.
          SelectionnerLettrageMvtNonLettre(null);
        }
        else
        {
          DeselectionnerLettrage();
        }
      }
    }

    private void EstLettrageGlobalProperty_Changing(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<ParamVisuelConsultationMvtUI, ParamVisuelConsultationMvtUIView, bool> e)
    {
      // When linked-account movements are shown, lettering is refused: a warning is displayed and
      // the new value is cancelled.
      if (!DernierFiltreApplique.FiltresGrandLivre.AfficherMouvementsComptesLies)
      {
        if (!States.IsActive(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel))
        {
          if (e.ProposedValue)
          {
            // Only a change to true is verified. The result goes to CheckBusinessResult, and this
            // handler does not set CancelValue from it.
            var business = VerifierSelectionnerMvtNonLettre(false);
            CheckBusinessResult(business);
          }
        }
      }
      else
      {
        DialogBox.Warning(ConsultationGLUIRules.ObtenirResource("LettrageImpossibleAvecComptesLies"));
        e.CancelValue = true;
      }
    }

    #endregion ParamVisuel

    #region ConsultationGLUIView

    #region EstSelectionLettrageProperty

    private void EstSelectionLettrageProperty_Changing(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView, bool> e)
    {
      // The same linked-accounts refusal applies to checking individual lines.
      if (!DernierFiltreApplique.FiltresGrandLivre.AfficherMouvementsComptesLies)
      {
        // A cause des EF dans le RG, lorsque l'on coche une ligne il faut afficher le ruban lettrage.
        if (VisibiliteRubanLettrage == Visibility.Visible && SelectionRubanLettrage == false)
        {
          SelectionRubanLettrage = true;
        }

        if (!States.IsActive(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel))
        {
          // CurrentValue is the value before the change, so this case is the unchecking of the
          // only selected movement while a lettering is being modified. That would remove the
          // whole lettering, so the change is cancelled with a warning.
          if (LettrageManuelUIManager.EstModificationLettrage && e.CurrentValue == true && LettrageManuelUIManager.ListeMvtsSelectionnes.Count == 1)
          {
            DialogBox.Warning(ConsultationGLUIRules.ObtenirResource("DelettrageTotalImpossibleEnModification"));
            e.CancelValue = true;
          }

          // The selection check runs only if the candidate check succeeded. Only the first
          // violation's message is shown before the change is cancelled.
          var result = new BusinessResult();

          // Nouveau traitement permettant de savoir si la ligne de mouvement peut être ou non lettrée
          var businessLettrage = VerifierLigneMvtCandidatLettrage(e.EntityView);
          result.Merge(businessLettrage);

          if (result.IsSuccess)
          {
            BusinessResult businessMouvementSelection = VerifierSelectionMouvement(e.EntityView);
            result.Merge(businessMouvementSelection);
          }

          if (!result.IsSuccess)
          {
            DialogBox.Warning(result.Violations.First().Message);
            e.CancelValue = true;
          }
        }
      }
      else
      {
        DialogBox.Warning(ConsultationGLUIRules.ObtenirResource("LettrageImpossibleAvecComptesLies"));
        e.CancelValue = true;
      }
    }

    private void EstSelectionLettrageProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<LigneConsultationMvtUI, LigneConsultationMvtUIView, bool> e)
    {
      if (e.CurrentValue)
      {
        // The totals are kept incrementally, and a null total is read as 0. For example, a debit
        // total of 100 with a 40 debit line unchecked becomes 60.
        TotalLettrageDebit = TotalLettrageDebit.GetValueOrDefault() + e.EntityView.MontantDebit.GetValueOrDefault();
        TotalLettrageCredit = TotalLettrageCredit.GetValueOrDefault() + e.EntityView.MontantCredit.GetValueOrDefault();
      }
      else
      {
        TotalLettrageDebit = TotalLettrageDebit.GetValueOrDefault() - e.EntityView.MontantDebit.GetValueOrDefault();
        TotalLettrageCredit = TotalLettrageCredit.GetValueOrDefault() - e.EntityView.MontantCredit.GetValueOrDefault();
      }

      // A total that falls back to 0 is stored as null rather than 0. Unchecking the last 60 debit
      // line in the example above gives null.
      if (TotalLettrageDebit.GetValueOrDefault() == 0)
      {
        TotalLettrageDebit = null;
      }

      if (TotalLettrageCredit.GetValueOrDefault() == 0)
      {
        TotalLettrageCredit = null;
      }

      // The totals above are updated for every change, including bulk ones. The lettering logic
      // below runs only for a change the user makes on a single line.
      if (!States.IsActive(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel))
      {
        // Si une ligne coché était non liée à un LettrageUI (c'est à dire qu'elle a encore la valeur "" pour CodeLettrage)
        // alors on active la partie lettrage
        ActiverLettrageSiNecessaire();

        // Message pour le mode consultation
        if (e.CurrentValue)
        {
          // A line that already belongs to a lettering, outside modification mode, pulls in all
          // lines of that lettering. The bulk state stops their own Changed events from repeating
          // this, and the finally block clears the state even if an exception is thrown.
          if (e.EntityView.LettrageId.HasValue && !LettrageManuelUIManager.EstModificationLettrage)
          {
            States.Include(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
            try
            {
              // On s'occupe des autres lignes liées au lettrage
              var listeMvtLettrage = LettrageManuelUIManager.ObtenirListeMvtIdPourCodeLettrage(e.EntityView.LettrageId.Value);
              CocherLigneLettrage(listeMvtLettrage, e.EntityView.CodeLettrage, false);

              // Selecting a partial lettering switches straight into modification.
              if (e.EntityView.EstLettragePartiel.Value)
              {
                ModifierLettrage();
              }

              // For an unbalanced lettering, the service says whether anomalies exist on it. If
              // they do, the lettering is opened for modification. If not, a warning about the
              // consultation period is shown and the selection is undone. A failed service result
              // is handled by CheckBusinessResult.
              if (!ControlerEquilibreLettrage())
              {
                var businessResult = ServiceProviderHelper<ILettrageService>.Instance.VerifierExisteAnomaliesSurLettrage(DossierId, e.EntityView.LettrageId.Value);
                if (businessResult.IsSuccess)
                {
                  if (businessResult.Value)
                  {
                    DialogBox.Warning(ConsultationGLUIRules.ObtenirResource("LettrageSelectionneDesequilibre"));
                    ModifierLettrage();
                  }
                  else
                  {
                    DialogBox.Warning(ConsultationGLUIRules.ObtenirResource("LettrageSelectionneDesequilibreHorsPeriodeConsultation"));
                    DeselectionnerLettrage();
                  }
                }
                CheckBusinessResult(businessResult);
              }
            }
            finally
            {
              States.Exclude(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
            }
          }
          else
          {
            // For a new line, or any line in modification mode, a provisional code is requested.
            // Only a successful, non-empty code is written, without starting an edit. The colour
            // counter is then incremented and the line is registered with the manager.
            var businessCode = DeterminerCodeLettrageProvisoire(false);
            if (CheckBusinessResult(businessCode) && !EnumerableHelper.IsNullOrEmpty(businessCode.Value))
            {
              // On lance donc le lettrage
              e.EntityView.SetValueWithoutEdit(LigneConsultationMvtUIView.CodeLettrageProperty, businessCode.Value);
              e.EntityView.CompteurCouleurCodeLettrage++;

              // On met la ligne dans la liste des lignes concernées
              LettrageManuelUIManager.AjouterLigneSelectionnee(e.EntityView.Id);
            }
          }
        }
        else
        {
          // Unchecking a line of an existing lettering outside modification mode deselects every
          // line of that lettering, under the same bulk guard.
          if (e.EntityView.LettrageId.HasValue && !LettrageManuelUIManager.EstModificationLettrage)
          {
            States.Include(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
            try
            {
              // On s'occupe des autres lignes liées au lettrage
              var listeMvtLettrage = LettrageManuelUIManager.ObtenirListeMvtIdPourCodeLettrage(e.EntityView.LettrageId.Value);
              DeselectionnerLettrage(listeMvtLettrage);
            }
            finally
            {
              States.Exclude(LettrageManuelUIManager.EtatTraitementDeMasseLettrageManuel);
            }
          }
          else
          {
            // Sinon on supprime le lettrage
            e.EntityView.SetValueWithoutEdit(LigneConsultationMvtUIView.CodeLettrageProperty, (string)null);

            // On enleve la ligne dans la liste des lignes concernées
            LettrageManuelUIManager.SupprimerLigneSelectionnee(e.EntityView.Id);
          }
        }

        // On actualise le solde lors du changement de la ligne
        Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
        {
          // The check is queued on the current dispatcher at ApplicationIdle priority, so it runs
          // after this handler and the pending updates have finished.
          ControlerEquilibreLettrage();
        }), DispatcherPriority.ApplicationIdle);
      }
    }

    #endregion EstSelectionLettrageProperty

    #region SelectionEtatLettrageProperty

    private void SelectionEtatLettrageProperty_Changing(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangingEventArgs<Windows.Data.ItemOfEntity<ConsultationGLUI>, ConsultationGLModule, EtatLettrage> e)
    {
      // Changing the lettering state first asks whether to save pending edits. Cancel keeps the
      // old state. No discards the edits. Yes saves, and keeps the old state if the save fails.
      // Any other result lets the change go through unchanged.
      MessageBoxResult resultatSauvegarde = e.EntityView.DemanderSauvegarde();

      switch (resultatSauvegarde)
      {
        case MessageBoxResult.Cancel:
          e.CancelValue = true;
          break;
        case MessageBoxResult.No:
          e.EntityView.CancelEdit();
          break;
        case MessageBoxResult.Yes:
          if (!e.EntityView.Manager.SaveExecutedDefault(sender))
          {
            e.CancelValue = true;
          }
          break;
      }
    }

    private void SelectionEtatLettrageProperty_Changed(object sender, Windows.Data.PropertyDescription.UpdatablePropertyChangedEventArgs<Windows.Data.ItemOfEntity<ConsultationGLUI>, ConsultationGLModule, EtatLettrage> e)
    {
      // The visual filters are rebuilt for the newly selected lettering state.
      InitialiserFiltresVisuels();
    }

    #endregion SelectionEtatLettrageProperty

    #endregion ConsultationGLUIView

    #endregion ViewRules

    #region IConsultationEntryUIManager Membres

    // Retourne un BusinessResult contenant :
    // - la liste de LigneConsultationUI et
    // - le résultat de la validité des filtres
    protected override BusinessResult<List<LigneConsultationMvtUI>> ChargerListeLigneConsultationMvtInternal(FiltreConsultationMvt filtre, TypeChargementConsultationMvt typeChargement)
    {
      // Loading is delegated to the data provider, with this module passed along with the filter
      // and load type.
      return ConsultationMvtDataProvider.ChargerListeLigneConsultationMvt(filtre, this, typeChargement);
    }

    #endregion IConsultationEntryUIManager Membres

    private ContexteConsultationRechEcri ObtenirContexteRechEcritureParMontant()
    {
      ContexteConsultationRechEcri contexte = new ContexteConsultationRechEcri();

      // Each of the three values comes from the last applied filter when one exists, and from the
      // current filter fields otherwise.
      contexte.DateDebutConsultation = (DernierFiltreApplique != null) ? DernierFiltreApplique.DateDebut.Value : Filtres.DateDebut.Value;
      contexte.DateFinConsultation = (DernierFiltreApplique != null) ? DernierFiltreApplique.DateFin.Value : Filtres.DateFin.Value;
      contexte.PeriodeSituationId = (DernierFiltreApplique != null) ? DernierFiltreApplique.PeriodeSituationId : Filtres.PeriodeSituationId;

      if (ListeLigneConsultation != null && ListeLigneConsultation.CurrentItem != null)
      {
        // Debit is preferred over credit. For example, a line with no debit and a credit of 250
        // gives 250. When both are null, Montant is left unset.
        decimal? montant = ListeLigneConsultation.CurrentItem.MontantDebit.HasValue ? ListeLigneConsultation.CurrentItem.MontantDebit : ListeLigneConsultation.CurrentItem.MontantCredit;
        if (montant.HasValue)
          contexte.Montant = montant.Value;
      }

      contexte.EstAppliquerAOuverture = true;

      return contexte;
    }

    /// <summary>
    /// Retourne la liste des lignes de mouvements dont l'id se trouve dans la liste fournie en paramètre
    /// </summary>
    /// <param name="listeMvtId">Id recherchés parmi les mvts de la ligne courante</param>
    /// <returns>Liste des mvts dont l'id se trouve dans la liste fournie en paramètre </returns>
    private List<LigneConsultationMvtUIView> DonnerListeMvtView(List<Guid> listeMvtId)
    {
      // The result is never null. It is empty when there is no current item, the item has no
      // movements, or the id list is null or empty.
      var result = new List<LigneConsultationMvtUIView>();

      if (CurrentItem != null && !EnumerableHelper.IsNullOrEmpty(CurrentItem.ListeMvt) && !EnumerableHelper.IsNullOrEmpty(listeMvtId))
      {
        foreach (var mvt in CurrentItem.ListeMvt)
        {
          // Only dated movements are returned, so a listed id whose movement has no Date is
          // skipped. Contains on a List is linear, so the cost grows with movements times ids.
          if (mvt.Date.HasValue && listeMvtId.Contains(mvt.Id))
          {
            result.Add(mvt);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Méthode permettant d'actualiser les listes optimisée dans le manager de pointage
    /// </summary>
    private void ActualiserListesOptimiseesManagerPointage()
    {
      // The lists are cleared first, so that movements from a previously displayed item do not
      // remain declared.
      PointageUIManager.ViderListesOptimisees();

      if (CurrentItem != null && !EnumerableHelper.IsNullOrEmpty(CurrentItem.ListeMvt))
      {
        foreach (var mvt in CurrentItem.ListeMvt)
        {
          // A null EstHorsPeriodeOrigine counts as inside the original period, so that movement is
          // still declared.
          if (mvt.EstHorsPeriodeOrigine.HasValue && mvt.EstHorsPeriodeOrigine.Value)
            continue;

          // The pointage date is passed as DateRapprochement, together with the movement's id,
          // rapprochement id and both amounts.
          var infoMvt = new Rapprochements.Pointages.RapprochementInfoMvt()
          {
            Id = mvt.Id,
            RapprochementId = mvt.RapprochementId,
            DateRapprochement = mvt.DatePointage,
            MontantCredit = mvt.MontantCredit,
            MontantDebit = mvt.MontantDebit
          };

          PointageUIManager.DeclarerLigneMvt(infoMvt);
        }
      }
    }
  }
}
