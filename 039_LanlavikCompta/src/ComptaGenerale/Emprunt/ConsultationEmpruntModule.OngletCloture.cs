/*
 * Sets up the closing-operations tab of the loan consultation module: the default column layout of
 * the charges grid, grouping of the loan and charge lists, and the module's command bindings and
 * ribbon commands. ChargeFormatStatesDefaultGrilleChargesOngletCloture builds a MainFormatState
 * holding a single grid state and hands it to UIFormatStateManager, then groups the charges by
 * charge account; a module state flag makes this happen once, while sort setup runs on every call.
 * Both group descriptions are created lazily, and their getters re-attach the
 * InitializeDataContextForGroup handler that the Libere methods detach. Those handlers match each
 * group name against Radicaux or CompteCharges to supply the group header's data context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Lanlavik.Data.FormatState;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows.Xps.Packaging;
using Lanlavik.Data;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>CO.ComptaGenerale.UI-86 (Consultatation des emprunts)
    /// Interface utilisateur
    /// </summary>
    public partial class ConsultationEmpruntModule : UICustomModule<Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt.EntitiesVisuel.ConsultationEmpruntConsultationVisuel>, IDisposable, INotificationModule
    {
        #region Propriétés

        #region Onglet Opérations de clôtures

        #region Format State

        /// <summary>
        /// Builds and applies the default layout of the charges grid on the closing-operations tab.
        /// On the first call, while StateInitialisationGrilleCharges is inactive, it describes 24
        /// columns with names, visibility, widths and order, attaches them to the grid, and
        /// installs grouping by charge account. Later calls skip all of that and only reapply the
        /// sort, so a layout the user has changed is not overwritten.
        /// </summary>
        public void ChargeFormatStatesDefaultGrilleChargesOngletCloture(ExtendedDataGrid dataGrid)
        {
            // This guard makes layout and grouping one-time work. As long as the state stays
            // included, repeated calls go straight to InitialisationTriOngletCloture.
            if (!States.IsActive(StateInitialisationGrilleCharges))
            {
                // The state is included before the layout is built. A nested call made during
                // initialisation therefore sees it as already done.
                States.Include(StateInitialisationGrilleCharges);

                // A fresh format state holds one ExtendedDataGridFormatState. It is keyed by the
                // grid's Name, so the grid needs a name for the state to target it.
                MainFormatState formatstate = new MainFormatState();
                formatstate.FormatStates = new List<FormatStateElementBase>();
                ExtendedDataGridFormatState dataGridState = new ExtendedDataGridFormatState();
                dataGridState.Name = dataGrid.Name;
                dataGridState.ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>();

                // The shared resources are unboxed to double. A resource that is missing or is not
                // a boxed double makes the cast throw before any column is defined.
                var tailleColonneCompte = (double)GetCommonResource("xKeyDataGridLengthCompte");
                var tailleColonneDate = (double)GetCommonResource("xKeyDataGridLengthDate");
                var tailleColonneCheckBox = (double)GetCommonResource("xKeyDataGridLengthCheckBox");
                // All amount columns derive from the module-wide amount width minus 10. For
                // example, with TailleColonneMontant at 100, the charge and CCA/CAP columns get
                // 90, and the two due-amount columns get 90 + 4 = 94.
                var tailleColonneMontant = this.TailleColonneMontant - 10;


                // Order runs from 0 to 23 in the same sequence as the Add calls. Nine columns
                // start hidden before the first visible amount column, so the user sees loan
                // account, number and label followed by the amount columns.
                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureCompteCharge",
                    IsVisible = false,
                    Width = tailleColonneCompte,
                    Order = 0
                });

                // The loan-account column reuses the account width resource, while the
                // charge-account column above it starts hidden. The charge account is shown
                // through grouping instead.
                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureCompteEmprunt",
                    IsVisible = true,
                    Width = tailleColonneCompte,
                    Order = 1
                });

                // Columns without a shared resource use literal pixel widths such as 75. They do
                // not follow theme or resource changes.
                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureNumeroOrdre",
                    IsVisible = false,
                    Width = 75,
                    Order = 2
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureNumero",
                    IsVisible = true,
                    Width = 75,
                    Order = 3
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureOrganismePreteur",
                    IsVisible = false,
                    Width = 200,
                    Order = 4
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureLibelle",
                    IsVisible = true,
                    Width = 135,
                    Order = 5
                });

                // The simulation flag uses the checkbox width resource and starts hidden.
                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureSimulation",
                    IsVisible = false,
                    Width = tailleColonneCheckBox,
                    Order = 6
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsCloturePeriodicite",
                    IsVisible = false,
                    Width = 75,
                    Order = 7
                });
                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureTypePaiement",
                    IsVisible = false,
                    Width = 75,
                    Order = 8
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureNombrePeriode",
                    IsVisible = false,
                    Width = 75,
                    Order = 9
                });

                // The last-due-date column is 10 wider than the standard date width, so with a
                // date width of 80 it gets 90. The next-due-date column further down keeps the
                // plain width.
                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureDateDerniereEcheance",
                    IsVisible = false,
                    Width = tailleColonneDate + 10,
                    Order = 10
                });

                // Due-date amounts get 4 more than the other amount columns, which is
                // TailleColonneMontant - 6 overall.
                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureMontantDerniereEcheance",
                    IsVisible = false,
                    Width = tailleColonneMontant + 4,
                    Order = 11
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureDateProchaineEcheance",
                    IsVisible = false,
                    Width = tailleColonneDate,
                    Order = 12
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureMontantProchaineEcheance",
                    IsVisible = false,
                    Width = tailleColonneMontant + 4,
                    Order = 13
                });

                // From here to Ecart, the eight amount columns are visible and share the same
                // width. They hold the opening, paid and deferred charges, the CCA and CAP
                // amounts, the net and accounting charges, and the difference.
                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureChargeDebut",
                    IsVisible = true,
                    Width = tailleColonneMontant,
                    Order = 14
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureChargePayees",
                    IsVisible = true,
                    Width = tailleColonneMontant,
                    Order = 15
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureChargeReportees",
                    IsVisible = true,
                    Width = tailleColonneMontant,
                    Order = 16
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureMontantCCA",
                    IsVisible = true,
                    Width = tailleColonneMontant,
                    Order = 17
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureMontantCAP",
                    IsVisible = true,
                    Width = tailleColonneMontant,
                    Order = 18
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureMontantChargeNette",
                    IsVisible = true,
                    Width = tailleColonneMontant,
                    Order = 19
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureMontantChargeComptable",
                    IsVisible = true,
                    Width = tailleColonneMontant,
                    Order = 20
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureEcart",
                    IsVisible = true,
                    Width = tailleColonneMontant,
                    Order = 21
                });

                // The comment and attachment columns are narrow at 25 and hidden by default.
                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsClotureCommentaire",
                    IsVisible = false,
                    Width = 25,
                    Order = 22
                });

                dataGridState.ColumnFormatStates.Add(new ExtendedDataGridColumnFormatState
                {
                    Name = "xColumnGrilleChargesOngletOperationsCloturePieceJointe",
                    IsVisible = false,
                    Width = 25,
                    Order = 23
                });

                // The grid state is added to the main format state only once all columns are
                // defined. The whole context is then attached to the grid in one call.
                formatstate.FormatStates.Add(dataGridState);
                Lanlavik.Windows.UIFormatStateManager.SetFormatStateContext(dataGrid, formatstate);

                // Grouping by charge account is set up only during this first initialisation. It
                // does nothing if Charges is still null at that point.
                InitialisationRegroupementParCompteCharges();
            }
            // Sorting is outside the guard, so it is reapplied every time the grid's format state
            // is loaded.
            InitialisationTriOngletCloture();
        }
        #endregion Format State
        #region Gestion des regroupements par compte de charges

        /// <summary>
        /// Groups the loan list on the RadicalCompte property. The instance is created on first
        /// access and reused afterwards. Removing the handler before adding it leaves exactly one
        /// subscription, however many times the getter runs and even after
        /// LibereGroupDescriptionsEmprunts detached it.
        /// </summary>
        public Lanlavik.Windows.Controls.ExtendedPropertyGroupDescription GroupDescriptionRadicalCompte
        {
            get
            {
                if (_groupDescriptionRadicalCompte == null)
                {
                    _groupDescriptionRadicalCompte = new ExtendedPropertyGroupDescription("RadicalCompte");
                }
                _groupDescriptionRadicalCompte.InitializeDataContextForGroup -= aPropertyGroupDescriptionRadicalCompte_InitializeDataContextForGroup;
                _groupDescriptionRadicalCompte.InitializeDataContextForGroup += aPropertyGroupDescriptionRadicalCompte_InitializeDataContextForGroup;
                return _groupDescriptionRadicalCompte;
            }
        }
        /// <summary>
        /// Groups the charge list on the CompteChge property. It uses the same lazy creation and
        /// remove-then-add subscription pattern as the radical grouping.
        /// </summary>
        public Lanlavik.Windows.Controls.ExtendedPropertyGroupDescription GroupDescriptionCompteCharge
        {
            get
            {
                if (_groupDescriptionCompteCharge == null)
                {
                    _groupDescriptionCompteCharge = new ExtendedPropertyGroupDescription("CompteChge");
                }
                _groupDescriptionCompteCharge.InitializeDataContextForGroup -= aPropertyGroupDescriptionCompteCharge_InitializeDataContextForGroup;
                _groupDescriptionCompteCharge.InitializeDataContextForGroup += aPropertyGroupDescriptionCompteCharge_InitializeDataContextForGroup;
                return _groupDescriptionCompteCharge;
            }
        }

        /// <summary>
        /// Replaces whatever grouping the loan list had with grouping by radical. Emprunts is used
        /// without a null check, so it must already exist. Reading the property after the clear
        /// re-attaches the header handler that was just removed.
        /// </summary>
        public void InitialisationRegroupementParRadical()
        {
            LibereGroupDescriptionsEmprunts();
            Emprunts.GroupDescriptions.Add(GroupDescriptionRadicalCompte);
        }

        /// <summary>
        /// Replaces the charge list's grouping with grouping by charge account. DeferRefresh
        /// batches the clear and the add into a single view refresh when the using block disposes
        /// it. When Charges is null, nothing happens.
        /// </summary>
        public void InitialisationRegroupementParCompteCharges()
        {
            if (Charges != null)
            {
                using (Charges.DeferRefresh())
                {
                    LibereGroupDescriptionsCharges();
                    Charges.GroupDescriptions.Add(GroupDescriptionCompteCharge);

                }
            }
        }
        /// <summary>
        /// Removes every group description from the loan list and detaches the radical header
        /// handler. Any group description added by other code is cleared as well.
        /// </summary>
        private void LibereGroupDescriptionsEmprunts()
        {
            Emprunts.GroupDescriptions.Clear();
            if (_groupDescriptionRadicalCompte != null)
            {
                _groupDescriptionRadicalCompte.InitializeDataContextForGroup -= aPropertyGroupDescriptionRadicalCompte_InitializeDataContextForGroup;
            }
        }

        /// <summary>
        /// The charge counterpart of the method above. It does nothing when Charges is null.
        /// </summary>
        private void LibereGroupDescriptionsCharges()
        {
            if (Charges != null)
            {
                Charges.GroupDescriptions.Clear();
                if (_groupDescriptionCompteCharge != null)
                {
                    _groupDescriptionCompteCharge.InitializeDataContextForGroup -= aPropertyGroupDescriptionCompteCharge_InitializeDataContextForGroup;
                }

            }
        }

        /// <summary>
        /// Supplies the header data context for each radical group. It finds the first radical
        /// whose Code equals the group name's string form, using a case-sensitive ordinal
        /// comparison, and records how many loans the group holds. A group with null Items counts
        /// as 0. When no radical matches, the header's DataContext is set to null.
        /// </summary>
        private void aPropertyGroupDescriptionRadicalCompte_InitializeDataContextForGroup(object sender, InitializeDataContextForGroupEventArgs e)
        {
            RadicalConsultationVisuelView radical = Radicaux.FirstOrDefault(ligne => string.Equals(ligne.Code, e.GroupName.ToString()));
            if (radical != null)
            {
                if (e.Items == null)
                {

                    radical.NombreEmpruntRegroupes = 0;
                }
                else
                {
                    radical.NombreEmpruntRegroupes = e.Items.ItemCount;
                }
            }
            e.DataContext = radical;
        }

        /// <summary>
        /// Supplies the header data context for each charge-account group. It finds the first
        /// CompteCharges row whose Compte equals the group name's string form and passes that row's
        /// Entity rather than the view object itself.
        /// </summary>
        private void aPropertyGroupDescriptionCompteCharge_InitializeDataContextForGroup(object sender, InitializeDataContextForGroupEventArgs e)
        {
            CompteChargeEmpruntConsultationVisuelView compteCharge = CompteCharges.FirstOrDefault(ligne => string.Equals(ligne.Compte, e.GroupName.ToString()));
            e.DataContext = compteCharge.Entity;
        }
        #endregion Gestion des regroupements par radical
        #endregion Onglet Opérations de clôtures
        #endregion Propriétés

        #region Events

        #region DataHandler
        /// <summary>
        /// Registers the module's command bindings when the data manager asks for them. Two of the
        /// tab-editing commands have parameterless methods, so lambdas adapt them to the routed
        /// handler signatures and copy their boolean result into CanExecute.
        /// </summary>
        private void Manager_NeedCommandBindings(object sender, Lanlavik.Windows.Data.GetCommandBindingsEventArgs e)
        {
            e.CommandBindings.Add(new CommandBinding(CopierTableauCommand, CopierTableauCommandExecuted, CopierTableauCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(CreerEmpruntCommand, CreerEmpruntCommandExecuted, CreerEmpruntCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(PasserEnModificationOngletListeDesEmpruntsCommand,
                (sender1, e1) => PasserEnModificationOngletListeDesEmpruntsCommandExecuted(),
                (sender1, e1) => e1.CanExecute = PasserEnModificationOngletListeDesEmpruntsCommandCanExecute()));
            e.CommandBindings.Add(new CommandBinding(PasserEnModificationOngletOperationsClotureCommand,
                (sender1, e1) => PasserEnModificationOngletOperationsClotureCommandExecuted(),
                (sender1, e1) => e1.CanExecute = PasserEnModificationOngletOperationsClotureCommandCanExecute()));
            e.CommandBindings.Add(new CommandBinding(LancerEmpruntModificationCommand, LancerEmpruntModificationCommandExecuted, LancerEmpruntModificationCommandCanExecute));
            // Keyboard shortcuts are added directly to the commands' InputGestures, separately
            // from the bindings: F5 refreshes the consultation, F9 opens the general ledger for
            // the current loan, and Ctrl+F8 shows the document. Each call to this handler adds the
            // gesture again.
            ActualiserConsultationCommand.InputGestures.Add(new KeyGesture(Key.F5, ModifierKeys.None));
            e.CommandBindings.Add(new CommandBinding(ActualiserConsultationCommand, ActualiserConsultationCommandExecuted, ActualiserConsultationCommandCanExecute));
            LancerGrandLivreEmpruntCourantSituationCommand.InputGestures.Add(new KeyGesture(Key.F9));
            e.CommandBindings.Add(new CommandBinding(LancerGrandLivreEmpruntCourantSituationCommand, LancerGrandLivreEmpruntCourantSituationCommandExecuted, LancerGrandLivreEmpruntCourantSituationCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(AjusterEmpruntCommand, AjusterEmpruntCommandExecuted, AjusterEmpruntCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(ValiderEmpruntCommand, ValiderEmpruntCommandExecuted, ValiderEmpruntCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(PoserAnnulerVisaEntiteCommand, PoserAnnulerVisaEntiteCommandExecuted, PoserAnnulerVisaEntiteCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(AfficherCommentaireVisaCommand, AfficherCommentaireVisaCommandExecuted, AfficherCommentaireVisaCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(AssocierDissocierDocumentCommand, AssocierDissocierDocumentCommandExecuted, AssocierDissocierDocumentCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(VisualiserDocumentCommand, VisualiserDocumentCommandExecuted, VisualiserDocumentCommandCanExecute));
            VisualiserDocumentCommand.InputGestures.Add(new KeyGesture(Key.F8, ModifierKeys.Control));
            e.CommandBindings.Add(new CommandBinding(AfficherEmpruntAvecEcartCommand, AfficherEmpruntAvecEcartCommandExecuted, AfficherEmpruntAvecEcartCommandCanExecute));
            e.CommandBindings.Add(new CommandBinding(RemboursementEcheancesModuleEmpruntPourPeriodeConsultationCommand,
                RemboursementEcheancesModuleEmpruntPourPeriodeConsultationCommandExecuted, RemboursementEcheancesModuleEmpruntPourPeriodeConsultationCommandCanExecute));
        }

        #region Rubans contextuels
        /// <summary>
        /// Exposes the multi-loan entry ribbon command. The value is read through GetValue from its
        /// static property.
        /// </summary>
        public ViewCommand RubanContextuelSaisieEmpruntMultiCommand { get { return GetValue(RubanContextuelSaisieEmpruntMultiCommandProperty); } }

        // Ruban contextuel
        private static void RubanContextuelSaisieEmpruntMultiCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationEmpruntModule> e)
        {
            // The global multi-entry command receives the consultation's exercise id and runs only
            // if it can execute. The refresh below runs either way, so the consultation is
            // reloaded even when no entry screen opened.
            if (Menus.CommandMenuManager.SaisieEmpruntMultiCommand.CanExecute(null))
            {
                Menus.CommandMenuManager.SaisieEmpruntMultiCommand.Execute(e.EntityView.ExerciceConsultationEmpruntId);
            }
            e.EntityView.ActualiserConsultation();
        }
        private static void RubanContextuelSaisieEmpruntMultiCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationEmpruntModule> e)
        {

            // The ribbon button is disabled while the consultation's input or filters report an
            // error.
            e.CanExecute = !e.EntityView.SaisieOuFiltresEnErreur();

        }

        /// <summary>
        /// Exposes the entry-posting ribbon command. The value is read through GetValue from its
        /// static property, like the multi-entry command above.
        /// </summary>
        public ViewCommand RubanContextuelPassageEcrituresEmpruntCommand { get { return GetValue(RubanContextuelPassageEcrituresEmpruntCommandProperty); } }

        #endregion Rubans contextuels

        #endregion DataHandler
        #endregion
    }
}
