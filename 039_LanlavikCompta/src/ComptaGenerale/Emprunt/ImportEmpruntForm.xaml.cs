using System.ComponentModel;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ImportEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ImportEmprunt;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Microsoft.Win32;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public partial class ImportEmpruntForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule()
        {
            this.Module = new ImportEmpruntModule();
        }

        /// <summary>
        /// Sets the module as the internal module and gets the internal module as a strongly-typed module.
        /// </summary>
        public ImportEmpruntModule Module
        {
            get { return (ImportEmpruntModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        public ImportEmpruntForm()
        {
            InitializeComponent();
            InitializeModule();
            // Hooked after InitializeModule so the handler can rely on Module already being set.
            base.Closing += new System.ComponentModel.CancelEventHandler(this.ImportEmpruntForm_Closing);
        }

        /// <summary>
        /// Code pour vérifier les violations de l'écran de sélection de l'import des emprunts
        /// et récupérer les informations sur le panel emprunt
        /// </summary>
        private void ImportEmpruntForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

            Lanlavik.Data.BusinessResult result = new Lanlavik.Data.BusinessResult();
            e.Cancel = false;
            // Only an Ok close runs the import; any other close is let through without checks.
            if (this.DialogResult == Lanlavik.Windows.DialogResult.OK)
            {
                // Runs the import and collects any business violations into result.
                this.Module.CurrentItem.Execute(result);
                // When violations are found, they are shown and the window stays open so the user
                // can correct the choice.
                if (Lanlavik.Data.BusinessResultHelperCompta.HasViolations(result))
                {
                    this.Module.ThrowBusinessResult(result);
                    e.Cancel = true;
                }
            }
        }
    }
}
