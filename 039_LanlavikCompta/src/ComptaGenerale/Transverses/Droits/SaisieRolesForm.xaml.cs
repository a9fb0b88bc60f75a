using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Gestion des droits applicatifs de la Compta générale.
    /// </summary>
    public partial class SaisieRolesForm : UIForm
    {
        /// <summary>
        /// Initialise le module (framework).
        /// </summary>
        private void InitializeModule()
        {
            // The roles screen has no declared content; the module created here supplies the role
            // editing for general accounting.
            InternalModule = UIModuleFactory.CreateModule<SaisieRolesModule>();
        }

        /// <summary>
        /// Module courant.
        /// </summary>
        public SaisieRolesModule Module
        {
            get
            {
                return (SaisieRolesModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieRolesForm"/>.
        /// </summary>
        public SaisieRolesForm()
            : base()
        {
            // The component is initialized before the module is created, following the same order
            // as the rights form.
            InitializeComponent();
            InitializeModule();
        }
    }
}
