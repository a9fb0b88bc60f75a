using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles
{
    /// <summary>
    /// Logique d'interaction pour SaisieParametrageIntervCptForm.xaml
    /// </summary>
    public partial class SaisieParametrageIntervCptForm : UIForm
    {
        #region Methods (3)

        // Private Methods (1) 

        private void InitializeModule()
        {
            // The module comes from the factory, not from a constructor call, so that the factory
            // can set it up.
            this.InternalModule = UIModuleFactory.CreateModule<SaisieParametrageIntervCptModule>();
        }

        #endregion Methods


        /// <summary>
        /// Gets a strongly-typed version of <see cref="IUIForm.InternalModule"/>.
        /// </summary>
        public new SaisieParametrageIntervCptModule Module
        {
            get
            {
                // The cast fails if InternalModule was set to some other module type.
                return (SaisieParametrageIntervCptModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }


        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieParametrageIntervCptForm"/>.
        /// </summary>
        public SaisieParametrageIntervCptForm()
        {
            InitializeComponent();
            // The module is created after InitializeComponent, so controls exist before the module
            // is attached.
            InitializeModule();
        }
    }
}
