namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Immobilisations.Preferences;
    using Lanlavik.Windows;
    using Lanlavik.Compta.ComptaGenerale.Immobilisations;

    /// <summary>
    /// Interaction logic for ImmobilisationsPrefForm.xaml
    /// </summary>
    public partial class ImmobilisationsPrefForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region Constructors

        /// <summary>
        /// Initialise une nouvelle instance
        /// </summary>
        public ImmobilisationsPrefForm()
        {
            // InitializeComponent runs first so the visual tree exists before the module is
            // attached and the handlers are wired.
            this.InitializeComponent();
            // The module must exist before the ParamChanged handlers are subscribed, since both
            // handlers forward straight to it.
            this.InitializeModule();
            this.PrepareParamChanged += this.SaisiePrefImmobilisationsForm_PrepareParamChanged;
            this.ParamChanged += this.SaisiePrefImmobilisationsForm_ParamChanged;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Forwards the preparation step to the module before the displayed section changes.
        /// </summary>
        private void SaisiePrefImmobilisationsForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            this.Module.PrepareRubriqueChanged(sender, e);
        }

        /// <summary>
        /// Runs after the section change, once the new content is in place.
        /// </summary>
        private void SaisiePrefImmobilisationsForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Permet de calculer la position de la vue du bas si elle a ete repositionnee en position haute lors de la
            // preparation de l'affichage
            this.UpdateLayout();
            // Called after UpdateLayout so the module sees positions that are already measured.
            this.Module.RubriqueChanged(sender, e);
        }

        private void InitializeModule()
        {
            this.Module = new ImmobilisationsPrefModule();
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Obtient ou definit le module lie a la vue.
        /// </summary>
        public ImmobilisationsPrefModule Module
        {
            // Returns null if InternalModule was set to something that is not an
            // ImmobilisationsPrefModule.
            get { return this.InternalModule as ImmobilisationsPrefModule; }
            set { this.InternalModule = value; }
        }

        #endregion Properties
    }
}
