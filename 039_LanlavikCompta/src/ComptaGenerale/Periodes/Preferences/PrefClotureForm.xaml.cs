using System.ComponentModel.Composition;
using System.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Preferences
{
    /// <summary>
    /// Interaction logic for PrefClotureForm.xaml.
    /// </summary>
    public partial class PrefClotureForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Initialise la nouvelle instance de la classe <see cref="PrefClotureForm" />.
        /// </summary>
        public PrefClotureForm()
        {
            // Builds the view before the module is created, and creates the module before the
            // handlers below are attached, so neither handler can run without a module.
            this.InitializeComponent();
            this.InitializeModule();

            this.PrepareParamChanged += this.SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged;
            this.ParamChanged += this.SaisiePrefTransfertsPosteServeurForm_ParamChanged;
        }

        /// <summary>
        /// Handles the PrepareParamChanged event of the SaisiePrefTransfertsPosteServeurForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.ParamChangeEventArgs"/> instance containing the event data.</param>
        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Hands the incoming parameter to the module before the form loads.
            this.Module.PrepareRubriqueChanged(sender, e);
        }

        /// <summary>
        /// Handles the ParamChanged event of the SaisiePrefTransfertsPosteServeurForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.ParamChangeEventArgs"/> instance containing the event data.</param>
        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // S'assure que la liste soit mise à jour d'après le changement de ligne
            this.UpdateLayout();

            // Runs after UpdateLayout, so the module sees the list as it stands once the row
            // change has been applied.
            this.Module.RubriqueChanged(sender, e);
        }

        #endregion

        #region Module

        /// <summary>
        /// Initialiser le module de la vue
        /// </summary>
        private void InitializeModule()
        {
            // The module comes from the factory, not from a constructor call, so the factory
            // decides how it is set up.
            this.InternalModule = UIModuleFactory.CreateModule<PrefClotureModule>();
        }

        /// <summary>
        /// Obtient ou  definit le module lie à cette vue.
        /// </summary>
        /// <value>
        /// Module lie à cette vue.
        /// </value>
        public PrefClotureModule Module
        {
            get
            {
                // The "as" cast gives null instead of throwing when the module is not a
                // PrefClotureModule, so callers must be ready for null.
                return this.InternalModule as PrefClotureModule; ;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        #endregion
    }
}
