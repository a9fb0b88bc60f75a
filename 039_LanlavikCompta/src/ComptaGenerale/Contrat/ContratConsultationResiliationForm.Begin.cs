/*
 * Shows a modal OK/Cancel dialog for a ContratConsultationResiliationVisuel entity and validates
 * its DateResiliation when the window closes. ShowModal loads the entity into the module built in
 * the constructor. The Closing handler asks ContratRules for a result over the resiliation,
 * realisation and last booked instalment dates, and blocks an OK close while that result reports
 * failure.
 */
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.Contrat.ContratConsultationResiliation;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Logique d'interaction pour ContratConsultationResiliationForm.xaml
    /// </summary>
    public partial class ContratConsultationResiliationForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Initialiser le module
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new ContratConsultationResiliationModule();
        }

        /// <summary>
        /// Module
        /// </summary>
        public new ContratConsultationResiliationModule Module
        {
            // Typed view of InternalModule, which InitializeModule fills with a
            // ContratConsultationResiliationModule before anything reads it.
            get { return ((ContratConsultationResiliationModule)base.InternalModule); }
            set { base.InternalModule = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ContratConsultationResiliationForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            Closing += new System.ComponentModel.CancelEventHandler(this.ContratConsultationResiliationForm_Closing);
        }

        /// <summary>
        /// Fenêtre de ContratConsultationResiliation
        /// </summary>
        /// <param name="contratResiliation"></param>
        /// <returns></returns>
        public DialogResult ShowModal(ContratConsultationResiliationVisuel contratResiliation)
        {
            this.Module.CurrentEntity = contratResiliation;

            // BeginEdit is called only when the entity exists and already carries a
            // DateResiliation.
            if (this.Module.CurrentEntity != null && this.Module.CurrentEntity.DateResiliation.HasValue)
                this.Module.BeginEdit();

            DialogResult dlgResult = this.ShowDialog(DialogHostButton.OKCancel);
            contratResiliation = this.Module.CurrentEntity;
            return dlgResult;
        }

        private void ContratConsultationResiliationForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Appel des règles métiers déclenchées dans le Closed pour générer les messages métiers et annuler la validation de l'utilisateur.
            BusinessResult BusinessResultDate = null;
            // BusinessResultDate starts null and is passed by ref, so the rule may leave it null;
            // the test below treats null as no violation.
            e.Cancel = false;

            // With no entity the check is skipped and the window closes freely.
            if (this.Module.CurrentEntity != null)
                ContratRules.VerifierDateResiliationDepuisConsultation(this.Module.CurrentEntity.DateResiliation, this.Module.CurrentEntity.DateRealisation,
                                                                       this.Module.CurrentEntity.DateDernierEcheanceComptabilisee, ref BusinessResultDate);

            // The check also runs on Cancel, but its result only blocks the close when the user
            // chose OK.
            if (this.DialogResult == DialogResult.OK && BusinessResultDate != null && !BusinessResultDate.IsSuccess)
            {
                this.Module.ThrowBusinessResult(BusinessResultDate);
                e.Cancel = true;
            }
        }
    }
}
