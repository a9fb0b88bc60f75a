using System.IO;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Accès aux fichiers déposés dans le répertoire d'installation de l'application.
    /// </summary>
    public static class RegisteryHelper
    {
        /// <summary>
        /// Donne le chemin d'un fichier d'un sous-répertoire du répertoire d'installation
        /// (le répertoire qui contient le répertoire "Program").
        /// </summary>
        /// <param name="sousRepertoire">Sous-répertoire du répertoire d'installation.</param>
        /// <param name="nomFichier">Nom du fichier.</param>
        /// <returns>Le chemin complet du fichier ; sans valeur si le fichier n'existe pas.</returns>
        public static BusinessResult<string> GetFichierDansDossierInstallation(string sousRepertoire, string nomFichier)
        {
            BusinessResult<string> resultat = new BusinessResult<string>();

            if (!string.IsNullOrEmpty(ApplicationHelper.ProgramPath))
            {
                DirectoryInfo repertoireInstallation = Directory.GetParent(ApplicationHelper.ProgramPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
                if (repertoireInstallation != null)
                {
                    string cheminFichier = Path.Combine(repertoireInstallation.FullName, sousRepertoire, nomFichier);
                    if (File.Exists(cheminFichier))
                    {
                        resultat.Value = cheminFichier;
                    }
                }
            }

            return resultat;
        }
    }
}
