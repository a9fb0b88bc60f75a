/*
 * Code-behind for a dialog form that builds its MAJEtalonGroupeModule through the UI module
 * factory and exposes it through a typed property, with default buttons chosen from the
 * application's hosting mode.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common;

#pragma warning disable 1591 // Fichier généré, nommage non contrôlé
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    public partial class MAJEtalonGroupeForm : Lanlavik.Progiciel.Windows.UIForm
    {
        public MAJEtalonGroupeForm()
        {
            InitializeComponent();
            // The Module getter casts InternalModule, so it only returns a module once this has
            // run.
            InitializeModule();
            // In Hebergement mode with EstModeFAH set, only Cancel is the default button; in every
            // other case, both OK and Cancel are.
            DefaultDialogHostButton = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Hebergement && ApplicationHelper.EstModeFAH
                ? DialogHostButton.Cancel
                : DialogHostButton.OK | DialogHostButton.Cancel;
        }

        public MAJEtalonGroupeModule Module
        {
            get { return (MAJEtalonGroupeModule)InternalModule; }
        }

        private void InitializeModule()
        {
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<MAJEtalonGroupeModule>();
        }
    }
}
