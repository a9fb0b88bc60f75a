namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Interaction logic for SaisieParamRelevesBancairesForm.xaml
    /// </summary>
    public partial class SaisieParamRelevesBancairesForm : UIForm
    {
        /// <summary>
        /// Initialisation du module V3
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieParamRelevesBancairesModule>();
        }

        /// <summary>
        /// Retour de type V3 de InternalModule
        /// </summary>
        public SaisieParamRelevesBancairesModule Module
        {
            get
            {
                // The cast assumes InternalModule still holds the module created in
                // InitializeModule; another module type would make it throw.
                return (SaisieParamRelevesBancairesModule)this.InternalModule;
            }
        }

        /// <summary>
        /// Constructeur form
        /// </summary>
        public SaisieParamRelevesBancairesForm()
        {
            InitializeComponent();

            // The module is created after InitializeComponent, so the named controls already exist
            // when it is set.
            this.InitializeModule();
        }
    }
}
