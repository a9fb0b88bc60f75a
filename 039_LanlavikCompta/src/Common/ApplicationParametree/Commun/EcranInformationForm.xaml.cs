namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Ecran pour lequel on souhaite afficher le texte informatif associé
    /// </summary>
    public partial class EcranInformationForm
    {
        #region METHODES

        /// <summary>
        /// Initialisation du module.
        /// </summary>
        private void InitializeModule()
        {
            // Module sets InternalModule, so the base form works with this module instance.
            Module = new EcranInformationModule();
        }

        #endregion

        #region ACCESSEURS

        /// <summary>
        /// Ecran d'information associé
        /// </summary>
        public new EcranInformationModule Module
        {
            // The cast throws if InternalModule has been replaced by another module type.
            get { return (EcranInformationModule) InternalModule; }
            set { InternalModule = value; }
        }

        #endregion

        #region CONSTRUCTEURS

        /// <summary>
        /// Instancie une nouvelle instance de EcranInformationForm.
        /// </summary>
        public EcranInformationForm() : this(null)
        {
            // Only the parameterless constructor subscribes, after this(null) has run. A form
            // built with an EcranInformation does not react to later parameter changes.
            PrepareParamChanged += EcranInformationForm_ParamChanged;
        }

        /// <summary>
        /// Instancie une nouvelle instance de EcranInformationForm.
        /// </summary>
        public EcranInformationForm(EcranInformation ecranInformation)
        {
            InitializeComponent();
            // The module must exist before Initialiser is called below.
            InitializeModule();

            // A null argument leaves the form with no current entity until a parameter arrives.
            if(ecranInformation != null)
            {
                Module.Initialiser(ecranInformation);
            }
        }

        #endregion

        #region EVENEMENTS

        /// <summary>
        /// Appelé quand les params changent --> on load une nouvelle config
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">Les params.</param>
        void EcranInformationForm_ParamChanged(object sender, Windows.ParamChangeEventArgs e)
        {
            // A parameter of any other type is ignored.
            if (e.Param is ParamEcranInformationForm param)
            {
                Module.Initialiser(param);
            }
            else if (e.Param is EcranInformation ecranInformation)
            {
                Module.Initialiser(ecranInformation);
            }
        }

        #endregion
    }
}
