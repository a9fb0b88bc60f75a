/*
 * Connects the contract consultation screen's commands to the module. One handler adds a
 * CommandBinding for each routed command, pairing an action with a CanExecute predicate built from
 * the module's selection checks. Each ViewCommand property is read through GetValue, and its
 * static handlers reach the module instance through e.EntityView. Selection helpers tell the
 * closing-lines tab apart from the contract list, so one command acts on whichever list is
 * current. The posting and deletion methods share one guard sequence: require a fiscal year, work
 * out whether the selected period has a visa, run the business rules, and only then open the
 * transfer window or call the entry services, refreshing the consultation afterwards.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Input;

    using Lanlavik.Compta.ComptaGenerale.Common;
    using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
    using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Data;
    using static Lanlavik.Windows.DialogBox;

    /// <content>
    /// Cette partie concerne la définition des commandes
    /// </content>
    public partial class ConsultationContratsModule
    {
        /// <summary>
        /// Fills e.CommandBindings for the manager; each CanExecute lambda is re-evaluated whenever
        /// WPF requeries commands, so enabled states follow the current selection with no extra
        /// wiring.
        /// </summary>
        private void Manager_NeedCommandBindings(object sender, Lanlavik.Windows.Data.GetCommandBindingsEventArgs e)
        {
            // Contract detail, line information and the contract form (bound further down) are
            // enabled from selection checks: detail needs a valid first selected contract, while
            // information and the form need exactly one valid selected contract.
            e.CommandBindings.Add(new CommandBinding(Commandes.AfficherDetailContratCommand, (sender1, e1) => this.LancerDetailContratCourant(), (sender1, e1) => e1.CanExecute = this.VerifierPremierContratSelectionValide()));
            e.CommandBindings.Add(new CommandBinding(Commandes.InformationLigneCommand, this.LancerAffichageCommentaire, (sender1, e1) => e1.CanExecute = this.VerifierUnSeulContratSelectionneValide()));
            // Editing entries and editing the closing each have their own availability check; the
            // consultation-return bindings below only depend on EntityContext being set.
            e.CommandBindings.Add(new CommandBinding(Commandes.ModificationMouvementsCommand, (sender1, e1) => this.ModificationMouvements(), (sender1, e1) => e1.CanExecute = this.VerifierModificationMouvementsPossible()));
            e.CommandBindings.Add(new CommandBinding(Commandes.ModificationClotureCommand, (sender1, e1) => this.ModificationCloture(), (sender1, e1) => e1.CanExecute = this.VerifierModicationCloturePossible()));
            // Back to consultation: pending edits are saved and the tab returns to read mode; only while a contract is being edited.
            e.CommandBindings.Add(new CommandBinding(Commandes.PasserEnConsultationCommand, (sender1, e1) => this.SaveExecutedDefault(EnumModeModification.PasserEnLecture), (sender1, e1) => e1.CanExecute = this.EntityContext != null));
            // The closing tab's return command has the same action and condition as the general
            // one, so both save through SaveExecutedDefault in read mode.
            e.CommandBindings.Add(new CommandBinding(Commandes.PasserEnConsultationClotureCommand, (sender1, e1) => this.SaveExecutedDefault(EnumModeModification.PasserEnLecture), (sender1, e1) => e1.CanExecute = this.EntityContext != null));
            // This routed preferences binding is always enabled, whereas PreferencesContratCommand
            // further down asks AfficherPreferencesCanExecute.
            e.CommandBindings.Add(new CommandBinding(Preference.ManagerPreferenceContrat.PreferencesCommand, (sender1, e1) => this.AfficherPreferences(), (sender1, e1) => e1.CanExecute = true));
            e.CommandBindings.Add(new CommandBinding(Commandes.LancerContratModificationSituationCommand, this.LancerFicheContrat, (sender1, e1) => e1.CanExecute = this.VerifierUnSeulContratSelectionneValide()));
            // F9 is attached to the shared command object's InputGestures, not to this binding,
            // before the binding is registered.
            Commandes.LancerGrandLivreContratCourantSituationCommand.InputGestures.Add(new KeyGesture(System.Windows.Input.Key.F9));
            // GetContratsCourant must return at least one item, and the list of the current tab
            // must not have more than one row selected.
            e.CommandBindings.Add(new CommandBinding(Commandes.LancerGrandLivreContratCourantSituationCommand, (sender1, e1) => LancerGrandLivreContratCourant(), (sender1, e1) => e1.CanExecute = this.GetContratsCourant().Any() && !this.EstListeCouranteMultiSelection()));
            // Option purchase and termination act on Contrats.CurrentItem; their CanExecute logic
            // lives in the instance methods LancerRachatCanExecute and
            // LancerResiliationCanExecute.
            e.CommandBindings.Add(new CommandBinding(Commandes.LancerLeveeOptionCommand, (sender1, e1) => Contrats.CurrentItem.Racheter(), this.LancerRachatCanExecute));
            e.CommandBindings.Add(new CommandBinding(Commandes.LancerResiliationCommand, (sender1, e1) => Contrats.CurrentItem.Resilier(), this.LancerResiliationCanExecute));
            // The cancellation variants hand the current contract row to static checks on
            // ContratConsultationContratVisuelView to decide availability.
            e.CommandBindings.Add(new CommandBinding(Commandes.LancerLeveeOptionAnnulationCommand, (sender1, e1) => Contrats.CurrentItem.RacheterAnnulation(), (sender1, e1) => e1.CanExecute = ContratConsultationContratVisuelView.VerifierRachatAnnulationPossible(Contrats.CurrentItem)));
            e.CommandBindings.Add(new CommandBinding(Commandes.LancerResiliationAnnulationCommand, (sender1, e1) => Contrats.CurrentItem.ResilierAnnulation(), (sender1, e1) => e1.CanExecute = ContratConsultationContratVisuelView.VerifierResiliationAnnulationPossible(Contrats.CurrentItem)));
            // Opens the schedule-detail form modally for the entity behind the current closing
            // line; LigneClotureConsultationContratVisuelView decides whether that line allows it.
            e.CommandBindings.Add(new CommandBinding(Commandes.DetailCalculChargeCommand, (sender1, e1) => Lanlavik.Windows.UIFormProxy<DetailEcheancesV2FormProxy>.Instance.ShowModal(this.LignesCloture.CurrentItem.Entity), (sender1, e1) => e1.CanExecute = LigneClotureConsultationContratVisuelView.VerifierAfficherDetailPossible(this.LignesCloture.CurrentItem)));
            e.CommandBindings.Add(new CommandBinding(Commandes.AffecterUnEtablissementCommand, this.AffecterUnEtablissement, (sender1, e1) => e1.CanExecute = this.VerifierPremierContratSelectionValide()));
            e.CommandBindings.Add(new CommandBinding(Commandes.RealiserVirementCompteACompteCommand, this.RealiserVirementCompteACompte, (sender1, e1) => e1.CanExecute = this.EstPossibleRealiserVirementCompteACompte()));
            // F7 triggers copying the end account in the filter, enabled by the filter's own
            // check.
            Commandes.FiltreCompteFinRecopieF7Command.InputGestures.Add(new KeyGesture(System.Windows.Input.Key.F7));
            e.CommandBindings.Add(new CommandBinding(Commandes.FiltreCompteFinRecopieF7Command, (sender1, e1) => this.Filtre.LancerRecopieCompteFin(), (sender1, e1) => e1.CanExecute = this.Filtre.VerifierPossibleRecopieCompteFin()));
            // Visa on a single entity has its own check, while showing the module visa comment is
            // always enabled.
            e.CommandBindings.Add(new CommandBinding(Commandes.PoserAnnulerVisaEntiteCommand, (sender1, e1) => this.PoserAnnulerVisaEntite(), (sender1, e1) => e1.CanExecute = this.PoserAnnulerVisaEntitePossible()));
            e.CommandBindings.Add(new CommandBinding(Commandes.AfficherCommentaireVisaModuleCommand, this.AfficherCommentaireVisaModule, (sender1, e1) => e1.CanExecute = true));
            // Associating a document requires a valid first selected contract and a single
            // selection, because the association targets just one contract.
            e.CommandBindings.Add(new CommandBinding(Commandes.AssocierDissocierDocumentCommand, (sender1, e1) => this.AssocierDocumentGED(), (sender1, e1) => e1.CanExecute = this.VerifierPremierContratSelectionValide() && !this.EstListeCouranteMultiSelection()));
            // Ctrl+F8 views documents under the same single-selection rule as association.
            Commandes.VisualiserDocumentCommand.InputGestures.Add(new KeyGesture(System.Windows.Input.Key.F8, ModifierKeys.Control));
            e.CommandBindings.Add(new CommandBinding(Commandes.VisualiserDocumentCommand, (sender1, e1) => this.VisualiserDoc(), (sender1, e1) => e1.CanExecute = this.VerifierPremierContratSelectionValide() && !this.EstListeCouranteMultiSelection()));
            // Copying the table forwards to the standard ApplicationCommands.Copy through
            // ExecuteIfCan, so the copy itself still depends on that command's own availability.
            e.CommandBindings.Add(new CommandBinding(Commandes.CopierTableauCommand, (sender1, e1) => ApplicationCommands.Copy.ExecuteIfCan(), (sender1, e1) => e1.CanExecute = true));
        }

        /// <summary>
        /// Chooses which contract's documents to show: outside the closing tab it is
        /// Contrats.CurrentItem; on the closing tab the contract is looked up by the current
        /// closing line's ContratId, and FirstOrDefault yields null when Contrats holds no contract
        /// with that id.
        /// </summary>
        private void VisualiserDoc()
        {
            if (this.EnumIndexOngletCourant != EnumIndexCourant.OngletCloture)
            {
                GEDHelper.Visualiser<ContratConsultationContratVisuel, ContratConsultationContratVisuelView>(Contrats.CurrentItem, this.ServiceGEDInteropVisu);
            }
            else
            {
                GEDHelper.Visualiser<ContratConsultationContratVisuel, ContratConsultationContratVisuelView>(Contrats.FirstOrDefault(x => x.ContratId.Equals(this.LignesCloture.CurrentItem.ContratId)), this.ServiceGEDInteropVisu);
            }
        }

        /// <summary>
        /// Returns true only when the list of the current tab has more than one selected item; a
        /// null SelectedItems counts as no multi-selection. Example: on the closing tab with two
        /// closing lines selected the result is true, whatever is selected in Contrats.
        /// </summary>
        private bool EstListeCouranteMultiSelection()
        {
            if (this.EnumIndexOngletCourant == EnumIndexCourant.OngletCloture)
            {
                return this.LignesCloture.SelectedItems != null && this.LignesCloture.SelectedItems.HasMoreOneElement();
            }

            return Contrats.SelectedItems != null && Contrats.SelectedItems.HasMoreOneElement();
        }

        /// <summary>
        /// After the association call, the stored document count is recomputed from GedDocuments,
        /// falling back to 0 when the collection or its Items is null, so the count matches what
        /// the association left behind.
        /// </summary>
        private void AssocierDocumentGED()
        {
            GEDHelper.AssocierPourConsultation<ContratConsultationContratVisuel, ContratConsultationContratVisuelView>(Contrats.CurrentItem);
            Contrats.CurrentItem.GedDocumentsItemsCount =
                Contrats.CurrentItem.GedDocuments == null || Contrats.CurrentItem.GedDocuments.Items == null
                    ? 0
                    : Contrats.CurrentItem.GedDocuments.Items.Count;
        }

        /// <summary>
        /// Read through GetValue on its property descriptor; the static Execute handler that
        /// follows receives the module as e.EntityView.
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand LancerContratAjoutSituationCommand
        {
            get { return GetValue(LancerContratAjoutSituationCommandProperty); }
        }

        /// <summary>
        /// No CanExecute handler for this command appears here, unlike the posting and deletion
        /// commands below.
        /// </summary>
        private static void LancerContratAjoutSituationCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationContratsModule> e)
        {
            e.EntityView.LancerFicheContratAjout();
        }

        public Lanlavik.Windows.Input.ViewCommand PassageEcrituresLoyersContratCommand
        {
            get { return GetValue(PassageEcrituresLoyersContratCommandProperty); }
        }

        /// <summary>
        /// Rent-only posting, complete posting and both deletion commands share
        /// VerifierPassageEcritureContrat as their CanExecute rule.
        /// </summary>
        private static void PassageEcrituresLoyersContratCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationContratsModule> e)
        {
            e.CanExecute = e.EntityView.VerifierPassageEcritureContrat();
        }

        private static void PassageEcrituresLoyersContratCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationContratsModule> e)
        {
            e.EntityView.LancerPassageEcrituresLoyersContrat();
        }

        public Lanlavik.Windows.Input.ViewCommand PassageEcrituresCompletContratCommand
        {
            get { return GetValue(PassageEcrituresCompletContratCommandProperty); }
        }

        private static void PassageEcrituresCompletContratCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationContratsModule> e)
        {
            e.CanExecute = e.EntityView.VerifierPassageEcritureContrat();
        }

        private static void PassageEcrituresCompletContratCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationContratsModule> e)
        {
            e.EntityView.LancerPassageEcrituresCompletContrat();
        }

        public Lanlavik.Windows.Input.ViewCommand SupprimerEcrituresLoyersContratCommand
        {
            get { return GetValue(SupprimerEcrituresLoyersContratCommandProperty); }
        }

        private static void SupprimerEcrituresLoyersContratCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationContratsModule> e)
        {
            e.CanExecute = e.EntityView.VerifierPassageEcritureContrat();
        }

        private static void SupprimerEcrituresLoyersContratCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationContratsModule> e)
        {
            e.EntityView.SupprimerEcrituresLoyersContratCommandExecute();
        }

        public Lanlavik.Windows.Input.ViewCommand SupprimerEcrituresOdClotureEtRetraitementContratCommand
        {
            get { return GetValue(SupprimerEcrituresOdClotureEtRetraitementContratCommandProperty); }
        }

        private static void SupprimerEcrituresOdClotureEtRetraitementContratCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationContratsModule> e)
        {
            e.CanExecute = e.EntityView.VerifierPassageEcritureContrat();
        }

        private static void SupprimerEcrituresOdClotureEtRetraitementContratCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationContratsModule> e)
        {
            e.EntityView.SupprimerEcrituresODClotureEtRetraitementCommandExecute();
        }

        public Lanlavik.Windows.Input.ViewCommand ControleDesEcartsCommand
        {
            get { return GetValue(ControleDesEcartsCommandProperty); }
        }

        /// <summary>
        /// Gap control and module visa toggling use VerifierTousContratsValides instead of the
        /// posting check.
        /// </summary>
        private static void ControleDesEcartsCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationContratsModule> e)
        {
            e.CanExecute = e.EntityView.VerifierTousContratsValides();
        }

        private static void ControleDesEcartsCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationContratsModule> e)
        {
            e.EntityView.LancerControleDesEcarts();
        }

        public Lanlavik.Windows.Input.ViewCommand ViserDeviserModuleCommand
        {
            get { return GetValue(ViserDeviserModuleCommandProperty); }
        }

        private static void ViserDeviserModuleCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationContratsModule> e)
        {
            e.CanExecute = e.EntityView.VerifierTousContratsValides();
        }

        private static void ViserDeviserModuleCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationContratsModule> e)
        {
            e.EntityView.ViserDeviserModule();
        }

        public Lanlavik.Windows.Input.ViewCommand PreferencesContratCommand
        {
            get { return GetValue(PreferencesContratCommandProperty); }
        }

        /// <summary>
        /// Unlike the routed PreferencesCommand binding, which is always enabled, this command asks
        /// the module whether preferences may be shown.
        /// </summary>
        private static void PreferencesContratCommandProperty_CanExecute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandCanExecuteEventArgs<ConsultationContratsModule> e)
        {
            e.CanExecute = e.EntityView.AfficherPreferencesCanExecute();
        }

        private static void PreferencesContratCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationContratsModule> e)
        {
            e.EntityView.AfficherPreferences();
        }

        public Lanlavik.Windows.Input.ViewCommand SaisieSituationCommand
        {
            get { return GetValue(SaisieSituationCommandProperty); }
        }

        /// <summary>
        /// Only an Execute handler is shown for date-of-situation entry.
        /// </summary>
        private static void SaisieSituationCommandProperty_Execute(object sender, Lanlavik.Windows.Data.PropertyDescription.ViewCommandExecutedEventArgs<ConsultationContratsModule> e)
        {
            e.EntityView.LancerSaisieDateSituation();
        }

        /// <summary>
        /// Posts rent entries. It fails fast with InvalidOperationException when no fiscal year is
        /// selected, then checks VerifierTransfertEcriturePossible against the module visa state
        /// and the period visa. When that check reports violations, the result goes to
        /// ThrowBusinessResult and the transfer window is not opened.
        /// </summary>
        private void LancerPassageEcrituresLoyersContrat()
        {
            if (this.ExerciceSelection == null)
            {
                throw new InvalidOperationException("ExerciceSelection ne doit pas être null");
            }

            var periode = this.PeriodeSelection;
            // The null test comes first so that && short-circuits and EstPeriodeVise is never
            // called with a null period; no selected period counts as not visa'd.
            var est_periode_vise = periode != null && Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeRules.EstPeriodeVise(periode);

            var result = ConsultationModuleRules.VerifierTransfertEcriturePossible(this.EtatVisaModule, est_periode_vise);
            if (result.HasViolations())
            {
                this.ThrowBusinessResult(result);
                // This return keeps the transfer window closed even when ThrowBusinessResult comes
                // back normally.
                return;
            }

            // true selects the rent-only transfer; LancerPassageEcrituresCompletContrat runs the
            // same guards and passes false.
            this.AppelFenetreTransfertEcrituresContrat(true);
            // Refreshes once the transfer call returns, so the grid reflects what was posted.
            this.ActualiserConsultation();
        }

        /// <summary>
        /// Same guard sequence as the rent-only posting; only the flag given to
        /// AppelFenetreTransfertEcrituresContrat differs.
        /// </summary>
        private void LancerPassageEcrituresCompletContrat()
        {
            if (this.ExerciceSelection == null)
            {
                throw new InvalidOperationException("ExerciceSelection ne doit pas être null");
            }

            var periode = this.PeriodeSelection;
            var est_periode_vise = periode != null && Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeRules.EstPeriodeVise(periode);

            var result = ConsultationModuleRules.VerifierTransfertEcriturePossible(this.EtatVisaModule, est_periode_vise);
            if (result.HasViolations())
            {
                this.ThrowBusinessResult(result);
                return;
            }

            this.AppelFenetreTransfertEcrituresContrat(false);
            this.ActualiserConsultation();
        }

        /// <summary>
        /// Removes posted contract entries in two service steps after the user confirms with OK.
        /// First it deletes the module's entries for the selected fiscal year up to Filtre.DateFin,
        /// then it cancels automatic posting of contract schedules between Filtre.DateDebut and
        /// Filtre.DateFin. The rule used is VerifierAnnulationTransfertEcriturePossible, the
        /// cancellation counterpart of the posting check.
        /// </summary>
        private void SupprimerEcrituresLoyersContratCommandExecute()
        {
            if (this.ExerciceSelection == null)
            {
                throw new InvalidOperationException("ExerciceSelection ne doit pas être null");
            }

            var periode = this.PeriodeSelection;
            var est_periode_vise = periode != null && Lanlavik.Compta.ComptaGenerale.Periodes.PeriodeRules.EstPeriodeVise(periode);

            var result = ConsultationModuleRules.VerifierAnnulationTransfertEcriturePossible(this.EtatVisaModule, est_periode_vise);
            if (result.HasViolations())
            {
                this.ThrowBusinessResult(result);
                return;
            }

            var message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieTransfertEcrituresContratForm.ConfirmationSuppression");
            // Choosing Cancel leaves everything untouched, and no refresh happens.
            if (DialogBoxService.Confirm(message, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                // Deletion is restricted to entries whose provenance is Contrat, with Contrat as
                // calling module; the false flag and the trailing null are passed as they stand.
                var entry_result = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IEcritureService>.Instance.
                    SupprimerListeEcritureModule(
                        this.DossierId,
                        this.Filtre.DateFin,
                        this.ExerciceSelection.Id,
                        false,
                        new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture> { Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture.Contrat },
                        Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant.Contrat,
                        null);

                // A failed first deletion ends the method before the schedule cancellation, the
                // notification and the refresh.
                if (!this.CheckBusinessResult(entry_result))
                {
                    return;
                }

                // Runs between the two service calls, so entry changes are notified even when the
                // schedule cancellation that follows reports a failure.
                this.NotifierModifEcriture();

                // entry_result is reused as the out parameter; the dossier id here comes from the
                // default entry UI context, not from this.DossierId used in the first call.
                Lanlavik.ServiceModel.ServiceProviderHelper<IContratService>.Instance.AnnulerComptabilisationAutomatiqueEcheancesContrats(
                    Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId,
                    this.Filtre.DateDebut,
                    this.Filtre.DateFin,
                    out entry_result);
                // On a failed cancellation neither the success message nor the refresh happens,
                // although the first deletion has already gone through.
                if (!this.CheckBusinessResult(entry_result))
                {
                    return;
                }

                // The success text is shown through DialogBox.Warning, and the consultation is
                // refreshed only after both steps have succeeded.
                message = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.SaisieTransfertEcrituresContratForm.SuppressionTermineeAvecSucces");
                Lanlavik.Windows.DialogBox.Warning(message);
                this.ActualiserConsultation();
            }
        }
    }
}
