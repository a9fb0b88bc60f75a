using System;
using System.Windows.Forms;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Sélecteur de dossier des plateformes qui n'offrent pas les boîtes de dialogue communes
    /// récentes : il s'appuie sur la boîte de dialogue de dossiers de Windows Forms.
    /// </summary>
    public class FolderBrowserDialogEx : IDisposable
    {
        private readonly FolderBrowserDialog _dialog = new FolderBrowserDialog();

        /// <summary>
        /// Dossier racine proposé.
        /// </summary>
        public Environment.SpecialFolder RootFolder
        {
            get { return _dialog.RootFolder; }
            set { _dialog.RootFolder = value; }
        }

        /// <summary>
        /// Texte affiché au-dessus de l'arborescence.
        /// </summary>
        public string Description
        {
            get { return _dialog.Description; }
            set { _dialog.Description = value; }
        }

        /// <summary>
        /// Dossier sélectionné.
        /// </summary>
        public string SelectedPath
        {
            get { return _dialog.SelectedPath; }
            set { _dialog.SelectedPath = value; }
        }

        /// <summary>
        /// Affiche la boîte de dialogue.
        /// </summary>
        public System.Windows.Forms.DialogResult ShowDialog()
        {
            return _dialog.ShowDialog();
        }

        /// <summary>
        /// Libère la boîte de dialogue.
        /// </summary>
        public void Dispose()
        {
            _dialog.Dispose();
        }
    }
}
