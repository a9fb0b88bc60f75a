using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interaction logic for DevelopperApplicationForm.xaml
    /// </summary>
    public partial class DevelopperApplicationForm : Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Initializes the module.
        /// </summary>
        private void InitializeModule()
        {
            // Created through the factory, unlike the usage list window which instantiates its
            // module directly.
            this.InternalModule = UIModuleFactory.CreateModule<DevelopperApplicationModule>();
        }

        /// <summary>
        /// Gets the module.
        /// </summary>
        /// <value>The module.</value>
        public DevelopperApplicationModule Module
        {
            get { return (DevelopperApplicationModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DevelopperApplicationForm"/> class.
        /// </summary>
        public DevelopperApplicationForm()
        {
            // Checked before the components are built, so a missing context fails before any
            // binding reads it.
            ApplicationParametreeUIContext.CheckContext();

            InitializeComponent();

            this.InitializeModule();
        }
    }
}
