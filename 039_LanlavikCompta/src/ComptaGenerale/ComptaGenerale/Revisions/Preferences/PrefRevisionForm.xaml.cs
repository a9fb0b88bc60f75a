/*
 * Hosts the revision preference editor: the constructor creates a PrefRevisionModule and then
 * routes the form's two parameter-change events to it. PrepareParamChanged goes to the module's
 * PrepareRubriqueChanged, and ParamChanged goes to its RubriqueChanged.
 */
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    /// <summary>
    /// Logique d'interaction pour PrefRevisionForm.xaml
    /// </summary>
    public partial class PrefRevisionForm : UIForm
    {
        public PrefRevisionForm()
        {
            InitializeComponent();
            // The module is created before the handlers are attached, because both handlers call
            // into Module.
            InitializeModule();
            PrepareParamChanged += SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
            ParamChanged += SaisiePrefTransfertsPosteServeurForm_ParamChanged;
        }

        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }

        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The layout pass is forced before the module's RubriqueChanged runs, so that call
            // sees the refreshed layout.
            UpdateLayout();
            Module.RubriqueChanged(sender, e);
        }

        #region Initialization

        private void InitializeModule()
        {
            Module = new PrefRevisionModule();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Obtient ou définit le module interne de ce formulaire utilisé pour le traitement des données.
        /// </summary>
        public PrefRevisionModule Module
        {
            get
            {
                // The as cast returns null instead of throwing when InternalModule holds some
                // other module type.
                return this.InternalModule as PrefRevisionModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        #endregion
    }
}
