/*
 * Manages the branches of a work programme's tree: it loads them for the first version of the
 * current programme, saves added, modified and deleted branches in one service call, creates
 * branches of four kinds, and deletes the selected branch before cleaning up the tree and choosing
 * a new selection. Selecting a branch refreshes three readable condition texts shown next to it.
 * Every service call works on ListeVersion[0] of ProgrammeCourant. The save and delete services
 * receive that version's DateModification, and it is replaced by the date each of them returns, so
 * the next call always carries the latest date. InitialiserContexte sets ProgrammeCourant, and the
 * other methods index ListeVersion[0] without checking it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
public partial class ParamBrancheProgTravailModule : UIListModule<ProgTrvBranche, ProgTrvBrancheView>, Lanlavik.Compta.Common.Contextes.IContexteInitialiseur<ContexteParamBrancheProgTrv>, IFournisseurFiltreEvolueCompta, IFournisseurDictionnaire, IArbreDeBranche
{
    /// <summary>
    /// Reacts to a new selected branch. It first syncs the list's current item, then handles three
    /// conditions (display, automatic visa, manual visa) the same way: build readable text when the
    /// condition has an assistant, otherwise clear the text. When the selection becomes null, all
    /// three texts keep their earlier values.
    /// </summary>
    private static void BrancheSelectionneeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ListOfEntities<ProgTrvBranche>, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailModule, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProgTrvBrancheView> e)
    {
        // Moves the collection view's current item to the selected branch so that the list and the
        // selection point at the same branch.
        e.EntityView.CurrentItems.MoveCurrentTo(e.EntityView.BrancheSelectionnee);
        if (e.EntityView.BrancheSelectionnee != null)
        {
            if (e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.Entity.PossedeAssistant)
            {
                BusinessResult<string> libelleClair;
                // The assistant condition is serialized, then turned into readable text. The text
                // is assigned only when CheckBusinessResult accepts the result, so on failure
                // ContenuConditionVisibilite keeps whatever the previously selected branch left
                // there.
                libelleClair = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(e.EntityView, FiltreEvolueComptaRules.SerialiserFiltreEvolue(e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionAffichage.Entity.AssistantCondition), e.EntityView);
                if (e.EntityView.CheckBusinessResult(libelleClair))
                {
                    e.EntityView.ContenuConditionVisibilite = libelleClair.Value;
                }
            }
            else
            {
                // Without an assistant the text is emptied, so a text built for the previous
                // branch is not shown for this one.
                e.EntityView.ContenuConditionVisibilite = string.Empty;
            }
            if (e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.Entity.PossedeAssistant)
            {
                BusinessResult<string> libelleClair;
                // Same pattern as the display condition, except the assistant sits one level
                // deeper, under ConditionVisaAutomatique.Condition.
                libelleClair = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(e.EntityView, FiltreEvolueComptaRules.SerialiserFiltreEvolue(e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.Entity.AssistantCondition), e.EntityView);
                if (e.EntityView.CheckBusinessResult(libelleClair))
                {
                    e.EntityView.ContenuConditionVisaAutomatique = libelleClair.Value;
                }
            }
            else
            {
                e.EntityView.ContenuConditionVisaAutomatique = string.Empty;
            }
            if (e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.Entity.PossedeAssistant)
            {
                BusinessResult<string> libelleClair;
                // Same pattern again for the manual visa condition, which also reaches its
                // assistant through Condition.
                libelleClair = FiltreEvolueComptaUIRules.ObtientLibelleClairCondition(e.EntityView, FiltreEvolueComptaRules.SerialiserFiltreEvolue(e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.ConditionVisaManuel.Condition.Entity.AssistantCondition), e.EntityView);
                if (e.EntityView.CheckBusinessResult(libelleClair))
                {
                    e.EntityView.ContenuConditionVisaManuel = libelleClair.Value;
                }
            }
            else
            {
                e.EntityView.ContenuConditionVisaManuel = string.Empty;
            }
        }
    }

    /// <summary>
    /// Save handler: added, modified and deleted branches are gathered, in that order, into a
    /// single list and sent in one call.
    /// </summary>
    private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
        List<ProgTrvBranche> listeModif;
        listeModif = new List<ProgTrvBranche>();
        listeModif.AddRange(AddedEntities);
        listeModif.AddRange(ModifiedEntities);
        listeModif.AddRange(DeletedEntities);
        // The save's success is exactly the IsSuccess of the service result, so one failure in the
        // batch fails the whole save.
        e.Success = EnregistrerListeBranche(listeModif).IsSuccess;
    }

    // Enregistre la liste des branches
    private BusinessResult EnregistrerListeBranche(List<ProgTrvBranche> listeBranche)
    {
        BusinessResult<DateTime> reponseEnregistrementListeBranche;
        // Before sending, each account interval whose BrancheId is null or empty is completed from
        // its owning branch by CompleterIntervalleCompte. Intervals that already carry an id are
        // left untouched.
        foreach (ProgTrvBranche brancheTemp in listeBranche)
        {
            foreach (ProgTrvBrancheIntervCpt progTrvBrancheIntervCpt in brancheTemp.CaracteristiquesBranche.IntervalleCompte)
            {
                // Non optimal : on est obligé de reparcourir les branches pour récupérer les id fonctionnels des branches mises à jour.
                if (GuidHelper.IsNullOrEmpty(progTrvBrancheIntervCpt.BrancheId))
                {
                    ProgTravailRules.CompleterIntervalleCompte(brancheTemp, progTrvBrancheIntervCpt);
                }
            }
        }

        // The list is sent with the Id, DomaineId and DateModification of version 0. The date goes
        // along with every save, and the service returns a new one.
        reponseEnregistrementListeBranche = ServiceProviderHelper<IParamProgTravailService>.Instance.EnregistrerListeBranche(listeBranche, this.ProgrammeCourant.ListeVersion[0].DateModification, this.ProgrammeCourant.ListeVersion[0].Id, this.ProgrammeCourant.ListeVersion[0].DomaineId);
        if (this.CheckBusinessResult(reponseEnregistrementListeBranche))
        {
            // The new date is stored only on success, so a failed save leaves the old date for the
            // next call.
            this.ProgrammeCourant.ListeVersion[0].DateModification = reponseEnregistrementListeBranche.Value;
        }
        // The result is returned even on failure; Manager_SaveExecuted reads only its IsSuccess.
        return reponseEnregistrementListeBranche;
    }

    /// <summary>
    /// Loads the branches named by the context. A null context does nothing at all. A null
    /// programme, an empty ListeVersion (Count == 0) or a null first version leaves
    /// ProgrammeCourant set but loads nothing and skips LoadExecutedDefault.
    /// </summary>
    public void InitialiserContexte(ContexteParamBrancheProgTrv contexte)
    {
        BusinessResult<List<ProgTrvBranche>> listeBranches;
        if (contexte != null)
        {
            this.ProgrammeCourant = contexte.Parametre;
            if (this.ProgrammeCourant != null && this.ProgrammeCourant.ListeVersion.Count > 0 && this.ProgrammeCourant.ListeVersion[0] != null)
            {
                VersionProgTravail progTravail = this.ProgrammeCourant.ListeVersion[0];
                listeBranches = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeProgTrvBranche(progTravail.Id, progTravail.DomaineId);
                // If the load fails, CurrentEntities is left as it was, but LoadExecutedDefault
                // still runs below.
                this.CheckBusinessResult(listeBranches);
                if (listeBranches.IsSuccess && listeBranches.Value != null)
                {
                    // Loaded branches are appended to CurrentEntities; existing entries are not
                    // cleared first.
                    this.CurrentEntities.AddRange(listeBranches.Value);
                }
                this.Manager.LoadExecutedDefault(this);
            }
        }
    }

    #region OuvrirAccueilCommand

    /// <summary>
    /// Gets a <see cref="Lanlavik.Windows.Input.ViewCommand"/> that returns to the previous vizualisation form.
    /// </summary>
    public ViewCommand OuvrirAccueilCommand
    {
        get { return this.GetValue<ViewCommand>(OuvrirAccueilCommandProperty); }
    }

    /// <summary>
    /// Goes back to the programme form. The current form is closed first, and the programme form
    /// opens only when Close returns true, so a refused close keeps the user on this form.
    /// </summary>
    private static void OuvrirAccueilCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailModule> e)
    {
        ContexteParamBrancheProgTrv context;
        if (UIManager.DefaultPresenter.CurrentForm.Close())
        {
            // The new context carries the current programme, so the programme form reopens on the
            // same programme.
            context = new ContexteParamBrancheProgTrv(e.EntityView.ProgrammeCourant);
            ParamProgTravailFormProxy.Instance.Show(context);
        }
    }
    #endregion OuvrirAccueilCommand

    #region CreerBrancheCycleCommand

    public ViewCommand CreerBrancheCycleCommand
    {
        get { return this.GetValue<ViewCommand>(CreerBrancheCycleCommandProperty); }
    }

    /// <summary>
    /// This command and the three below it differ only in the ProgTrvBrancheType they pass to
    /// CreerBranche: Cycle, Chapitre, Question or FeuilleTravail.
    /// </summary>
    private static void CreerBrancheCycleCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailModule> e)
    {
        e.EntityView.CreerBranche(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType.Cycle);
    }
    #endregion CreerBrancheCycleCommand

    #region CreerBrancheChapitreCommand

    public ViewCommand CreerBrancheChapitreCommand
    {
        get { return this.GetValue<ViewCommand>(CreerBrancheChapitreCommandProperty); }
    }

    private static void CreerBrancheChapitreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailModule> e)
    {
        e.EntityView.CreerBranche(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType.Chapitre);
    }
    #endregion CreerBrancheChapitreCommand

    #region CreerBrancheQuestionCommand

    public ViewCommand CreerBrancheQuestionCommand
    {
        get { return this.GetValue<ViewCommand>(CreerBrancheQuestionCommandProperty); }
    }

    private static void CreerBrancheQuestionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailModule> e)
    {
        e.EntityView.CreerBranche(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType.Question);
    }
    #endregion CreerBrancheQuestionCommand

    #region CreerBrancheFeuilTrvCommand

    public ViewCommand CreerBrancheFeuilTrvCommand
    {
        get { return this.GetValue<ViewCommand>(CreerBrancheFeuilTrvCommandProperty); }
    }

    private static void CreerBrancheFeuilTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailModule> e)
    {
        e.EntityView.CreerBranche(Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.ProgTrvBrancheType.FeuilleTravail);
    }
    #endregion CreerBrancheFeuilTrvCommand

    #region SupprimerBrancheCommand

    public ViewCommand SupprimerBrancheCommand
    {
        get { return this.GetValue<ViewCommand>(SupprimerBrancheCommandProperty); }
    }

    /// <summary>
    /// Deletes the selected branch. Each step runs only when the one before succeeds: rights check,
    /// user confirmation, saving pending edits, the service deletion, local cleanup of the tree and
    /// lists, and finally a new selection.
    /// </summary>
    private static void SupprimerBrancheCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailModule> e)
    {
        BusinessResult reponseVerification;
        BusinessResult<DateTime> reponseSuppressionBranche;
        Nullable<Guid> idFonctionnelBrancheParentSuppression;
        Nullable<Guid> idFonctionnelBranchePrecedentSuppression;
        // Rights depend on the status of version 0 and on the perimeter ids of the user, the
        // current programme and the current version.
        reponseVerification = ProgTravailRules.VerifierDroitModificationBranche(e.EntityView.ProgrammeCourant.ListeVersion[0].Statut, e.EntityView.UtilisateurPerimetreId, e.EntityView.ProgrammeCourantPerimetreId, e.EntityView.VersionCourantePerimetreId);
        if (e.EntityView.CheckBusinessResult(reponseVerification))
        {
            // The confirmation message shows the branch's code and label. Any answer other than OK
            // ends the command with nothing changed.
            if ((DialogBox.Confirm("ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.MessageSupprimerBranche", new object[] { e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.Code, e.EntityView.BrancheSelectionnee.CaracteristiquesBranche.Libelle }) == MessageBoxResult.OK))
            {
                // The wait status is enabled just before the try block, and the finally block
                // clears it even if a step throws.
                Wait.EnableWaitStatus();
                try
                {
                    // Modifie la branche courante si nécessaire
                    if ((!e.EntityView.IsModifying && e.EntityView.CurrentItems.IsEditing == false) || e.EntityView.Manager.SaveExecutedDefault(e.EntityView))
                    {
                        // The parent and previous-sibling ids are read before the deletion and
                        // passed to SePositionnerDansArbreApresSuppressionBranche at the end.
                        idFonctionnelBrancheParentSuppression = e.EntityView.BrancheSelectionnee.IdFonctionnelParent;
                        idFonctionnelBranchePrecedentSuppression = e.EntityView.BrancheSelectionnee.IdFonctionnelPrecedent;
                        reponseSuppressionBranche = ServiceProviderHelper<IParamProgTravailService>.Instance.SupprimerBranche(e.EntityView.BrancheSelectionnee.Entity, e.EntityView.ProgrammeCourant.ListeVersion[0].DateModification);
                        // The deletion result is merged into the verification result, so the
                        // single CheckBusinessResult below covers both.
                        reponseVerification.Merge(reponseSuppressionBranche);
                        if (e.EntityView.CheckBusinessResult(reponseVerification))
                        {
                            ProgTrvBrancheView brancheSupprimee;
                            BusinessResult<List<ProgTrvBranche>> brBranches;
                            // The view matching the selected branch's IdFonctionnel is removed
                            // from ArbreDeBranche here. Its entity is removed from CurrentEntities
                            // by the loop further down.
                            brancheSupprimee = e.EntityView.CurrentItems.FirstOrDefault(br => br.IdFonctionnel == e.EntityView.BrancheSelectionnee.IdFonctionnel);
                            if (brancheSupprimee != null)
                            {
                                e.EntityView.ArbreDeBranche.Remove(brancheSupprimee);
                            }

                            // Recharge la liste de toutes les branches
                            // Récupère les fils restants pour les supprimer
                            brBranches = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeProgTrvBranche(e.EntityView.ProgrammeCourant.ListeVersion[0].Id, e.EntityView.ProgrammeCourant.ListeVersion[0].DomaineId);
                            // The reloaded list serves only as the reference of which branches
                            // still exist; it is not put into CurrentEntities. If the reload
                            // fails, the next sibling is not relinked and no descendants are
                            // removed locally.
                            if (e.EntityView.CheckBusinessResult(brBranches) && brBranches.Value != null)
                            {
                                ProgTrvBranche brancheSuivanteSupprimee;
                                // Mis à jour de la prochaine branche (celle n'étant plus liée sur la branche supprimée)
                                brancheSuivanteSupprimee = e.EntityView.CurrentEntities.Find(
                                        br => GuidHelper.IsEqual(br.IdFonctionnelPrecedent, e.EntityView.BrancheSelectionnee.IdFonctionnel));
                                // Relinks the chain of siblings. For example, with siblings A, B,
                                // C where C's previous is B, deleting B sets
                                // C.IdFonctionnelPrecedent to A's id.
                                if (brancheSuivanteSupprimee != null)
                                {
                                    brancheSuivanteSupprimee.IdFonctionnelPrecedent = e.EntityView.BrancheSelectionnee.IdFonctionnelPrecedent;
                                }

                                // Suppression de la branche supprimée et des enfants de l'arbre
                                foreach (ProgTrvBrancheView brancheSupprimeeEtEnfants in e.EntityView.CurrentItems.Where(br => !brBranches.Value.Exists(b => GuidHelper.IsEqual(b.IdFonctionnel, br.IdFonctionnel))).ToList())
                                {
                                    // Every local view whose IdFonctionnel is absent from the
                                    // reloaded list is removed from both CurrentEntities and
                                    // ArbreDeBranche, which covers the deleted branch and any
                                    // children removed with it on the service side. The loop runs
                                    // over a ToList snapshot because it removes items from the
                                    // collections it was built from.
                                    e.EntityView.CurrentEntities.Remove(brancheSupprimeeEtEnfants.Entity);
                                    e.EntityView.ArbreDeBranche.Remove(brancheSupprimeeEtEnfants);
                                }
                            }

                            // Mis à jour de la date modification
                            e.EntityView.ProgrammeCourant.ListeVersion[0].DateModification = reponseSuppressionBranche.Value;

                            // Mis à jour de la liste
                            e.EntityView.Refresh();

                            // Mis à jour de l'état des commandes
                            e.EntityView.ControlerCommand.Refresh();

                            // MiseAJourBranches is raised only when it has subscribers, and it
                            // carries empty event args.
                            if (e.EntityView.MiseAJourBranches != null)
                            {
                                e.EntityView.MiseAJourBranches(e.EntityView, new MajBrancheProgTrvEventArgs());
                            }

                            e.EntityView.SePositionnerDansArbreApresSuppressionBranche(idFonctionnelBrancheParentSuppression, idFonctionnelBranchePrecedentSuppression);
                        }
                    }
                }
                finally
                {
                    Wait.DisableWaitStatus();
                }
            }
        }
    }

    /// <summary>
    /// Chooses the selection after a deletion. The previous sibling comes first; without one, the
    /// parent; without either, the first displayed branch. When BranchesPourAffichage is empty,
    /// BrancheSelectionnee is not changed.
    /// </summary>
    private void SePositionnerDansArbreApresSuppressionBranche(Nullable<Guid> idFonctionnelBrancheParentBrancheSupprimee, Nullable<Guid> idFonctionnelBranchePrecedentBrancheSupprimee)
    {
        ProgTrvBrancheView brancheSelect;
        if (this.BranchesPourAffichage.Count() != 0)
        {
            brancheSelect = null;
            // Mis à jour du sélectionné dans l'arbre
            if (idFonctionnelBranchePrecedentBrancheSupprimee.HasValue)
            {
                // Branche de même niveau : suppression premier frère
                brancheSelect = this.CurrentItems.Where(b => GuidHelper.IsEqual(b.IdFonctionnel, idFonctionnelBranchePrecedentBrancheSupprimee.Value)).First();
            }
            else if (idFonctionnelBrancheParentBrancheSupprimee.HasValue)
            {
                // Fils de la branche à supprimer : positionnement parent
                brancheSelect = this.CurrentItems.Where(b => GuidHelper.IsEqual(b.IdFonctionnel, idFonctionnelBrancheParentBrancheSupprimee.Value)).First();
            }
            // Mieux vaut sélectionner le premier que rien du tout
            if (brancheSelect == null)
            {
                // First() never returns null, so this fallback is reached only when both ids are
                // null, for example a root branch with no previous sibling.
                brancheSelect = this.BranchesPourAffichage.First();
            }
            this.BrancheSelectionnee = brancheSelect;
        }
    }
    #endregion SupprimerBrancheCommand

    #region AfficherOrphelinsCommand

    public ViewCommand AfficherOrphelinsCommand
    {
        get { return this.GetValue<ViewCommand>(AfficherOrphelinsCommandProperty); }
    }

    #endregion AfficherOrphelinsCommand
}
}
