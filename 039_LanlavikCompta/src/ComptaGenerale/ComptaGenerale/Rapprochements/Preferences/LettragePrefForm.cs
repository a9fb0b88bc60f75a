using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    /// <summary>
    /// Logique d'interaction pour LettragePrefForm.xaml
    /// </summary>
    public partial class LettragePrefForm : UIForm
    {
        /// <summary>
        /// Cree une nouvelle instance de LettragePrefForm.
        /// </summary>
        public LettragePrefForm()
        {
            // The component is initialised before the module is created, and the handlers are
            // attached only once both exist.
            this.InitializeComponent();
            this.InitializeModule();

            //On ecoute les evenemnts levés par la forme
            PrepareParamChanged += this.SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
            // Every parameter change is forwarded to the module. The prepare event goes first,
            // then the change event after the layout is refreshed.
            ParamChanged += this.SaisiePrefTransfertsPosteServeurForm_ParamChanged;
        }

        /// <summary>
        /// Appelé lors d'un PrepareParamChange.
        /// </summary>
        /// <param name="sender">Emetteur.</param>
        /// <param name="e">Arguments.</param>
        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }

        /// <summary>
        /// Appelé lors d'un ParamChange.
        /// </summary>
        /// <param name="sender">Emetteur.</param>
        /// <param name="e">Arguments.</param>
        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            //On met a jour la vue
            this.UpdateLayout();

            //On appelle RubriqueChanged sur le module
            this.Module.RubriqueChanged(sender, e);
        }


        /// <summary>
        /// Initialisation du module
        /// </summary>
        private void InitializeModule()
        {
            // Sets the base module field, which Module then reads back through a cast.
            InternalModule = UIModuleFactory.CreateModule<LettragePrefModule>();
        }

        /// <summary>
        /// Retourne le module local
        /// </summary>
        public LettragePrefModule Module
        {
            // The as cast yields null instead of throwing if another module type was assigned
            // through the setter.
            get { return InternalModule as LettragePrefModule; }
            set { InternalModule = value; }
        }
    }
}
