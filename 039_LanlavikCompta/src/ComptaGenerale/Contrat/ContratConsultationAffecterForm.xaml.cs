/*
 * Hosts the multiple-assignment dialog. The constructor builds the UI and attaches a
 * ContratConsultationAffecterModule. ShowModal places the given AffectationContratMultiple in that
 * module before opening the dialog modally.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
    using Lanlavik.Windows;

    public partial class ContratConsultationAffecterForm : Progiciel.Windows.UIForm
    {
        public ContratConsultationAffecterForm()
        {
            this.InitializeComponent();

            this.InitializeModule();
        }

        #region InitializeModule

        /// <summary>
        /// Crée le module.
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new ContratConsultationAffecterModule();
        }


        /// <summary>
        /// Obtient ou définit le module associé au formulaire.
        /// </summary>
        public ContratConsultationAffecterModule Module
        {
            get { return (ContratConsultationAffecterModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        #endregion

        public DialogResult ShowModal(AffectationContratMultiple affectationMultiple)
        {
            // The entity is set before ShowDialog so the module already holds it while the dialog
            // is shown. The dialog's result is returned unchanged.
            this.Module.CurrentEntity = affectationMultiple;
            return this.ShowDialog();

        }
    }
}
