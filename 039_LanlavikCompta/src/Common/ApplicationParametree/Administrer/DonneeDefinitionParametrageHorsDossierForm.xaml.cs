/*
 * Code-behind for the off-file data definition setup form. It creates and exposes its own typed
 * module, and it puts keyboard focus on the definition lookup once the form has loaded.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Logique d'interaction pour DonneeDefinitionParametrageHorsDossierForm.xaml
    /// </summary>
    public partial class DonneeDefinitionParametrageHorsDossierForm
    {
        private void InitializeModule()
        {
            // The module is stored through the Module setter in the base InternalModule, where the
            // Module getter reads it back.
            Module = new DonneeDefinitionParametrageHorsDossierModule();
        }

        /// <summary>
        /// Accesseur sur le module du formulaire d'administration des données des états
        /// </summary>
        public DonneeDefinitionParametrageHorsDossierModule Module
        {
            get
            {
                // The cast assumes InternalModule was set to this module type; any other type
                // makes the getter throw.
                return (DonneeDefinitionParametrageHorsDossierModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        public DonneeDefinitionParametrageHorsDossierForm()
        {
            // The Loaded handler is subscribed before the visual tree is built, so it is attached
            // before the form can load.
            Loaded += this.DonneeDefinitionParametrageHorsDossierForm_Loaded;
            InitializeComponent();
            InitializeModule();
        }

        private void DonneeDefinitionParametrageHorsDossierForm_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Focus is deferred through the dispatcher at Loaded priority so it runs after layout,
            // when the lookup control can take focus.
            this.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                this.xlookupUIDonneeDefinition.Focus();
            }), System.Windows.Threading.DispatcherPriority.Loaded);
        }
    }
}
