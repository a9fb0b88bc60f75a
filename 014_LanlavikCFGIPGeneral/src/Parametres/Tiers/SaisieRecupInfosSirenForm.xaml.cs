using Lanlavik.Progiciel.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers.SaisieRecupInfosSiren;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.CFGIP.General.Parametres.Tiers {

    /// <summary>
    /// Interaction logic for SaisieRecupInfosSirenForm.xaml
    /// </summary>
    public partial class SaisieRecupInfosSirenForm {
        #region Module Part

        /// <summary>
        /// The module must exist before Module is read. The constructor creates it right after
        /// InitializeComponent.
        /// </summary>
        private void InitializeModule() {
            InternalModule = Windows.Data.UIModuleFactory.CreateModule<SaisieRecupInfosSirenModule>();
        }

        /// <summary>
        /// Gets the module object that this view is bound to.
        /// </summary>
        public SaisieRecupInfosSirenModule Module {
            get { return (SaisieRecupInfosSirenModule)InternalModule; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SaisieRecupInfosSirenForm"/> class.
        /// </summary>
        public SaisieRecupInfosSirenForm() {
            InitializeComponent();
            InitializeModule();
        }

        #endregion Module Part

        #region FormRecupererParametre

        /// <summary>
        /// Returns the entered SIREN only when the dialog is confirmed with Ok. Any other outcome
        /// returns null, so callers must handle null as a cancel.
        /// </summary>
        public string DonneSiren(){
            if(ShowDialog() == Windows.DialogResult.OK){
                return Module.CurrentEntity.Siren;
            }

            return null;
        }

        #endregion
    }

}
