using System;
using System.IO;

namespace Lanlavik.IO
{
    /// <summary>
    /// Noms de fichiers.
    /// </summary>
    public static class FileUtils
    {
        /// <summary>
        /// Chemin d'un fichier qui n'existe pas encore dans <paramref name="directory"/>, nommé
        /// d'après <paramref name="id"/>.
        /// </summary>
        public static string GetUniqueFileName(string directory, Guid id)
        {
            string path = Path.Combine(directory, id.ToString("N") + ".tmp");
            int index = 1;
            while (File.Exists(path))
            {
                path = Path.Combine(directory, id.ToString("N") + "_" + index++ + ".tmp");
            }
            return path;
        }

        /// <summary>
        /// Chemin d'un fichier qui n'existe pas encore dans <paramref name="directory"/> : le nom
        /// <paramref name="fileName"/>, suivi d'un numéro s'il est déjà pris.
        /// </summary>
        public static string GetUniqueFileName(string directory, string fileName)
        {
            string path = Path.Combine(directory, fileName);
            string name = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);
            int index = 1;
            while (File.Exists(path))
            {
                path = Path.Combine(directory, name + "_" + index++ + extension);
            }
            return path;
        }
    }
}
