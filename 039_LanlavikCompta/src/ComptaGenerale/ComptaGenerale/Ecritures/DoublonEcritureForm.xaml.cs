/*
 * Hosts a grid of duplicate entries whose data comes from a DoublonEcritureModule created in the
 * constructor. Double-clicking the grid runs the module's command that opens the entry viewer,
 * passing the form itself as the command parameter.
 */
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using System.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Logique d'interaction pour DoublonEcritureForm.xaml
    /// </summary>
    public partial class DoublonEcritureForm : UIForm
    {
        #region Private Methods

        private void InitializeModule()
        {
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<DoublonEcritureModule>();
        }

        #endregion

        #region Public Properties

        public DoublonEcritureModule Module
        {
            get
            {
                return ((DoublonEcritureModule)(this.InternalModule));
            }
        }

        #endregion


        public DoublonEcritureForm()
        {
            InitializeComponent();
            InitializeModule();
            // The handler is attached after InitializeComponent because the grid field exists only
            // once the XAML has been loaded.
            x_iExtendedDataGrid_DoublonEcriture.MouseDoubleClick += x_iExtendedDataGrid_DoublonEcriture_MouseDoubleClick;
        }

        private void x_iExtendedDataGrid_DoublonEcriture_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (Module != null) 
            {
                // The form is passed as the parameter so that the command can work from whatever
                // the form currently shows.
                Module.OuvrirVisionneuseEcritureCommand.Execute(this);
            }
        }
    }
}
