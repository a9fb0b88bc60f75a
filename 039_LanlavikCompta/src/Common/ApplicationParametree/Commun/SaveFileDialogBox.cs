using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System.Collections.Generic;
using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
    /// Classe européenne simplifiant la mise en oeuvre de l'ouverture d'une boîte de dialogue permettant à l'utilisateur de sélectionner un fichier
    /// </summary>
    public static class SaveFileDialogBox
    {       		
		/// <summary>
        /// Ouvre une boîte de dialogue permettant à l'utilisateur de sélectionner un fichier à exporter.
        /// </summary>
        /// <param name="titre">Le titre de la boîte de dialogue</param>
        /// <param name="fichierDefaut">Le chemin du fichier sélectionné par défaut ou vide</param>
        /// <param name="filtre">Le filtre défini par l'utilisateur.</param>
        /// <param name="fichierDestination">Le chemin du fichier choisi par l'utilisateur ou le chemin du fichier par défaut.</param>
        /// <returns><c>True</c> si la sélection du fichier s'est bien passée, <c>false</c> sinon</returns>
        public static bool Show(string titre, string fichierDefaut, string filtre, out string fichierDestination)
        {
            // Set first so a cancelled dialog hands back the default path unchanged.
            fichierDestination = fichierDefaut;
            Microsoft.Win32.SaveFileDialog dialogueFichier = new Microsoft.Win32.SaveFileDialog();
            dialogueFichier.Title = titre;
            dialogueFichier.Filter = filtre;
            dialogueFichier.RestoreDirectory = false;
            // Existence checks are off, so a new file name or a folder that does not yet exist is
            // accepted.
            dialogueFichier.CheckFileExists = false;
            dialogueFichier.CheckPathExists = false;
            // The full default path is passed as FileName without splitting out the folder.
            dialogueFichier.FileName = fichierDefaut;

            if (dialogueFichier.ShowDialog().GetValueOrDefault())
            {
                fichierDestination = dialogueFichier.FileName;
                return true;
            }
            return false;
        }

		/// <summary>
        /// Ouvre une boîte de dialogue permettant à l'utilisateur de sélectionner un fichier à exporter.
        /// </summary>
        /// <param name="titre">Le titre de la boîte de dialogue</param>
        /// <param name="repertoireDefaut">Le répertoire par défaut à afficher.</param>
        /// <param name="fichierDefaut">Le chemin du fichier sélectionné par défaut ou vide</param>
        /// <param name="filtre">Le filtre défini par l'utilisateur.</param>
        /// <param name="fichierDestination">Le chemin du fichier choisi par l'utilisateur ou le chemin du fichier par défaut.</param>
        /// <returns><c>True</c> si la sélection du fichier s'est bien passée, <c>false</c> sinon</returns>
        public static bool Show(string titre, string repertoireDefaut, string fichierDefaut, string filtre, out string fichierDestination)
        {
            // Same as the other overload, with an explicit starting folder.
            fichierDestination = fichierDefaut;
            Microsoft.Win32.SaveFileDialog dialogueFichier = new Microsoft.Win32.SaveFileDialog();
            dialogueFichier.Title = titre;
            dialogueFichier.Filter = filtre;
            dialogueFichier.InitialDirectory = repertoireDefaut;
            dialogueFichier.RestoreDirectory = false;
            dialogueFichier.CheckFileExists = false;
            dialogueFichier.CheckPathExists = false;
            dialogueFichier.FileName = fichierDefaut;

            // A null result from ShowDialog counts as cancel.
            if (dialogueFichier.ShowDialog().GetValueOrDefault())
            {
                fichierDestination = dialogueFichier.FileName;
                return true;
            }
            return false;
        }
	}
}
