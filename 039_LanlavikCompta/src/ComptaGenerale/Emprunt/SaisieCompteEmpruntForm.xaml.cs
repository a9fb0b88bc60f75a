/*
 * Lets the user enter loan accounts in a grid, backed by a SaisieCompteEmpruntModule that the
 * constructor creates, while ManagerPreferenceEmprunt functions stay allocated from construction
 * until the form closes. The form is opened through ShowModeClassique or
 * ShowModeParametrageStandard. Both pick a provenance mode and pass it to ShowMode, which
 * initializes the module and checks the etalon rules. If that check finds violations, the form
 * reports them and closes; otherwise it shows itself and focuses the first editable grid cell. A
 * routed command copies a cell value from the previous row, another opens a separate
 * standard-setup instance of this same form, and after each module save the focus returns to the
 * label cell of the current row.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Rights;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Form de la saisie des comptes d'emprunt.
    /// </summary>
    public partial class SaisieCompteEmpruntForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region constructeur

        public SaisieCompteEmpruntForm()
        {
            InitializeComponent();
            InitializeModule();

            ManagerPreferenceEmprunt.AllouerFonctions();

            // The catch releases the functions allocated just above when hooking the events fails,
            // because a constructor that throws never hands back a form whose Closed event could
            // release them.
            try
            {
                this.Closed += new System.EventHandler(SaisieCompteEmpruntForm_Closed);
                this.xGrilleComptes.PreviousDataValueCopying += new System.EventHandler<PreviousDataValueCopyingEventArgs>(xGrilleComptes_PreviousDataValueCopying);
            }
            catch (System.Exception)
            {
                ManagerPreferenceEmprunt.DesallouerFonctions();
                throw;
            }
        }

        #endregion constructeur

        #region internal propriétés

        /// <summary>
        /// Le module géré par la Form.
        /// </summary>
        public new SaisieCompteEmpruntModule Module
        {
            // The cast relies on InternalModule holding the SaisieCompteEmpruntModule that
            // InitializeModule assigns in the constructor; any other module type would make the
            // getter throw.
            get { return (SaisieCompteEmpruntModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        private SaisieCompteEmpruntForm _instanceParametrageStandard;

        /// <summary>
        /// Instance de la form en mode standard.
        /// </summary>
        private SaisieCompteEmpruntForm InstanceParametrageStandard
        {
            get
            {
                // The standard-setup form is created on first use and reused while it is open, so
                // each form has at most one standard instance.
                if (_instanceParametrageStandard == null)
                {
                    _instanceParametrageStandard = new SaisieCompteEmpruntForm();
                    // Clearing the field when that window closes makes the next access build a new
                    // form instead of returning a closed one.
                    _instanceParametrageStandard.Closed += (s, args) => _instanceParametrageStandard = null;
                }
                return _instanceParametrageStandard;
            }
        }

        private string TitreFormeClassique
        {
            get
            {
                // The title is the resource title, a dash, then the default exercise code of the
                // current dossier.
                return string.Format(CultureInfo.CurrentCulture, "{0} - {1}", ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieCompteEmpruntForm.FormTitle"), Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).CodeAlphaExerciceParDefaut);
            }
        }
        private string TitreFormeParametrageStandard
        {
            get { return ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.SaisieCompteEmpruntForm.FormTitleParametrageStandard"); }
        }
        #endregion internal propriétés

        #region public share

        /// <summary>
        /// Affiche la forme en mode paramétrage standard
        /// </summary>
        public void ShowModeParametrageStandard()
        {
            // The title is assigned after ShowMode, so it replaces whatever title the form had
            // before the mode was applied.
            ShowMode(EnumProvenance.Lanlavik);
            this.Title = TitreFormeParametrageStandard;
        }

        /// <summary>
        /// Affiche la forme en mode paramétrage classique
        /// </summary>
        public void ShowModeClassique()
        {
            EnumProvenance provenance;
            // An etalon dossier opens in Etalon mode; any other dossier opens in Dossier mode.
            if (this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
            {
                provenance = EnumProvenance.Etalon;
            }
            else
            {
                provenance = EnumProvenance.Dossier;
            }
            this.ShowMode(provenance);
            this.Title = TitreFormeClassique;
        }


        #endregion public share

        #region internal share

        public static readonly RoutedCommand AffecterCellulePrecedenteCommand = new RoutedCommand("AffecterCellulePrecedenteCommand", typeof(Action));
        private void AffecterCellulePrecedenteCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Every condition must hold: a current column exists and is neither the account nor
            // the label column, and the user's right on it is not ReadOnly (a missing right counts
            // as the default value). The row must also not be the first, since index 0 has no
            // previous row. Finally, the current item must exist and be modifiable, and the grid's
            // own copy command must allow the copy.
            e.CanExecute = this.xGrilleComptes.CurrentColumn != xGrilleComptesCompte &&
                           this.xGrilleComptes.CurrentColumn != xGrilleComptesLibelle &&
                           this.xGrilleComptes.CurrentColumn != null &&
                           FunctionManager.GetEffectiveRightType(this.xGrilleComptes.CurrentColumn).GetValueOrDefault() != RightType.ReadOnly &&
                           this.xGrilleComptes.SelectedIndex != 0 &&
                           this.Module.CurrentItems.CurrentItem != null &&
                           this.Module.CurrentItems.CurrentItem.EstModifiable &&
                           Lanlavik.Windows.Controls.ExtendedDataGrid.CopyPreviousDataCommand.CanExecute(this.xGrilleComptes);
        }

        private void AffecterCellulePrecedenteCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The copy itself is delegated to the grid's built-in previous-data command.
            Lanlavik.Windows.Controls.ExtendedDataGrid.CopyPreviousDataCommand.Execute(this.xGrilleComptes);
        }

        #region ParametrageStandardCommand

        public static readonly RoutedCommand AfficherParametrageStandardCommand = new RoutedCommand("AfficherParametrageLanlavikCommand", typeof(Action));

        private void AfficherParametrageStandardCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Disabled on the standard-setup form itself, so a standard instance can never open
            // another one from its own window.
            e.CanExecute = Module.Mode != EnumProvenance.Lanlavik;
        }

        private void AfficherParametrageStandardCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // Show on the open window only brings it back to the front; its module is kept.
            if (_instanceParametrageStandard != null)
                _instanceParametrageStandard.Show();
            else
                this.InstanceParametrageStandard.ShowModeParametrageStandard();
        }

        #endregion ParametrageStandardCommand


        #endregion internal share

        #region private Methode

        private void InitializeModuleInterne(EnumProvenance mode, out BusinessResult br)
        {
            // Initialization reports problems through br rather than by throwing; ShowMode reads
            // them.
            this.Module.Initialisation(mode, out br);
        }

        private void InitializeModule()
        {
            Module = new SaisieCompteEmpruntModule();
            // Saved is unsubscribed on Closing so that later saves on the module no longer call
            // back into this form.
            this.Closing += new System.ComponentModel.CancelEventHandler(this.UIFormBase_Closing);
            Module.Saved += Module_Saved;
        }

        private void UIFormBase_Closing(object sender, CancelEventArgs e)
        {
            Module.Saved -= Module_Saved;
        }

        private void InvoquerFocusEntreePlanComptable()
        {
            // Queued at Loaded priority so the focus is set only once the grid has been laid out
            // and loaded.
            ApplicationBase.Current.Dispatcher.BeginInvoke(new Action(MettreFocusEntreePlanComptable), DispatcherPriority.Loaded);
        }

        private void MettreFocusEntreePlanComptable()
        {
            // In standard-setup mode no grid cell receives focus.
            if (this.Module.Mode != EnumProvenance.Lanlavik)
            {
                UIFocusManager.SetFocus(this.xGrilleComptes);
                ExtendedDataGridHelper.SelectionnerPremiereCelluleEditable(this.xGrilleComptes, false);
            }
        }

        private void ShowMode(EnumProvenance mode)
        {
            BusinessResult resultat;
            this.InitializeModuleInterne(mode, out resultat);
            // The etalon validity check only runs after a clean initialization, and its result
            // replaces resultat.
            if (!resultat.HasViolations())
            {
                EtalonRules.ObtenirValiditeEtalonDansBusinessResult(this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon,
                   this.Module.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstEtalonEmpruntContratPresActif, out resultat);
            }
            if (resultat.HasViolations())
            {
                // On violations the module reports them and the form closes instead of being
                // shown.
                this.Module.ThrowBusinessResult(resultat);
                Close();
            }
            else
            {
                this.Show();
                this.InvoquerFocusEntreePlanComptable();
            }
        }

        private void Module_Saved(object sender, System.EventArgs e)
        {
            // When no row is current, nothing is refocused.
            if (this.xGrilleComptes.CurrentItem != null)
            {
                ApplicationBase.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    // Moving off the account column keeps the current column on the label; the
                    // focus then goes to the label cell whichever column was current.
                    if (this.xGrilleComptes.CurrentColumn == this.xGrilleComptesCompte)
                    {
                        this.xGrilleComptes.CurrentColumn = this.xGrilleComptesLibelle;
                    }
                    UIFocusManager.SetFocusOnCell(this.xGrilleComptes, this.xGrilleComptes.CurrentItem, this.xGrilleComptesLibelle.DisplayIndex);
                }), DispatcherPriority.Loaded);
            }
        }

        private void SaisieCompteEmpruntForm_Closed(object sender, EventArgs e)
        {
            // Releases the functions allocated in the constructor.
            ManagerPreferenceEmprunt.DesallouerFonctions();
        }
        #endregion private Methode

        #region Comportement

        private void xGrilleComptes_PreviousDataValueCopying(object sender, PreviousDataValueCopyingEventArgs e)
        {
            // Handled set to true cancels the copy: always for the account and label columns, and
            // otherwise whenever the module reports that copying is not possible.
            e.Handled = (e.CurrentColumn.Equals(xGrilleComptesCompte)) || (e.CurrentColumn.Equals(xGrilleComptesLibelle)) || !Module.VerifierRecopiePossible();
        }
        #endregion Comportement

    }
}
