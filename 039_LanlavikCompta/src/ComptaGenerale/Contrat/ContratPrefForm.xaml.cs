/*
 * Contract preference form that creates a ContratPrefModule and forwards the form's
 * parameter-change events to it. PrepareParamChanged goes to PrepareRubriqueChanged, and
 * ParamChanged goes to RubriqueChanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    public partial class ContratPrefForm : Lanlavik.Progiciel.Windows.UIForm
    {

        #region Constructors

        public ContratPrefForm()
        {
            this.InitializeComponent();
            this.InitializeModule();

            // Handlers are attached after InitializeModule because both of them dereference
            // Module.
            this.PrepareParamChanged += SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
            this.ParamChanged += SaisiePrefTransfertsPosteServeurForm_ParamChanged;
        }
        #endregion

        #region Methods

        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            this.Module.PrepareRubriqueChanged(sender, e);
        }

        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, Lanlavik.Windows.ParamChangeEventArgs e)
        {
            // UpdateLayout runs first so the layout is already refreshed when the module's
            // RubriqueChanged executes.
            this.UpdateLayout();
            this.Module.RubriqueChanged(sender, e);
        }
        #endregion

        #region InitializeModule
        /// <summary>
        /// Crée le module.
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new ContratPrefModule();
        }

        /// <summary>
        /// The as cast makes Module null, rather than throwing, when InternalModule holds another
        /// type.
        /// </summary>
        public ContratPrefModule Module { get { return this.InternalModule as ContratPrefModule; } set { this.InternalModule = value; } }
        #endregion
    }
}
