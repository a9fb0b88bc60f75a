using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using System.Windows;
using Lanlavik.Windows.Data;
using System.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Common.Entities;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    public partial class SaisieParamJournauxSaisieAssisteeForm : UIForm
    {
        /// <summary>
        /// Initialises le module
        /// </summary>
        private void InitializeModule()
        {
            // Creates the module through UIModuleFactory and stores it in InternalModule, the same
            // backing field the Module property reads. The form expects a module of type
            // SaisieParamJournauxSaisieAssisteeModule.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieParamJournauxSaisieAssisteeModule>();
        }

        /// <summary>
        /// Récupère ou définit, le module associé à cet formulaire.
        /// </summary>
        public SaisieParamJournauxSaisieAssisteeModule Module
        {
            // The cast throws if InternalModule was replaced by a module of another type, and
            // returns null if it was never set.
            get { return (SaisieParamJournauxSaisieAssisteeModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        /// <summary>
        ///Initialise une nouvelle instance de la class SaisieParamJournauxSaisieAssisteeForm
        /// </summary>
        public SaisieParamJournauxSaisieAssisteeForm()
        {
            this.InitializeComponent();
            // The module is created only after InitializeComponent, so the grid and navigator from
            // the XAML already exist when it is attached.
            this.InitializeModule();
        }
    }

}
