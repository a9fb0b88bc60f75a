/*
 * Code-behind for the editions preference screen: it loads the XAML, attaches an EditionPrefModule
 * as the form's module, and forwards both parameter events from the base form to that module.
 * PrepareParamChanged goes straight to PrepareRubriqueChanged. ParamChanged first forces a layout
 * pass, then calls RubriqueChanged.
 */
using System.Windows.Markup;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Preference
{
    /// <summary>
    /// Logique d'interaction pour EditionPrefForm.xaml
    /// </summary>
    public partial class EditionPrefForm : UIForm
    {
        #region Module

        private void InitializeModule()
        {
            this.Module = new EditionPrefModule();
        }

        /// <summary>
        /// Gets or sets the value of the module.
        /// </summary>
        /// <value>The module.</value>
        public EditionPrefModule Module
        {
            get { return (EditionPrefModule)base.InternalModule; }
            set { base.InternalModule = value; }
        }

        #endregion Module

        /// <summary>
        /// Pmt de l'écran
        /// </summary>
        public EditionPrefForm()
        {
            InitializeComponent();
            // The module is assigned after the XAML is built and before the handlers are attached,
            // so Module is already set when a forwarded event first reaches it.
            InitializeModule();

            base.PrepareParamChanged += EditionPrefForm_PrepareParamChanged;
            base.ParamChanged += EditionPrefForm_ParamChanged;
        }

        private void EditionPrefForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Forces a WPF layout pass so the visual tree is up to date before the module reacts
            // to the parameter change.
            this.UpdateLayout();

            Module.RubriqueChanged(sender, e);
        }

        private void EditionPrefForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }
    }
}
