/*
 * Builds the contexts that the balance consultation passes to the general ledger and
 * account-transfer screens, and records account visas set from the balance grid. Each builder
 * reads its criteria from DernierFiltreApplique when it is set and falls back to Filtres
 * otherwise. This keeps the opened screen in line with the balance on display rather than with
 * unapplied edits. ViserDeviserCpt groups the selected rows, builds one request and sends it to
 * IBalanceStreamingService. On success it updates the visa columns, sends a visa notification,
 * reapplies the secondary filter when needed and restores the grid position.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Virements.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.Enumerations;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances
{
  public partial class ConsultationBalanceModule : CFGIPItemAvecFiltreModule<ConsultationBalanceUI, ConsultationBalanceUIView, CriteresConsultationBalanceUI, CriteresConsultationBalanceUIView>, IContexteInitialiseur<ContexteInformationBal>, ISelectionPeriodeTravail, IVueModule, INotificationModule, IConsultationBalanceModule, ICtrlCommentaire
  {
    #region Méthodes
    #region FonctionsGLs
    /// <summary>
    /// Returns the general ledger opening context for the selected balance row. The account code
    /// stays empty when the grid has no current account. idFoncCycle starts as a fresh Guid and is
    /// replaced only when a by-cycle balance matches a revision interval.
    /// </summary>
    protected ContexteInformationGL ObtenirContexteOuvrirGL()
    {
      String compteCode = string.Empty;
      if (!CurrentItem.Comptes.IsNullOrEmpty() && CurrentItem.Comptes.CurrentItem != null)
      {
        compteCode = CurrentItem.Comptes.CurrentItem.CompteCode;
      }
      List<IntervalleDetail> listeIntervalle = new List<IntervalleDetail>();
      Guid idFoncCycle = Guid.NewGuid();
      // The displayed balance type decides whether revision intervals apply, so it comes from the
      // applied filter and not from pending criteria.
      TypeBalance TypeBalanceVisualisée = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.TypeBalance : this.Filtres.TypeBalance;
      // For a general balance, or when no revision intervals are loaded, an empty interval list is
      // passed on and the ledger gets no interval restriction.
      if (TypeBalanceVisualisée != TypeBalance.General && !this.Filtres.ListeIntervCptCycleRevision.IsNullOrEmpty())
      {
        this.TraiterFiltreBalanceRevision(listeIntervalle, TypeBalanceVisualisée, ref idFoncCycle);
      }
      DateTime? dtDebut = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.DtConsultationDebut : this.Filtres.DtConsultationDebut;
      DateTime? dtFin = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.DtConsultationFin : this.Filtres.DtConsultationFin;
      ModeFiscalGestion modeFiscal = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.ModeFiscalGestion : this.Filtres.ModeFiscalGestion;
      Guid? periodeId = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.PeriodeSituationId : this.Filtres.PeriodeSituationId;
      // Dates, fiscal mode and period follow the applied filter, but EstCalculExtraComptable is
      // read from Filtres directly. The argument after periodeId is passed as null.
      return ConsultationGLModuleBase.ObtenirContexteOuvertureGL(compteCode, dtDebut, dtFin, periodeId, null, modeFiscal, this.Filtres.EstCalculExtraComptable, listeIntervalle, idFoncCycle);
    }
    /// <summary>
    /// Fills listeIntervalle from the first revision interval whose Code equals the selected cycle
    /// or class code, then stops because of the break. If no interval matches, the list and
    /// idFoncCycle keep the values the caller gave them.
    /// </summary>
    private void TraiterFiltreBalanceRevision(List<IntervalleDetail> listeIntervalle, TypeBalance typeBalanceVisualisée, ref Guid idFoncCycle)
    {
      Int16? intervCycleRevision = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.CodeIntervCyclesOuClassesBalance : this.Filtres.CodeIntervCyclesOuClassesBalance;
      foreach (IntervalleCompte interv in this.Filtres.ListeIntervCptCycleRevision)
      {
        if (intervCycleRevision == interv.Code)
        {
          // Clearing here means only the details of the matched interval reach the ledger context.
          listeIntervalle.Clear();
          Boolean estDansIntervalle = false;
          // The detail objects are padded in place, so the completed bounds stay on the entries
          // held by Filtres.ListeIntervCptCycleRevision after this call.
          foreach (IntervalleDetail intervDet in interv.ListeIntervalle)
          {
            // CurrentItem.Comptes.CurrentItem may be null here; like
            // ObtenirContexteOuvrirGL, no centralising account is used then.
            String compteCentral = CurrentItem.Comptes.CurrentItem != null ? CurrentItem.Comptes.CurrentItem.CompteCentralisateur : null;
            // The flag is set at the first detail that contains the centralising account and
            // short-circuits the check for the later details. An empty or null centralising
            // account never sets it.
            if (!string.IsNullOrEmpty(compteCentral) && !estDansIntervalle && IntervalleRules.EstDansIntervalleDetail(compteCentral, intervDet))
            {
              estDansIntervalle = true;
            }
            // Start bounds use ZEROCOMPLETION and end bounds use NEUFCOMPLETION, each to the
            // folder's TailleNumeroCompte length, so both bounds are compared at full account
            // length.
            intervDet.CompteDebut = CompteRules.CompleterCompte(intervDet.CompteDebut, CaractereCompletionCompte.ZEROCOMPLETION, (Int32)ContextDossierCourantHelper.Instance.TailleNumeroCompte);
            intervDet.CompteFin = CompteRules.CompleterCompte(intervDet.CompteFin, CaractereCompletionCompte.NEUFCOMPLETION, (Int32)ContextDossierCourantHelper.Instance.TailleNumeroCompte);
          }
          // The same padded detail instances are added, not copies.
          listeIntervalle.AddRange(interv.ListeIntervalle);
          if (estDansIntervalle)
          {
            // When the centralising account falls inside the interval, an extra range built from
            // its radical is appended so its auxiliary accounts are included too.
            listeIntervalle.Add(this.ObtenirIntervalleCompteDuCentralisateur(interv));
          }
          if (typeBalanceVisualisée == TypeBalance.ParCycle && !this.ListeCycleRevision.IsNullOrEmpty())
          {
            // The code is used as a 1-based position in ListeCycleRevision. For example, code 3
            // selects the entry at index 2, whose IdFonctionnel becomes the cycle id.
            idFoncCycle = ListeCycleRevision[intervCycleRevision.Value - 1].IdFonctionnel; 
          }
          break;
        }
      }
    }

    /// <summary>
    /// Builds a range from the radical of the current account's centralising account: its first
    /// TailleRadicalTiers characters, completed with ZEROCOMPLETION for the start and ZCOMPLETION
    /// for the end. It is only reached when TraiterFiltreBalanceRevision found a non-empty
    /// centralising account on a non-null current row.
    /// </summary>
    private IntervalleDetail ObtenirIntervalleCompteDuCentralisateur(IntervalleCompte interv)
    {
      String compteCentral = CurrentItem.Comptes.CurrentItem.CompteCentralisateur.Substring(0, (Int32)this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleRadicalTiers);
      return new IntervalleDetail()
        {
          CompteDebut = CompteRules.CompleterCompte(compteCentral, CaractereCompletionCompte.ZEROCOMPLETION, (Int32)ContextDossierCourantHelper.Instance.TailleNumeroCompte),
          CompteFin = CompteRules.CompleterCompte(compteCentral, CaractereCompletionCompte.ZCOMPLETION, (Int32)ContextDossierCourantHelper.Instance.TailleNumeroCompte)
        };
    }
    #endregion
    #region FonctionsÉcritures
    /// <summary>
    /// Builds the transfer context for the current balance account. Errors from the exercise loads
    /// are merged into the result, but Value is always set, so callers must inspect the merged
    /// result before using the context.
    /// </summary>
    protected BusinessResult<VirmtMvtSurCptContexte> ObtenirContexteVmrtCpt()
    {
      BusinessResult<VirmtMvtSurCptContexte> br = new BusinessResult<VirmtMvtSurCptContexte>();
      VirmtMvtSurCptContexte virmtMouvementContexte = new VirmtMvtSurCptContexte()
      {
        Key = Guid.NewGuid(),
        NbMvtsCpt = 0,
        SommeMontantAVirer = 0,

      };
      // The folder id comes from the UI context and is used for both exercise loads and for the
      // helper call.
      Guid dossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this).DossierId;
      virmtMouvementContexte.CompteOrigineId = CurrentItem.Comptes.CurrentItem.CompteId;
      // Period, extra-accounting flag and fiscal mode come from Filtres, whereas the dates below
      // prefer DernierFiltreApplique.
      virmtMouvementContexte.PeriodeSituationId = Filtres.PeriodeSituationId;
      virmtMouvementContexte.EstExtraComptable = Filtres.EstCalculExtraComptable;
      virmtMouvementContexte.FiltreBalClasseJournal = Filtres.ModeFiscalGestion;
      virmtMouvementContexte.ObjectProvider = this;

      // 1 Récupérer l'exercice actif aux dates demandées.
      BusinessResult<Exercice> brExer = ExerciceDataProvider.ChargerExerciceParDate(dossierId, this.DernierFiltreApplique != null ? this.DernierFiltreApplique.DtConsultationFin.GetValueOrDefault() : Filtres.DtConsultationFin.GetValueOrDefault());
      br.Merge(brExer);
      // ExerciceId stays unset when no exercise covers the end date. The second load below is then
      // skipped.
      if (CheckBusinessResult(brExer) && brExer.Value != null)
      {
        virmtMouvementContexte.ExerciceId = brExer.Value.Id;
      }

      DateTime dateFiltreExerInf = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.DtConsultationDebut.GetValueOrDefault() : Filtres.DtConsultationDebut.GetValueOrDefault();
      DateTime dateFiltreExerSup = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.DtConsultationFin.GetValueOrDefault() : Filtres.DtConsultationFin.GetValueOrDefault();

      // Remains at DateTime's default value when no exercise is found or loaded, and is passed as
      // such to the helper.
      DateTime finEXercicePossible = new DateTime();
      // 2 Récupérer l'exercice sur lequel les dates sont pas comprises. Les dates peuvent tomber sur 2 exercice différents.
      if (virmtMouvementContexte.ExerciceId.HasValue)
      {
        // Reloads the exercise by its id only to read its end date DtFin.
        BusinessResult<Exercice> brExeVirm = ExerciceDataProvider.ChargerExercice(dossierId, virmtMouvementContexte.ExerciceId.GetValueOrDefault());
        br.Merge(brExeVirm);
        if (CheckBusinessResult(brExeVirm) && brExeVirm.Value != null)
        {
          finEXercicePossible = brExeVirm.Value.DtFin;
        }
      }
      // The helper's result is merged, so its errors join those of both exercise loads.
      br.Merge(VirementCompteHelper.InitialiserContexteVrmtDepuisBalance(virmtMouvementContexte, dossierId, finEXercicePossible, dateFiltreExerInf, dateFiltreExerSup));
      br.Value = virmtMouvementContexte;
      return br;
    }
    #endregion
    #region Pointage/Lettrage
    #region Visa
    /// <summary>
    /// Méthode qui met à jour l'état qui référence l'état du visa streaming.
    /// </summary>
    /// <param name="visaStreaming"></param>
    private void ActualiserVisaStreaming(CptPerioVisaStreaming visaStreaming)
    {
      BusinessResult<CptPerioVisa> brCptPerioVisa;

      // Toggles the visa. NonVise and Devise become a manual Vise stamped with the current time
      // and collaborator, and their withdrawal fields come back from EffacerInfoRetraitVisa. Vise
      // gets withdrawal info from ValoriserInfoRetraitVisa and takes its new state from that
      // result. Any other state is left untouched.
      switch (visaStreaming.EtatVisa)
      {
        case EtatVisa.NonVise:
        case EtatVisa.Devise:
          visaStreaming.EtatVisa = EtatVisa.Vise;
          visaStreaming.OrigineVisa = OrigineVisa.Manuel;
          visaStreaming.DtPoseVisa = DateTime.Now;
          visaStreaming.UtilisateurPoseVisa = UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur;
          brCptPerioVisa = RevisionsRules.EffacerInfoRetraitVisa(RevisionsRules.ConvertirVisaStreamingEnVisa(visaStreaming));
          if (CheckBusinessResult(brCptPerioVisa) && brCptPerioVisa.Value != null)
          {
            visaStreaming.DtRetraitVisa = brCptPerioVisa.Value.DtRetraitVisa;
            visaStreaming.UtilisateurRetraitVisa = brCptPerioVisa.Value.UtilisateurRetraitVisa;
          }
          break;
        case EtatVisa.Vise:
          visaStreaming.OrigineVisa = OrigineVisa.Manuel;
          // If the rule fails, the visa keeps the Vise state and only OrigineVisa changes to
          // Manuel.
          brCptPerioVisa = RevisionsRules.ValoriserInfoRetraitVisa(RevisionsRules.ConvertirVisaStreamingEnVisa(visaStreaming), UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur);
          if (CheckBusinessResult(brCptPerioVisa) && brCptPerioVisa.Value != null)
          {
            visaStreaming.EtatVisa = brCptPerioVisa.Value.EtatVisa;
            visaStreaming.DtRetraitVisa = brCptPerioVisa.Value.DtRetraitVisa;
            visaStreaming.UtilisateurRetraitVisa = brCptPerioVisa.Value.UtilisateurRetraitVisa;
          }
          break;
      }
    }

    /// <summary>
    /// Méthode qui construit et renvoie un visa streaming.
    /// </summary>
    /// <param name="compteId"></param>
    /// <returns></returns>

    private CptPerioVisaStreaming CreerVisaStreaming(Guid compteId)
    {
      // Builds a new visa that is already set, with a fresh Id, and takes domain and folder from
      // the UI context.
      CptPerioVisaStreaming compteEcritureVisaStreaming = new CptPerioVisaStreaming();
      compteEcritureVisaStreaming.DomaineId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdDomaine;
      compteEcritureVisaStreaming.DossierId = UIContextBase<EntreeComptaUIContext>.GetContext(this).IdEntreprise;
      compteEcritureVisaStreaming.Id = Guid.NewGuid();
      compteEcritureVisaStreaming.CompteId = compteId;
      Guid? periodeSituationId = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.PeriodeSituationId : this.Filtres.PeriodeSituationId;
      // An empty or missing situation period falls back to IdPeriodeP.
      if (!GuidHelper.IsNullOrEmpty(periodeSituationId))
      {
        compteEcritureVisaStreaming.PeriodeId = periodeSituationId.Value;
      }
      else
      {
        compteEcritureVisaStreaming.PeriodeId = this.IdPeriodeP;
      }
      // The visa type depends on two flags. Neither set gives VisaClient, EstPrest alone gives
      // Visa1, and EstSupervision set, with or without EstPrest, gives VisaSuperviseur.
      if (!EstPrest && !EstSupervision)
      {
        compteEcritureVisaStreaming.TypeVisa = TypeVisa.VisaClient;
      }
      else if (EstPrest && !EstSupervision)
      {
        compteEcritureVisaStreaming.TypeVisa = TypeVisa.Visa1;
      }
      else
      {
        compteEcritureVisaStreaming.TypeVisa = TypeVisa.VisaSuperviseur;
      }

      compteEcritureVisaStreaming.EtatVisa = EtatVisa.Vise;
      compteEcritureVisaStreaming.OrigineVisa = OrigineVisa.Manuel;
      compteEcritureVisaStreaming.DtPoseVisa = DateTime.Now;
      compteEcritureVisaStreaming.UtilisateurPoseVisa = UIContextBase<EntreeComptaUIContext>.GetContext(this).CodeCollaborateur;
      compteEcritureVisaStreaming.DtRetraitVisa = new DateTime(1901, 1, 1);
      compteEcritureVisaStreaming.OrigineVisa = OrigineVisa.Manuel;
      return compteEcritureVisaStreaming;
    }
    /// <summary>
    /// Méthode valorisant le visa streaming en fonction du visa en base.
    /// </summary>
    /// <param name="visa"></param>
    /// <param name="compteId"></param>
    /// <returns></returns>
    private CptPerioVisaStreaming ValoriserVisaParamVisaBal(CptPerioVisa visa, Guid compteId)
    {
      CptPerioVisaStreaming visaStreaming;
      // Makes sure the current row's entity owns a visa list, so later additions of visas have a
      // list to go into.
      if (this.CurrentItem.Comptes.CurrentItem.Entity.ListeCptPerioVisa == null)
      {
        List<CptPerioVisa> lstCptPerioVisa = new List<CptPerioVisa>();
        this.CurrentItem.Comptes.CurrentItem.Entity.ListeCptPerioVisa = lstCptPerioVisa;
      }

      // A null visa or one with an empty Id means none is stored yet, so a new one is created for
      // compteId. Otherwise the stored visa is converted and toggled, and compteId is not used.
      if (visa == null || visa.Id.IsNullOrEmpty())
      {
        //Remplissage contexte Ajouter visa
        visaStreaming = CreerVisaStreaming(compteId);
      }
      else
      {
        //Remplissage contexte Ajour info visa
        visaStreaming = RevisionsRules.ConvertirVisaEnVisaStreaming(visa);
        ActualiserVisaStreaming(visaStreaming);
      }
      return visaStreaming;
    }
    #endregion
    #region Viser plusieurs comptes
    //Permet d'ajouter le focus sur la cellule de viser et dévisé de l'ecriture apres avoir cocher.
    public event System.EventHandler<System.EventArgs> ObtenirFocusSurCelluleApresViser;
    /// <summary>
    /// Permet de faire appel à la méthode d'enregistrement get de visa depuisBAl
    /// elle va valoriser des listes necessaire à l'appel du service puis mettre à jour les données.
    /// </summary>
    /// <param name="listeVisa"></param>
    /// <param name="listeCompte"></param>
    /// <param name="typeAction"></param>
    public void ViserDeviserCpt(List<CptPerioVisa> listeVisa, List<CompteConsultationBalanceUIView> listeCompte, TypeActionVisaCptMulti typeAction)
    {
      // The current row and position are captured before saving, because the refresh after the
      // save can replace the row instances.
      CompteConsultationBalanceUIView itemCourantAvantViser = CurrentItem.Comptes.CurrentItem;
      Int32 currentPosition = CurrentItem.Comptes.CurrentPosition;
      // In centralising mode the visa is applied to every grid row sharing the selected account
      // id.
      Boolean estTraitementSpecifCptCentra = this.DernierFiltreApplique != null ? this.DernierFiltreApplique.ModeFiltreCptAuxDetaille == ModeDetailCompte.Centralisateur : this.Filtres.ModeFiltreCptAuxDetaille == ModeDetailCompte.Centralisateur;
      Dictionary<Guid, List<CompteConsultationBalanceUIView>> dicoCompteAViser = ConstruireDictionnaireCompteAViser(listeCompte, estTraitementSpecifCptCentra);
      ParamVisaBalance param = CreerParamEnregistrerVisaDepuisBal(listeCompte, listeVisa, dicoCompteAViser, typeAction);
      // The request object is built even for an empty selection, but the service is only called
      // when at least one account is selected.
      if (listeCompte.HasElement())
      {
        ResponseBase br = ServiceProviderHelper<IBalanceStreamingService>.Instance.EnregistreVisaDepuisBAL(param);
        if (CheckBusinessResult(br.Br))
        {
          MAJVisaVisuel(listeCompte, param, dicoCompteAViser);
          //Appliquer le refresh si les comptes en balances ne sont plus visible du fait de leur changement d'état.
          if (Filtres.EtatCompteVisa != EtatCompteVisa.ToutAfficher)
          {
            // When the filter hides accounts by visa state, lines whose state changed may no
            // longer match, so the secondary filter is reapplied.
            MiseAJourFiltreSecondaire();
          }
          // Supervision mode is reset after each successful save, so the next visa created by
          // CreerVisaStreaming is no longer a supervisor visa unless the flag is set again.
          EstSupervision = false;
          RepositionnerFocusApresViserCompte(itemCourantAvantViser, currentPosition);
        }
        else
        {
          // On failure, a refresh error is attached to the current grid row rather than to the
          // selected accounts.
          CompteConsultationBalanceUI compte = CurrentItem.Comptes.CurrentItem.Entity;
          CurrentItem.Comptes.CurrentItem.CheckBusinessError(() => compte, BusinessErrorKindsCompta.Balance.BalanceCompteARafraichir, BusinessErrorResCompta.Balance.BalanceCompteARafraichir);
        }
      }
    }

    /// <summary>
    /// Groups the selection by CompteId, and a repeated id keeps only its first occurrence. In
    /// normal mode each list holds the selected row itself. In centralising mode the lists start
    /// empty and are filled with every row of CurrentItem.Comptes that has the same CompteId. For
    /// example, selecting two rows with id A gives one key A.
    /// </summary>
    private Dictionary<Guid, List<CompteConsultationBalanceUIView>> ConstruireDictionnaireCompteAViser(List<CompteConsultationBalanceUIView> listeCompte, Boolean estTraitementSpecifCptCentra)
    {
      Dictionary<Guid, List<CompteConsultationBalanceUIView>> dicoCompteAViser = new Dictionary<Guid, List<CompteConsultationBalanceUIView>>();
      List<CompteConsultationBalanceUIView> lstView = null;

      foreach (CompteConsultationBalanceUIView compteCour in listeCompte)
      {
        if (!dicoCompteAViser.ContainsKey(compteCour.CompteId))
        {
          lstView = new List<CompteConsultationBalanceUIView>();
          if (!estTraitementSpecifCptCentra && !dicoCompteAViser.ContainsKey(compteCour.CompteId))
          {
            lstView.Add(compteCour);
          }
          dicoCompteAViser.Add(compteCour.CompteId, lstView);
        }
      }

      // Only rows currently in CurrentItem.Comptes whose id was selected are added, so unselected
      // accounts are never added.
      if (estTraitementSpecifCptCentra)
      {
        List<CompteConsultationBalanceUIView> lstVIew = null;
        foreach (CompteConsultationBalanceUIView compteCour in CurrentItem.Comptes)
        {
          if (dicoCompteAViser.TryGetValue(compteCour.CompteId, out lstVIew))
          {
            lstVIew.Add(compteCour);
          }
        }
      }
      return dicoCompteAViser;
    }
    private void RepositionnerFocusApresViserCompte(CompteConsultationBalanceUIView itemCourantAvantViser, Int32 currentPosition)
    {
      // Puisque l'Entity est stocké dans l'ItemState des collections, il n'est pas possible de réutiliser un UIView dans une 
      // autre collection. C'est pour cette raison que l'on calcul la position. Voir AJ-2022/05689 pour la règle fonctionnelle.
      // C'est rien, mais ça requiert du code. Dommage que la CollectionEntry ne possède pas un tryMoveCurrentTo().
      if (!CurrentItem.Comptes.MoveCurrentTo(itemCourantAvantViser))
      {
        // When the previous row is gone, the old position is reused if it still fits in the
        // filtered rows. For example, position 5 with FilteredCount 4 gives 3 < 5, so the grid
        // moves to the last row.
        if (CurrentItem.Comptes.FilteredCount - 1 < currentPosition || !CurrentItem.Comptes.MoveCurrentToPosition(currentPosition))
        {
          CurrentItem.Comptes.MoveCurrentToLast();
        }
      }
      // The focus event is raised only when a current row remains, for example not when the
      // filtered grid is empty.
      if (this.CurrentItem.Comptes.CurrentItem != null)
      {
        ObtenirFocusSurCelluleApresViser(this.CurrentItem.Comptes.CurrentItem, new EventArgs());
      }
    }

    /// <summary>
    /// Updates the grid after a successful save. ListeCptPerioVisaStreaming is paired with
    /// listeCompte by index, so both must stay in the same order.
    /// </summary>
    private void MAJVisaVisuel(List<CompteConsultationBalanceUIView> listeCompte, ParamVisaBalance param, Dictionary<Guid, List<CompteConsultationBalanceUIView>> dicoCompteAViser)
    {
      //Mettre à jour la notification désigné en paramètre de l'eretour 
      NotificationManager.AjouterMessageAEnvoyer(TypeMessageNotification.EvenementGestionVisa);
      // The visa notification is queued and sent before the rows are updated.
      NotificationManager.EnvoyerMessages();
      //affecter la valeur du visa par int
      for (Int32 i = 0; i < param.ListeCptPerioVisaStreaming.Count; i++)
      {
        // The visa type selects which visa property, visa list entry and state column of the row
        // are refreshed from the saved visa.
        switch (param.ListeCptPerioVisaStreaming[i].TypeVisa)
        {
          case TypeVisa.Visa1:
            listeCompte[i].VisaColla1 = RevisionsRules.ConvertirVisaStreamingEnVisa(param.ListeCptPerioVisaStreaming[i]);
            AjouterVisaAListe(listeCompte[i], listeCompte[i].VisaColla1);
            //Mise à jour de EtatVisaColla de la ligne de compte
            listeCompte[i].EtatVisaColla = listeCompte[i].VisaColla1.EtatVisa;
            break;
          case TypeVisa.VisaClient:
            listeCompte[i].VisaClient = RevisionsRules.ConvertirVisaStreamingEnVisa(param.ListeCptPerioVisaStreaming[i]);
            AjouterVisaAListe(listeCompte[i], listeCompte[i].VisaClient);
            //Mise à jour de EtatVisaClient de la ligne de compte
            listeCompte[i].EtatVisaClient = listeCompte[i].VisaClient.EtatVisa;
            break;
          case TypeVisa.VisaSuperviseur:
            listeCompte[i].Supervisa = RevisionsRules.ConvertirVisaStreamingEnVisa(param.ListeCptPerioVisaStreaming[i]);
            AjouterVisaAListe(listeCompte[i], listeCompte[i].Supervisa);
            //Mise à jour de EtatSupervisa de la ligne de compte
            listeCompte[i].EtatSupervisa = listeCompte[i].Supervisa.EtatVisa;
            break;
        }
        //Met à jour la cohérence dans le cas d'un compte centralisateur 
        MajAffichageVsolriTixte(listeCompte[i], dicoCompteAViser);
      }
    }
    #endregion
    #region Interface lettrage
    #endregion
    #endregion
    #endregion
  }
}
