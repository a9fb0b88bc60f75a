/*
 * Code-behind for the CTI settings window. The constructor first builds the XAML content and then
 * creates a SaisieParametrageCTIModule through UIModuleFactory. The Module property gives typed
 * access to that module by casting InternalModule.
 */
using Lanlavik.CFGIP.General.AnnuaireAzure;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Rights;

namespace Lanlavik.CFGIP.General.CTI
{
    /// <summary>
    /// Logique d'interaction pour SaisieParametrageCTIForm.xaml
    /// </summary>
    public partial class SaisieParametrageCTIForm : Lanlavik.Progiciel.Windows.UIForm
    {


        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieParametrageCTIModule>();
        }

        public SaisieParametrageCTIModule Module
        {
            get
            {
                return (SaisieParametrageCTIModule)InternalModule;
            }
        }

        public SaisieParametrageCTIForm()
        {
            InitializeComponent();
            InitializeModule();

        }
    }
}
