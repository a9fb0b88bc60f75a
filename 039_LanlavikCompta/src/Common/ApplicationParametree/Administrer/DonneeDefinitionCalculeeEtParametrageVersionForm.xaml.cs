namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;

    using Lanlavik.Windows.Lookups;
    using Lanlavik.Windows;

    /// <summary>
    /// Interaction logic for DonneeDefinitionCalculeeEtParametrageVersionForm.xaml
    /// </summary>
    public partial class DonneeDefinitionCalculeeEtParametrageVersionForm
    {
        /// <summary>
        /// Initialize the module.
        /// </summary>
        private void InitializeModule()
        {
            // The module is created here, before any parameter arrives, so that Initialiser always
            // has a Module to work on when PrepareParamChanged fires.
            Module = new DonneeDefinitionEtParametrageVersionModule();
        }

        #region Properties

        /// <summary>
        /// Gets or sets the current Module instance.
        /// </summary>
        /// <value>The Module.</value>
        public DonneeDefinitionEtParametrageVersionModule Module
        {
            // The cast assumes InternalModule was set through this property; any other module type
            // assigned to the base would make this getter throw.
            get { return (DonneeDefinitionEtParametrageVersionModule)InternalModule; }
            set { InternalModule = value; }
        }
        #endregion Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="DonneeDefinitionCalculeeEtParametrageVersionForm" /> class.
        /// </summary>
        public DonneeDefinitionCalculeeEtParametrageVersionForm()
        {
            // InitializeComponent runs first so the lookup and bindings exist before the module is
            // attached to the form.
            InitializeComponent();
            InitializeModule();
            PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(DonneeDefinitionCalculeeEtParametrageVersionForm_PrepareParamChanged);
        }

        /// <param name="e">Param change event args with the Guid of the DonneeDefinition to check.</param>
        private void DonneeDefinitionCalculeeEtParametrageVersionForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The parameter is expected to be a boxed Guid; any other type, or null, makes the
            // cast yield null and the form is left unloaded.
            Nullable<Guid> donneeDefinitionId = e.Param as Nullable<Guid>;
            if (donneeDefinitionId != null)
            {
                this.Module.Initialiser(donneeDefinitionId.Value);
            }
        }
    }
}
