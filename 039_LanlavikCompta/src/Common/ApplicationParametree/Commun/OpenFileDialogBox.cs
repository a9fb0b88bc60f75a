using Microsoft.Win32;
using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
    /// Classe européenne simplifiant la mise en oeuvre de l'ouverture d'une boîte de dialogue permettant à l'utilisateur de sélectionner un fichier
    /// </summary>
    public static class OpenFileDialogBox
    {
		/// <summary>
        /// Ouvre une boîte de dialogue permettant à l'utilisateur de sélectionner un fichier à importer.
        /// </summary>
        /// <param name="titre">Le titre de la boîte de dialogue</param>
        /// <param name="fichierDefaut">Le chemin du fichier sélectionné par défaut ou vide</param>
        /// <param name="filtre">Le filtre défini par l'utilisateur.</param>
        /// <param name="fichierSelectionne">Le chemin du fichier choisi par l'utilisateur ou le chemin du fichier par défaut.</param>
        /// <returns><c>True</c> si la sélection du fichier s'est bien passée, <c>false</c> sinon</returns>
        public static bool Show(string titre, string fichierDefaut, string filtre, out string fichierSelectionne)
        {
            // Set first so a cancelled dialog hands back the default path unchanged.
            fichierSelectionne = fichierDefaut;
            OpenFileDialog dialogueFichier = new OpenFileDialog();
            dialogueFichier.Title = titre;
            dialogueFichier.Filter = filtre;
            dialogueFichier.RestoreDirectory = false;
            dialogueFichier.Multiselect = false;
            // Existence checks are off, so a typed name for a file or folder that does not exist
            // is returned as is.
            dialogueFichier.CheckFileExists = false;
            dialogueFichier.CheckPathExists = false;
            if (!string.IsNullOrEmpty(fichierDefaut))
            {
                // The default path is split into folder and name so the dialog opens in that
                // folder with the name filled in.
                string repertoire = System.IO.Path.GetDirectoryName(fichierDefaut);
                // For a root such as "C:\", GetDirectoryName returns null, so the root itself is
                // used as the starting folder.
                if (string.IsNullOrEmpty(repertoire) && System.IO.Path.IsPathRooted(fichierDefaut))
                {
                    repertoire = System.IO.Path.GetPathRoot(fichierDefaut);
                }
                fichierDefaut = System.IO.Path.GetFileName(fichierDefaut);
                dialogueFichier.InitialDirectory = repertoire;
                dialogueFichier.FileName = fichierDefaut;
            }
            
            // ShowDialog returns a nullable bool; a null result counts as cancel.
            if (dialogueFichier.ShowDialog().GetValueOrDefault())
            {
                fichierSelectionne = dialogueFichier.FileName;
                return true;
            }
            return false;
        }
    }
}
