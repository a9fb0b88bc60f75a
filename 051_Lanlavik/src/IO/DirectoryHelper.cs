using System;
using System.IO;

namespace Lanlavik.IO
{
    /// <summary>
    /// Opérations sur les répertoires.
    /// </summary>
    public static class DirectoryHelper
    {
        /// <summary>
        /// Crée un répertoire temporaire de nom unique et rend son chemin.
        /// </summary>
        public static string CreateUniqueTempDirectory()
        {
            string path;
            do
            {
                path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            }
            while (Directory.Exists(path) || File.Exists(path));

            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Supprime le répertoire <paramref name="path"/> (avec son contenu si
        /// <paramref name="recursive"/>), fichiers en lecture seule compris.
        /// </summary>
        /// <returns>Vrai si le répertoire n'existe plus.</returns>
        public static bool Delete(string path, bool recursive)
        {
            if (String.IsNullOrEmpty(path) || !Directory.Exists(path)) return true;

            if (recursive)
            {
                foreach (string file in Directory.GetFiles(path, "*", SearchOption.AllDirectories))
                {
                    File.SetAttributes(file, FileAttributes.Normal);
                }
            }
            Directory.Delete(path, recursive);
            return !Directory.Exists(path);
        }
    }
}
