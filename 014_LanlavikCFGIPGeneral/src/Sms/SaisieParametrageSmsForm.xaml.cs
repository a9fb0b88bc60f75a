using System.Windows;
using Lanlavik.CFGIP.General.Sms;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Sms
{
    #region SaisieParametrageSmsForm

    /// <summary>
    /// Formulaire de saisie du module <see cref="SaisieParametrageSmsModule"/>.
    /// </summary>
    public partial class SaisieParametrageSmsForm
    {
        /// <summary>
        /// Initialise le module.
        /// </summary>
        private void InitializeModule()
        {
            // This form owns its module; the provider sub-form attaches itself to that module as
            // ModuleEnfant.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieParametrageSmsModule>();
        }

        /// <summary>
        /// Module <see cref="SaisieParametrageSmsModule"/>.
        /// </summary>
        /// <seealso cref="InternalModule"/>
        public SaisieParametrageSmsModule Module
        {
            get { return (SaisieParametrageSmsModule)this.InternalModule; }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieParametrageSmsForm"/>.
        /// </summary>
        public SaisieParametrageSmsForm()
        {
            this.InitializeComponent();

            this.InitializeModule();
        }
    }

    #endregion
}
