/*
 * Code-behind for the preferences form: it creates its module, then forwards both parameter-change
 * events to it, with preparation first and, after a layout pass, the change itself.
 */
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    /// <summary>
    /// Logique d'interaction pour ApplicationParametreePrefForm.xaml
    /// </summary>
    public partial class ApplicationParametreePrefForm
    {
        #region Constructeurs

        public ApplicationParametreePrefForm()
        {
            InitializeComponent();
            InitializeModule();
            // The handlers are attached after InitializeModule, so Module is already set when
            // either event fires.
            PrepareParamChanged += ApplicationParametreePrefForm_PrepareParamChanged;
            ParamChanged += ApplicationParametreePrefForm_ParamChanged;
        }
        #endregion

        #region Méthodes

        void InitializeModule()
        {
            Module = new ApplicationParametreePrefModule();
        }

        private void ApplicationParametreePrefForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }

        void ApplicationParametreePrefForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The layout is refreshed before the module reacts to the changed rubrique.
            UpdateLayout();
            Module.RubriqueChanged(sender, e);
        }
        #endregion

        #region Propriétés

        /// <summary>
        /// Hides the base Module with a typed view over InternalModule; the cast throws if some
        /// other module type was stored there.
        /// </summary>
        new public ApplicationParametreePrefModule Module
        {
            get { return (ApplicationParametreePrefModule)InternalModule; }
            set { InternalModule = value; }
        }
        #endregion
    }
}
