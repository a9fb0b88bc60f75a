/*
 * Drives the loan import screen. The constructor creates a blank ImportEmpruntVisuel with an empty
 * path and pre-integration deletion turned off, starts editing it, hooks the manager's events and
 * sets up one file dialog whose filter comes from a resource string. When the manager asks for
 * command bindings, the module binds OpenFileDialogCommand, which lets the user pick the import
 * file and writes the chosen path into the current item. ImportEmpruntForm creates this module. On
 * an OK close it executes the current item and cancels the close if violations come back.
 */
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ImportEmprunt.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Microsoft.Win32;
using Lanlavik.Compta.ComptaGenerale.Emprunt.ImportEmprunt;


namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public class ImportEmpruntModule : UIItemModule<ImportEmpruntVisuel, ImportEmpruntVisuelView>
    {
        public static readonly RoutedCommand OpenFileDialogCommand;

        static ImportEmpruntModule()
        {
            // The command is created once, in the static constructor, so every module instance and
            // every bound control share the same command object.
            OpenFileDialogCommand = new RoutedCommand("OpenFileDialogCommand", typeof(Lanlavik.Windows.Input.Action));
        }

        public OpenFileDialog OpenFileDialog
        {
            get;
            set;
        }

        public ImportEmpruntModule()
            : base(Lanlavik.Windows.Data.UIModuleBaseOptions.NotNotifyEditing)
        {
            this.CurrentEntity = new ImportEmpruntVisuel { PathFileName = string.Empty, IsSuppressionAvantIntegration = false };

            // Enregistrement comme reponse de l'event ManagerPreviewCommandExecute
            this.BeginEdit();

            this.Manager.PreviewCommandExecuted += new System.EventHandler<Lanlavik.Windows.Data.PreviewCommandEventArgs>(Manager_PreviewCommandExecuted);
            // Bindings are not added here. They are supplied each time the manager raises
            // NeedCommandBindings.
            this.Manager.NeedCommandBindings += new System.EventHandler<Lanlavik.Windows.Data.GetCommandBindingsEventArgs>(Manager_NeedCommandBindings);

            // One dialog per module is reused, so its filter and earlier settings carry over from
            // one opening to the next.
            this.OpenFileDialog = new OpenFileDialog();
            this.OpenFileDialog.DefaultExt = ".*";
            this.OpenFileDialog.Filter = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Emprunt.ImportEmpruntForm.FiltreFichierImport");
        }

        #region Manager
        /// <summary>
        /// Gestion de l'evenement click sur les boutons de commandes générales
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_PreviewCommandExecuted(object sender, Lanlavik.Windows.Data.PreviewCommandEventArgs e)
        {
        }

        /// <summary>
        /// Gestion de l'évenement "NeedCommandBindings" exploité afin d'agir sur l'action liée
        /// aux différents boutons de l'écran
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_NeedCommandBindings(object sender, Lanlavik.Windows.Data.GetCommandBindingsEventArgs e)
        {
            e.CommandBindings.Add(new CommandBinding(OpenFileDialogCommand, delegate(object sender1, ExecutedRoutedEventArgs e1)
                                                                                {
                                                                                    // Pre-filling the dialog with the current path lets
                                                                                    // it start from the file chosen before.
                                                                                    OpenFileDialog.FileName = CurrentItem.PathFileName;
                                                                                    // ShowDialog returns a nullable bool. Only true
                                                                                    // updates the path, so cancelling keeps the old
                                                                                    // value.
                                                                                    if (OpenFileDialog.ShowDialog() == true)
                                                                                    {
                                                                                        CurrentItem.BeginEdit();
                                                                                        CurrentItem.PathFileName = OpenFileDialog.FileName;
                                                                                    }
                                                                                }
                                                                        , delegate(object sender1, CanExecuteRoutedEventArgs e1)
                                                                                {
                                                                                    // The command is always enabled, whatever state the
                                                                                    // item is in.
                                                                                    e1.CanExecute = true;
                                                                                }));
        }
        #endregion
    }
}
