using System.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
	/// <summary>
    /// Classe européenne simplifiant la mise en oeuvre de l'ouverture d'une boîte de dialogue permettant à l'utilisateur de sélectionner un répertoire
    /// </summary>
    public static class OpenFolderDialogBox
    {
		/// <summary>
        /// Ouvre une boîte de dialogue permettant à l'utilisateur de sélectionner un répertoire
        /// </summary>
        /// <param name="titre">Le titre de la boîte de dialogue</param>
        /// <param name="repertoireDefaut">Le chemin du répertoire sélectionné par défaut ou vide</param>
        /// <param name="cheminSelectionne">Le chemin du répertoire choisi par l'utilisateur ou le chemin du répertoire par défaut</param>
        /// <returns><c>True</c> si la sélection du répertoire s'est bien passée, <c>false</c> sinon</returns>
        public static bool Show(string titre, string repertoireDefaut, out string cheminSelectionne)
        {
            // Set first so the caller keeps the default path if the dialog is cancelled.
            cheminSelectionne = repertoireDefaut;

            // The Windows Forms dialog is used for folders, so it is disposed after use.
            using (System.Windows.Forms.FolderBrowserDialog ouvrirDossierBrowser = new System.Windows.Forms.FolderBrowserDialog())
            {
                ouvrirDossierBrowser.Description = titre;
                ouvrirDossierBrowser.SelectedPath = repertoireDefaut;
                // The user can only pick existing folders, not create them from the dialog.
                ouvrirDossierBrowser.ShowNewFolderButton = false;

                if (ouvrirDossierBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    cheminSelectionne = ouvrirDossierBrowser.SelectedPath;
                    return true;
                }
                return false;
            }
		}
	}
}
