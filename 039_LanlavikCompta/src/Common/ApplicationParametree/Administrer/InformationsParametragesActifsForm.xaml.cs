using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
	/// Contient la définition du formulaire <see cref="InformationsParametragesActifsForm"/>.
	/// </summary>
	public partial class InformationsParametragesActifsForm : UIForm
    {
        #region Méthodes

        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<InformationsParametragesActifsModule>();
        }
        #endregion

        /// <summary>
        /// Obtient le module associé à cet objet.
        /// </summary>
        public new InformationsParametragesActifsModule Module => (InformationsParametragesActifsModule)base.InternalModule;

        /// <summary>
        /// Construit une instance de la classe <see cref="InformationsParametragesActifsForm"/>.
        /// </summary>
        public InformationsParametragesActifsForm()
        {
            this.InitializeComponent();
            // No parameter is read here, because the module loads its data on its own from the
            // current context.
            this.InitializeModule();
        }
    }
}
