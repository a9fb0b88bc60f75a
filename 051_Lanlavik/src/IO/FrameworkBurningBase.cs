using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace Lanlavik.IO
{
    /// <summary>
    /// Gravure de base du framework : les éléments à graver sont les chemins des fichiers et des
    /// dossiers du disque.
    /// </summary>
    public class FrameworkBurningBase : BurningBase
    {
        /// <summary>
        /// Ajoute le chemin complet du fichier <paramref name="fileName"/>, s'il n'y est pas déjà.
        /// </summary>
        public override void AddFile(string fileName, Collection<object> listItems)
        {
            Requires.NotNullOrEmpty(fileName, "fileName");
            Requires.NotNull(listItems, "listItems");

            AddPath(new FileInfo(fileName).FullName, listItems);
        }

        /// <summary>
        /// Ajoute le chemin complet du dossier <paramref name="path"/>, s'il n'y est pas déjà.
        /// </summary>
        public override void AddFolder(string path, Collection<object> listItems)
        {
            Requires.NotNullOrEmpty(path, "path");
            Requires.NotNull(listItems, "listItems");

            AddPath(new DirectoryInfo(path).FullName, listItems);
        }

        /// <summary>
        /// Somme des tailles des fichiers de la liste et de ceux que contiennent ses dossiers.
        /// </summary>
        public override long GetTotalMediaSize(Collection<object> listItems)
        {
            Requires.NotNull(listItems, "listItems");

            long total = 0;
            foreach (string path in listItems.OfType<string>())
            {
                if (File.Exists(path))
                {
                    total += new FileInfo(path).Length;
                }
                else if (Directory.Exists(path))
                {
                    total += new DirectoryInfo(path).EnumerateFiles("*", SearchOption.AllDirectories).Sum(file => file.Length);
                }
            }
            return total;
        }

        private static void AddPath(string fullPath, Collection<object> listItems)
        {
            if (!listItems.OfType<string>().Any(item => string.Equals(item, fullPath, System.StringComparison.OrdinalIgnoreCase)))
            {
                listItems.Add(fullPath);
            }
        }
    }
}
