using Lanlavik.Compta.ComptaGenerale.Utilitaires.ConsultationLibelleIncorrectComptePC;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    public partial class ConsultationLibelleIncorrectComptePCForm
    {
        /// <summary>
        /// Initialisation du module
        /// </summary>
        private void InitializeModule()
        {
            // The form's module is built here, and the typed Module property casts it back, so
            // this must run before Module is used.
            InternalModule = UIModuleFactory.CreateModule<ConsultationLibelleIncorrectComptePCModule>();
        }

        public ConsultationLibelleIncorrectComptePCModule Module
        {
            get
            {
                return (ConsultationLibelleIncorrectComptePCModule)InternalModule;
            }
        }

        #region Constructeurs
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ConsultationLibelleIncorrectComptePCForm" />.
        /// </summary>
        public ConsultationLibelleIncorrectComptePCForm()
        {
            InitializeComponent();
            InitializeModule();
            // Only the Ok action saves the corrected labels; any other dialog action leaves them
            // unsaved.
            DialogButtonClick += CorrectionLibelle_DialogButtonClick;
        }
        #endregion Constructeurs

        /// <summary>
        /// Handles the CorrectionLibelle bouton Ok.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DialogHostButtonClickEventArgs"/> instance containing the event data.</param>
        private void CorrectionLibelle_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                Module.LancerCorrectionLibelle();
            }
        }
    }
}
