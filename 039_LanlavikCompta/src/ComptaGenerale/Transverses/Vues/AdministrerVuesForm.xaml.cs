/*
 * Code-behind for a WPF form that builds its XAML content and then creates its
 * AdministrerVuesModule through UIModuleFactory. The Module property returns the base
 * InternalModule cast to that type, so it relies on InitializeModule having stored an
 * AdministrerVuesModule.
 */
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// Interaction logic for AdministrerVuesForm.xaml
    /// </summary>
    public partial class AdministrerVuesForm : Lanlavik.Progiciel.Windows.UIForm
    {
        #region InitializeModule
        private void InitializeModule()
        {
            this.InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<AdministrerVuesModule>();
        }
        #endregion InitializeModule

        #region Module
        /// <summary>
        /// new hides the base Module member, so callers holding a base-class reference get the
        /// untyped member instead.
        /// </summary>
        public new AdministrerVuesModule Module
        {
            get
            {
                return (AdministrerVuesModule)this.InternalModule;
            }
        }
        #endregion Module

        #region AdministrerVuesForm
        public AdministrerVuesForm()
            : base()
        {
            // The XAML content is built first, and the module is created after it.
            InitializeComponent();
            InitializeModule();
        }
        #endregion AdministrerVuesForm
    }
}
