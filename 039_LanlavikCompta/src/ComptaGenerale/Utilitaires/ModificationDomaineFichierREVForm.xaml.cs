using System.Windows;
using System.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// Interaction logic for ModificationDomaineFichierREVForm.xaml
    /// </summary>
    public partial class ModificationDomaineFichierREVForm : UIForm
    {
        /// <summary>
        /// Initialise le module de l'écran.
        /// </summary>
        private void InitializeModule()
        {
            // The module must exist before the Module property is read; the constructor runs this
            // right after InitializeComponent.
            this.InternalModule = UIModuleFactory.CreateModule<ModificationDomaineFichierREVModule>();
        }

        /// <summary>
        /// Obtient le module de l'écran.
        /// </summary>
        /// <value>Le module de l'écran.</value>
        public ModificationDomaineFichierREVModule Module
        {
            // The cast holds only because InitializeModule stores this module type.
            get { return (ModificationDomaineFichierREVModule)InternalModule; }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe ModificationDomaineFichierREVForm.
        /// </summary>
        public ModificationDomaineFichierREVForm()
        {
            InitializeComponent();
            // Called after InitializeComponent so the loaded view can bind to the module.
            InitializeModule();
        }
    }
}
