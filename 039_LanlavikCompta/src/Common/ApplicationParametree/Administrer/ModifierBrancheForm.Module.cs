using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class ModifierBrancheForm : UIForm
    {
        /// <summary>Initialise le module IHM.</summary>
        private void InitializeModule()
        {
            Module = new ModifierBrancheModule();
        }

        /// <summary>Obtient ou défini le module IHM.</summary>
        /// <value>
        /// Le module IHM.
        /// </value>
        public ModifierBrancheModule Module
        {
            get
            {
                return (ModifierBrancheModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }

        /// <summary>Initialise une nouvelle instance de la classe <see cref="ModifierBrancheForm"/>.</summary>
        public ModifierBrancheForm()
        {
            // The handler is attached before the component and module exist; it dereferences
            // Module, so a parameter must not be pushed before InitializeModule has run.
            PrepareParamChanged += ModifierBrancheForm_ParamChanged;
            InitializeComponent();
            InitializeModule();
        }

        /// <summary>
        /// Méthode déclenchée lors de l'évènement ParamChanged
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="ParamChangeEventArgs"/> instance containing the event data.</param>
        private void ModifierBrancheForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A direct cast, so a parameter of any other type throws here instead of being
            // ignored.
            Module.Initialiser((ParamModifierBrancheForm)e.Param);
        }
    }
}
