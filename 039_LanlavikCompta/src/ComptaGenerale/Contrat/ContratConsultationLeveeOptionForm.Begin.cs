/*
 * Shows a modal OK/Cancel dialog for a ContratConsultationLeveeOptionVisuel entity and checks its
 * buyback date and amount before the window may close. ShowModal puts the entity into the module
 * built in the constructor and shows the dialog. On OK, the Closing handler runs two ContratRules
 * checks, merges their violations against the DateRachat and MontantRachat view properties, and
 * cancels the close while any remain.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationLeveeOption;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Logique d'interaction pour ContratConsultationLeveeOptionForm.xaml
    /// </summary>
    public partial class ContratConsultationLeveeOptionForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Initialiser le module
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new ContratConsultationLeveeOptionModule();
        }

        /// <summary>
        /// Module
        /// </summary>
        public new ContratConsultationLeveeOptionModule Module
        {
            // Hides the base Module with a typed view of InternalModule; the cast relies on
            // InitializeModule having stored a ContratConsultationLeveeOptionModule there.
            get { return ((ContratConsultationLeveeOptionModule)base.InternalModule); }
            set { base.InternalModule = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ContratConsultationLeveeOptionForm()
        {
            this.InitializeComponent();
            // The module is created after InitializeComponent and before the Closing handler is
            // attached, so the handler can read Module.
            this.InitializeModule();
            Closing += new System.ComponentModel.CancelEventHandler(this.ContratConsultationLeveeOptionForm_Closing);
        }

        /// <summary>
        /// Fenêtre de ContratConsultationLeveeOption
        /// </summary>
        /// <param name="contratLeveeOption"></param>
        /// <returns></returns>
        public DialogResult ShowModal(ContratConsultationLeveeOptionVisuel contratLeveeOption)
        {
            this.Module.CurrentEntity = contratLeveeOption;

            // Editing starts only for an entity that already has a DateRachat; a null entity, or
            // one without that date, is shown without BeginEdit.
            if (this.Module.CurrentEntity != null && this.Module.CurrentEntity.DateRachat.HasValue)
                this.Module.BeginEdit();

            DialogResult dlgResult = this.ShowDialog(DialogHostButton.OKCancel);
            if (dlgResult == DialogResult.OK)
            {
                contratLeveeOption = this.Module.CurrentEntity;
            }

            return dlgResult;
        }

        private void ContratConsultationLeveeOptionForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Appel des règles métiers déclenchées dans le Closed pour générer les messages métiers et annuler la validation de l'utilisateur.
            BusinessResult BusinessResultDate = new BusinessResult();
            // BusinessResultMontant gathers the violations of both checks, while
            // BusinessResultDate is reused as scratch space for each single check.
            BusinessResult BusinessResultMontant = new BusinessResult();
            e.Cancel = false;

            // Checks run only on OK; any other result lets the window close untouched.
            if (this.DialogResult == DialogResult.OK)
            {
                ContratRules.VerifierDateRachatDepuisConsultation(this.Module.CurrentEntity.DateRachat, this.Module.CurrentEntity.DateRealisation,
                                                               this.Module.CurrentEntity.DateDernierEcheanceComptabilisee, BusinessResultDate);

                ViewHelper.MergeViolations(BusinessResultMontant, BusinessResultDate, this.Module.CurrentItem, ContratConsultationLeveeOptionVisuelView.DateRachatProperty);
                // Clearing the scratch violations keeps the date violations from being merged a
                // second time under MontantRachatProperty.
                BusinessResultDate.Violations.Clear();

                ContratRules.VerifierMontantRachatPourLeveeOption(this.Module.CurrentEntity.MontantRachat, ref BusinessResultDate);
                ViewHelper.MergeViolations(BusinessResultMontant, BusinessResultDate, this.Module.CurrentItem, ContratConsultationLeveeOptionVisuelView.MontantRachatProperty);
                BusinessResultDate.Violations.Clear();

                // Any merged violation keeps the dialog open: the result is raised through the
                // module and the close is cancelled.
                if (!BusinessResultMontant.IsSuccess)
                {
                    this.Module.ThrowBusinessResult(BusinessResultMontant);
                    e.Cancel = true;
                }
            }

        }
    }
}
