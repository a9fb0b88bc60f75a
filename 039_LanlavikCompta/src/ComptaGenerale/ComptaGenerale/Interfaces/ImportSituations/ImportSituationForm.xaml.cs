using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Exceptions;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations
{
    /// <summary>
    /// Interaction logic for ImportSituationForm.xaml
    /// </summary>
    public partial class ImportSituationForm
    {
        #region Construction

        private void InitializeModule()
        {
            // The module is created through the factory, and Module casts it back, so the type
            // created here must stay ImportSituationModule.
            this.InternalModule = UIModuleFactory.CreateModule<ImportSituationModule>();
        }

        /// <summary>
        /// Initialise la classe <see cref="ImportSituationForm"/>.
        /// </summary>
        public ImportSituationForm()
        {
            this.InitializeComponent();
            // The module is created after the visual tree is built, so it exists once the
            // constructor has finished.
            this.InitializeModule();
        }
        # endregion

        #region Propriétés

        /// <summary>
        /// Obtient la classe d'édition propre à la fenêtre.
        /// </summary>
        public ImportSituationModule Module
        {
            get
            {
                return (ImportSituationModule)this.InternalModule;
            }
        }
        # endregion
    }
}
