/*
 * Defines the commands of the control dossier consultation module, with their enable rules and
 * actions, and builds the parameters and branch objects they need. Each command is a ViewCommand
 * read from its property, with a static CanExecute handler deciding its state from the current
 * grid row and the period status, and an Execute handler calling into the module. Several rules
 * walk the branch tree through DonnerBranche and IdFonctionnelParent. The module field
 * _dernierPeriodeIdApplique supplies the period for cycle navigation and for the branches built
 * here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;


using Lanlavik.CFGIP.Common.Modules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

using Microsoft.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions
{
    public partial class ConsultationDossierControleModule
        : CFGIPListAvecFiltreModule<DossierControleBrancheUI, DossierControleBrancheUIView, CriteresDossierControle, CriteresDossierControleView>,
            IPerioBrancheManager<DossierControleBrancheUI>, IFournisseurUtilisateur, IInfoBrancheConsultation, IFournisseurCommentairesCompteUI, INotificationModule, IContexteInitialiseur<ContexteInformationRevision>, IVueModule
    {
        public void InitialiserLookupNavigationCycle(CycleRevisionLookupParams param)
        {
            // Two ways to fill the parameters. A normal dossier reuses the current ProgTrvPerio
            // lookup and the last applied period. An EstDossierEtalon dossier has no lookup, so it
            // gets an empty ProgTrvPerio and resolves its period from the filters or from the
            // stored work period.
            if (EstDossierEtalon == false)
            {
                param.ProgTrvPerio = this.ProgTrvPerioLookupCourant;
                param.PeriodeId = _dernierPeriodeIdApplique;
                if (this.ProgTrvPerioLookupCourant != null)
                {
                    // The dossier comes from the lookup when there is one. Otherwise it falls back
                    // to the current dossier context, so DossierId is filled in both cases.
                    param.DossierId = this.ProgTrvPerioLookupCourant.DossierId;
                }
                else
                {
                    ContextDossierCourant contexte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                    param.DossierId = contexte.DossierCourant.Id;
                }
                // Cycle reloading is only forwarded on this path. The other path always sets it to
                // false.
                param.EstCycleARecharger = estMAJCycleDemande;
            }
            else
            {
                ContextDossierCourant contexte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
                param.DossierId = contexte.DossierCourant.Id;
                param.ProgTrvPerio = new ProgTrvPerio();
                param.EstCycleARecharger = false;
                if (Filtres != null)
                {
                    // Filters take priority. The work period is loaded only when no filter object
                    // exists yet.
                    param.PeriodeId = Filtres.PeriodeId;
                }
                else
                {
                    BusinessResult<PeriodeTravail> resPeriodeTravail = ChargerPeriodeTravail(param.DossierId, TypePeriodeTravail.Corrigee);
                    // If the check fails, PeriodeId keeps whatever value the caller put in param.
                    if (CheckBusinessResult(resPeriodeTravail))
                    {
                        Guid? idFonctionnelDerniereDemande = resPeriodeTravail.Value.PeriodeId;
                        if (idFonctionnelDerniereDemande.HasValue)
                        {
                            param.PeriodeId = resPeriodeTravail.Value.PeriodeId.Value;
                        }
                        else
                        {
                            // With no period id on the work period, the period is found by the
                            // work period's end date. If that load fails too, PeriodeId stays
                            // unchanged.
                            BusinessResult<Periode> resPeriodeMax = PeriodeDataProvider.ChargerPeriodeParDtFin(param.DossierId, resPeriodeTravail.Value.DateFin.Value);
                            if (CheckBusinessResult(resPeriodeMax))
                            {
                                param.PeriodeId = resPeriodeMax.Value.Id;
                            }
                        }
                    }
                }
            }
        }

        protected override CriteresDossierControle CreerFiltreEntity()
        {
            // VueModule is initialised with this module as owner before the default filter values
            // are applied to a fresh criteria object.
            VueModule.InitializeModuleOwner(this, null, true, true);

            var model = new CriteresDossierControle();
            ValoriserFiltreParDefaut(model);
            return model;
        }

        #region Propriétés publiques

        public Guid? IdFonctionnelCycleCourant
        {
            get { return GetValue(IdFonctionnelCycleCourantProperty); }
            set { SetValue(IdFonctionnelCycleCourantProperty, value); }
        }

        public Guid? CycleCourantId
        {
            get { return GetValue(CycleCourantIdProperty); }
            set { SetValue(CycleCourantIdProperty, value); }
        }

        [DependOn("EstDossierEtalon")]
        [DependOn("Filtres.TousCycles")]
        public RightType EstSelectionCycleAccessible
        {
            get
            {
                // The default is Hidden. Update is given only to a normal dossier whose filter
                // does not select all cycles. GetValueOrDefault makes a null TousCycles count as
                // false, so a normal dossier with TousCycles null gives Update.
                RightType result = RightType.Hidden;
                if (!this.EstDossierEtalon && Filtres.TousCycles.GetValueOrDefault() == false)
                {
                    result = RightType.Update;
                }

                return result;
            }
        }

        public string TitreFenetre
        {
            get { return GetValue(TitreFenetreProperty); }
            set { SetValue(TitreFenetreProperty, value); }
        }
        #endregion

        /// <summary>
        /// Walks from the current row up to the root through IdFonctionnelParent, AND-ing the visa
        /// check of every branch met. One branch for which
        /// ControlerEtatVisaDossierControleBrancheUI returns true is enough to forbid creation.
        /// Assumes a current item exists, which the CanExecute caller checks first.
        /// </summary>
        private bool CommandeCreationFeuilleAutorisee()
        {
            DossierControleBrancheUI branche = (DossierControleBrancheUI)CurrentItems.CurrentItem.UpdatedEntity;
            bool editionAutorisee = true;
            do
            {
                // Chapter branches are left out of the visa check. For a chain sheet, question,
                // cycle, chapter, only the first three are tested.
                if (branche.BrancheType != ProgTrvBrancheType.Chapitre)
                {
                    editionAutorisee &= !ConsultationDossierControlUIRules.ControlerEtatVisaDossierControleBrancheUI(branche);
                }

                if (branche.IdFonctionnelParent.HasValue)
                {
                    branche = DonnerBranche(branche.IdFonctionnelParent.Value);
                }
                else
                {
                    // A branch with no parent ends the loop, and so does a parent that
                    // DonnerBranche does not return.
                    branche = null;
                }
            }
            while (branche != null);

            // Even with every ancestor passing, creation also needs the period to be available in
            // the period/branch context.
            return editionAutorisee && ConsultationDossierControlUIRules.ControlerPeriodeDisponible(ContextePerioBrancheManager);
        }

        public ViewCommand ActualiserCommand
        {
            get { return GetValue(ActualiserCommandProperty); }
        }

        private static void ActualiserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            // Refreshes the dossier with both flags true. Creating an out-of-programme question
            // refreshes with both false.
            e.EntityView.ActualiserDossierControle(true, true);
        }

        [DependOn("CurrentItems.CurrentItem.IdFonctionnelCycle")]
        [DependOn("CurrentItems.CurrentItem.IdFonctionnelChapitre")]
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand AjouterCommentaireCommand
        {
            get { return GetValue(AjouterCommentaireCommandProperty); }
        }

        /// <summary>
        /// CanExecute stays at its default unless all conditions hold. The row must belong to a
        /// cycle and a chapter, and its period must be neither visaed nor closed.
        /// </summary>
        private static void AjouterCommentaireCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem != null
                && !e.EntityView.CurrentItems.CurrentItem.IdFonctionnelCycle.IsNullOrEmpty()
                && !e.EntityView.CurrentItems.CurrentItem.IdFonctionnelChapitre.IsNullOrEmpty()
                && !e.EntityView.EstPeriodeVisee
                && !e.EntityView.EstPeriodeCloturee)
            {
                e.CanExecute = true;
            }
        }

        private static void AjouterCommentaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.AjouterCommentaire();
        }

        [DependOn("CurrentItems.CurrentItem.IdFonctionnelCycle")]
        [DependOn("CurrentItems.CurrentItem.IdFonctionnelChapitre")]
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand SupprimerCommentaireCommand
        {
            get { return GetValue(SupprimerCommentaireCommandProperty); }
        }

        /// <summary>
        /// Same conditions as adding a comment, plus the row's comment right must be Update. A row
        /// with a read-only comment right can therefore receive a comment but not lose one.
        /// </summary>
        private static void SupprimerCommentaireCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem != null
                && !e.EntityView.CurrentItems.CurrentItem.IdFonctionnelCycle.IsNullOrEmpty()
                && !e.EntityView.CurrentItems.CurrentItem.IdFonctionnelChapitre.IsNullOrEmpty()
                && !e.EntityView.EstPeriodeVisee
                && !e.EntityView.EstPeriodeCloturee
                && (e.EntityView.CurrentItems.CurrentItem.DroitModifCommentaire == RightType.Update))
            {
                e.CanExecute = true;
            }
        }

        private static void SupprimerCommentaireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.SupprimerCommentaire();
        }

        #region CopierTableauCommand

        public ViewCommand CopierTableauCommand
        {
            get { return GetValue(CopierTableauCommandProperty); }
        }

        private static void CopierTableauCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            if (!e.EntityView.EstPeriodeVisee || !e.EntityView.EstPeriodeCloturee)
            {
                e.CanExecute = true;
            }
        }

        private static void CopierTableauCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            if (e.EntityView.DataGridDossierControle != null)
            {
                // The current selected item and selection mode are saved so the user's selection
                // can be put back after copying.
                object tempItem = e.EntityView.DataGridDossierControle.SelectedItem;
                DataGridSelectionMode tempSelectionMode = e.EntityView.DataGridDossierControle.SelectionMode;
                try
                {
                    // Extended mode is set so that SelectAll selects every row and not a single
                    // one. The standard Copy command then runs with the grid as target and copies
                    // the whole table.
                    e.EntityView.DataGridDossierControle.SelectionMode = DataGridSelectionMode.Extended;
                    e.EntityView.DataGridDossierControle.SelectAll();
                    System.Windows.Input.ApplicationCommands.Copy.Execute(null, e.EntityView.DataGridDossierControle);
                }
                finally
                {
                    e.EntityView.DataGridDossierControle.UnselectAll();
                    e.EntityView.DataGridDossierControle.SelectedItem = tempItem;
                    e.EntityView.DataGridDossierControle.SelectionMode = tempSelectionMode;
                }
            }
        }
        #endregion

        #region OuvrirConsultationBalClientCommand

        public ViewCommand OuvrirConsultationBalClientCommand
        {
            get { return GetValue(OuvrirConsultationBalClientCommandProperty); }
        }

        private static void OuvrirConsultationBalClientCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            // The balance forms open through the static proxy instance, whatever the selected row.
            UIFormProxy<ConsultationBalClientFormProxy>.Instance.ShowBalClient();
        }
        #endregion

        #region OuvrirConsultationBalFourCommand

        public ViewCommand OuvrirConsultationBalFourCommand
        {
            get { return GetValue(OuvrirConsultationBalFourCommandProperty); }
        }

        private static void OuvrirConsultationBalFourCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            UIFormProxy<ConsultationBalFourFormProxy>.Instance.ShowBalFour();
        }
        #endregion

        #region OuvrirConsultationBalRevisionCommand

        public ViewCommand OuvrirConsultationBalRevisionCommand
        {
            get { return GetValue(OuvrirConsultationBalRevisionCommandProperty); }
        }

        private static void OuvrirConsultationBalRevisionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            UIFormProxy<ConsultationBalRevisionFormProxy>.Instance.ShowBalRevision();
        }
        #endregion

        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand ViserCommand
        {
            get { return GetValue(ViserCommandProperty); }
        }

        private static void ViserCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            // Only a current row is needed here. Any further visa rules are left to
            // PoserVisaManuelView.
            e.CanExecute = (e.EntityView.CurrentItems.CurrentItem != null);
        }

        private static void ViserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.PoserVisaManuelView();
            // After the visa is posed, the row raises a notification that its visa state changed.
            // Commands listing EtatVisa in DependOn, such as sheet creation and out-of-programme
            // questions, depend on that state.
            e.EntityView.CurrentItems.CurrentItem.NotifierEtatVisaModifie();
        }

        [DependOn("CurrentItems.CurrentItem.IdFonctionnelCycle")]
        [DependOn("CurrentItems.CurrentItem.IdFonctionnelChapitre")]
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand VisaNonApplicableCommand
        {
            get { return GetValue(VisaNonApplicableCommandProperty); }
        }

        private static void VisaNonApplicableCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {

            // Non-applicable visas target structural branches: any type except Feuille and
            // Question. This is the opposite of the super-visa rule below.
            e.CanExecute = ((e.EntityView.CurrentItems.CurrentItem != null)
                            && ((e.EntityView.CurrentItems.CurrentItem.BrancheType != Administrations.Enumerations.ProgTrvBrancheType.Feuille)
                                && (e.EntityView.CurrentItems.CurrentItem.BrancheType != Administrations.Enumerations.ProgTrvBrancheType.Question)));
        }

        private static void VisaNonApplicableCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.PoserVisaNonApplicable();
        }

        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.BrancheType")]
        public ViewCommand SuperViserCommand
        {
            get { return GetValue(SuperViserCommandProperty); }
        }

        private static void SuperViserCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.PoserSuperVisaView();
        }

        private static void SuperViserCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            // Super-visa needs the RevisionSupervision right and a Feuille or Question row. The
            // right is checked through the static rights manager, not a per-row right.
            e.CanExecute = ((e.EntityView.CurrentItems.CurrentItem != null)
                            && (ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionSupervision) &&
                                ((e.EntityView.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Feuille) ||
                                 (e.EntityView.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Question))));
        }

        [DependOn("CurrentItems.CurrentItem.EtatVisa")]
        [DependOn("CurrentItems.CurrentItem.EtatSuperVisa")]
        [DependOn("CurrentItems.CurrentPosition")]
        public ViewCommand SelectionModeAjoutFeuilTrvCommand
        {
            get { return GetValue(SelectionModeAjoutFeuilTrvCommandProperty); }
        }

        private static void SelectionModeAjoutFeuilTrvCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            // Sheet creation is never enabled on an EstDossierEtalon dossier or without a current
            // row. Otherwise the result of the upward visa walk in
            // CommandeCreationFeuilleAutorisee decides.
            if (!e.EntityView.EstDossierEtalon && e.EntityView.CurrentItems.CurrentItem != null)
            {
                e.CanExecute = e.EntityView.CommandeCreationFeuilleAutorisee();
            }
        }

        private static void SelectionModeAjoutFeuilTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            e.EntityView.AjouterFeuilTrvDossier();
        }

        #region AjouterQuestionHorsProgTrvCommand
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatVisa")]
        [DependOn("CurrentItems.CurrentItem.EtatSuperVisa")]
        public ViewCommand AjouterQuestionHorsProgTrvCommand
        {
            get { return GetValue(AjouterQuestionHorsProgTrvCommandProperty); }
        }

        private static void AjouterQuestionHorsProgTrvCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationDossierControleModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem != null)
            {
                // Only a question, or a direct child of a question, can take an out-of-programme
                // question. For a child, the question is its parent, reached through
                // IdFonctionnelParent.
                if (e.EntityView.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Question || e.EntityView.CurrentItems.CurrentItem.BrancheParenteType == ProgTrvBrancheType.Question)
                {
                    DossierControleBrancheUI branche = new DossierControleBrancheUI();

                    if (e.EntityView.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Question)
                    {
                        branche = (DossierControleBrancheUI)e.EntityView.CurrentItems.CurrentItem.UpdatedEntity;
                    }
                    else
                    {
                        branche = e.EntityView.DonnerBranche(e.EntityView.CurrentItems.CurrentItem.IdFonctionnelParent.Value);
                    }
                    DossierControleBrancheUI brancheCycle = e.EntityView.DonnerBrancheCycle(branche);
                    // The question and its cycle branch are passed together to
                    // PossedeBrancheVisee. The command is enabled when that rule returns true and
                    // the row is not on a visaed or closed period.
                    List<DossierControleBrancheUI> listeBranches = new List<DossierControleBrancheUI>(2);
                    listeBranches.Add(branche);
                    listeBranches.Add(brancheCycle);
                    e.CanExecute = !e.EntityView.CurrentItems.CurrentItem.EstSurPeriodeViseeOuCloturee  && ConsultationDossierControlUIRules.PossedeBrancheVisee(listeBranches);
                }
            }
        }

        private static void AjouterQuestionHorsProgTrvCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationDossierControleModule> e)
        {
            // Pending edits are validated and saved first. If that fails, no creation dialog
            // opens.
            if (e.EntityView.ValiderEtSauvegarder())
            {
                DossierControleBrancheUI branche;
                if (e.EntityView.CurrentItems.CurrentItem.BrancheType == ProgTrvBrancheType.Question)
                {
                    branche = (DossierControleBrancheUI)e.EntityView.CurrentItems.CurrentItem.UpdatedEntity;
                }
                else
                {
                    branche = e.EntityView.DonnerBranche(e.EntityView.CurrentItems.CurrentItem.IdFonctionnelParent.Value);
                }

                // The new branch gets type QuestionHorsProgTrv and hangs under the question
                // resolved just above, the same way the enable rule resolves it.
                BrancheSpecifiqueDossierUI brancheSpecifique = e.EntityView.ConstruireBrancheSpeciqueDossierUICreee(branche, ProgTrvBrancheType.QuestionHorsProgTrv);

                if (UIFormProxy<GestionQuestionHorsProgTrvFormProxy>.Instance.OuvrirModaleCreationQuestion(brancheSpecifique) == DialogResult.OK)
                {
                    //le rafraichissement total se fait pour calculer l'indexation.
                    e.EntityView.ActualiserDossierControle(false, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Construit la branche spécifique au dossier à créer sous la question donnée : nouvel identifiant,
        /// rattachée à la question, à son cycle et à son chapitre, placée après le dernier enfant de la question.
        /// </summary>
        /// <param name="question">La question à laquelle la branche est rattachée</param>
        /// <param name="typeBranche">Le type de la branche à créer</param>
        /// <returns>La branche spécifique à créer</returns>
        private BrancheSpecifiqueDossierUI ConstruireBrancheSpeciqueDossierUICreee(DossierControleBrancheUI question, ProgTrvBrancheType typeBranche)
        {
            // Both identifiers are new Guids. When the question has no child yet,
            // IdFonctionnelPrecedent becomes Guid.Empty through GetValueOrDefault. The period is
            // the module's last applied one, not a value taken from the question.
            return new BrancheSpecifiqueDossierUI()
            {
                Id = Guid.NewGuid(),
                IdFonctionnel = Guid.NewGuid(),
                BrancheType = typeBranche,
                IdFonctionnelParent = question.IdFonctionnel,
                IdFonctionnelCycle = question.IdFonctionnelCycle,
                IdFonctionnelChapitre = question.IdFonctionnelChapitre,
                IdFonctionnelPrecedent = question.IdFonctionnelDernierEnfant.GetValueOrDefault(),
                PeriodeId = _dernierPeriodeIdApplique
            };
        }

        /// <summary>
        /// Construit la branche spécifique au dossier à modifier à partir de la branche donnée.
        /// </summary>
        /// <param name="branche">La branche du dossier de contrôle</param>
        /// <returns>La branche spécifique à modifier</returns>
        private BrancheSpecifiqueDossierUI ConstruireBrancheSpecifiqueDossierUIModifiee(DossierControleBrancheUI branche)
        {
            // The branch's IdTechnique becomes Id and its IdFonctionnel is kept, so the object
            // points to the existing branch. A null IdFonctionnelPrecedent becomes Guid.Empty, and
            // PeriodeId comes from the module rather than from the branch.
            return new BrancheSpecifiqueDossierUI()
            {
                Id = branche.IdTechnique,
                IdFonctionnel = branche.IdFonctionnel,
                BrancheType = branche.BrancheType,
                Code = branche.CodeBranche,
                Libelle = branche.Libelle,
                EstSpecifiqueExo = branche.EstSpecifiqueExo,
                IdFonctionnelParent = branche.IdFonctionnelParent,
                IdFonctionnelCycle = branche.IdFonctionnelCycle,
                IdFonctionnelChapitre = branche.IdFonctionnelChapitre,
                IdFonctionnelPrecedent = branche.IdFonctionnelPrecedent.GetValueOrDefault(),
                PeriodeId = _dernierPeriodeIdApplique
            };
        }

        #region ModifierQuestionHorsProgTrvCommand
        /// <summary>
        /// Depends on the same row position and visa states as the add command, so its state
        /// follows the same selection and visa changes.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        [DependOn("CurrentItems.CurrentItem.EtatVisa")]
        [DependOn("CurrentItems.CurrentItem.EtatSuperVisa")]
        public ViewCommand ModifierQuestionHorsProgTrvCommand
        {
            get { return GetValue(ModifierQuestionHorsProgTrvCommandProperty); }
        }
        #endregion
    }
}
