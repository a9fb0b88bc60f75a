/*
 * Shows an OK/Cancel dialog for entering user-creation parameters and returns the button pressed.
 * After the dialog closes, a copy of the module's current entity is handed back through an out
 * parameter. The constructor builds the controls and then attaches the module, so Module can only
 * be used once construction is done.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Commands;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Data;
using Lanlavik.EInvoicing.UIEntities;
using Lanlavik.EInvoicing.UI.ChoixCreationUtilisateursEFacture;

namespace Lanlavik.EInvoicing.UI
{
    /// <summary>
    /// Fenêtre de choix de création des utilisateurs e-facture
    /// </summary>
    public partial class ChoixCreationUtilisateursEFactureForm : UIForm
    {
        private void InitializeModule()
        {
            InternalModule = Lanlavik.Windows.Data.UIModuleFactory.CreateModule<ChoixCreationUtilisateursEFactureModule>();
        }

        /// <summary>Module de la fenêtre</summary>
        public ChoixCreationUtilisateursEFactureModule Module
        {
            // The cast assumes InternalModule still holds the module created in InitializeModule;
            // any other type would throw InvalidCastException.
            get { return (ChoixCreationUtilisateursEFactureModule)InternalModule; }
        }

        /// <summary>Constructeur</summary>
        public ChoixCreationUtilisateursEFactureForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        public DialogResult OuvrirSelectionUtilisateurs(out ParamCreationUtilisateurs paramCreation)
        {
            DialogResult res = ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OKCancel);
            // The copy is taken even when Cancel is pressed, so callers must check the returned
            // DialogResult before using paramCreation.
            paramCreation = CloneableManager.DeepCopy(Module.CurrentEntity); 
            return res;
        }
    }
}
