/*
 * Builds the AllMySms settings form and gets its module from the context it receives. It then
 * links that module with the parent SMS settings module in both directions. The context must be
 * that parent module, because it is cast to ISaisieParametragesSmsModule.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.CFGIP.General.Sms
{
    #region SaisieParametrageAllMySmsForm

    /// <summary>
    /// Formulaire de saisie du module <see cref="SaisieParametrageAllMySmsModule"/>.
    /// </summary>
    [UIFormProxyOpenerCategory(UIFormProxyOpenerCategory.Ignored, "Ne peux pas s'ouvrir sans la fenêtre parente de paramétrage des SMS")]
    public partial class SaisieParametrageAllMySmsForm
    {
        /// <summary>
        /// Initialise le module.
        /// </summary>
        private void InitializeModule(IObjectProvider context)
        {
            this.InternalModule = context.InstanceFor<SaisieParametrageAllMySmsModule>(SaisieParametrageAllMySmsModule.Description);
            // If the context does not implement ISaisieParametragesSmsModule, the as cast yields
            // null and the next statement throws.
            this.Module.ModuleParent = context as ISaisieParametragesSmsModule;
            // Registering as ModuleEnfant lets the parent run validation, save, cancel and
            // parameter loading through this module.
            this.Module.ModuleParent.ModuleEnfant = this.Module;
        }

        public SaisieParametrageAllMySmsModule Module
        {
            get { return (SaisieParametrageAllMySmsModule)this.InternalModule; }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieParametrageAllMySmsForm"/>.
        /// </summary>
        public SaisieParametrageAllMySmsForm(IObjectProvider context)
        {
            this.InitializeComponent();

            // The components must exist before the module is attached, so this call comes after
            // InitializeComponent.
            this.InitializeModule(context);
        }
    }
    #endregion
}
