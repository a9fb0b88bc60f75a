/*
 * Shows the count of duplicate entries for each dossier. Its constructor loads the XAML and then
 * creates the NombreEcritureDoublonModule that supplies the data.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.NombreEcritureDoublon;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Logique d'interaction pour NombreEcritureDoublonForm.xaml
    /// </summary>
    public partial class NombreEcritureDoublonForm : UIForm
    {
        #region Private Methods

        private void InitializeModule()
        {
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<NombreEcritureDoublonModule>();
        }

        #endregion

        #region Public Properties

        public NombreEcritureDoublonModule Module
        {
            get
            {
                // Gives a typed view of InternalModule, which InitializeModule assigns during
                // construction.
                return ((NombreEcritureDoublonModule)(this.InternalModule));
            }
        }

        #endregion

        #region Constructors

        public NombreEcritureDoublonForm()
        {
            InitializeComponent();
            // The module is created after InitializeComponent, so the controls already exist when
            // the form gets its module.
            InitializeModule();
        }
        #endregion
    }
}
