using System;
using System.IO;
using System.Linq;

namespace Lanlavik
{
    /// <summary>
    /// Sécurisation des chemins d'accés
    /// </summary>
    [Obsolete("Utiliser le WEBFRAMEWORK SecurePath à la place")]
    public static class SecurePath
    {
        /// <summary>
        /// Permet de savoir si on se trouve à la racine
        /// </summary>
        /// <param name="path">Le chemin</param>
        /// <returns>Vrai si c'est la racine</returns>
        private static bool IsRootPath(string path)
        {
            // True only when the whole path is its own root, for example "C:\"; a relative path
            // without a root has an empty root and does not match.
            return Path.GetPathRoot(path).Equals(path, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Combiner deux chemins de manière sécurisée
        /// </summary>
        /// <param name="paths">Tableau des chemins à combiner</param>
        /// <returns>Le chemin combiné</returns>
        public static string SecureCombine(params string[] paths)
        {
            if (paths.Length == 0)
            {
                throw new ArgumentException("Give at least one value", "paths");
            }

            if (paths.Length == 1)
            {
                // With one segment the recursion ends and that segment is just expanded to a full
                // path.
                return Path.GetFullPath(paths[0]);
            }

            // Every segment except the last is combined recursively, so each step is checked
            // against the already checked prefix.
            string path = SecureCombine(paths.Take(paths.Length - 1).ToArray());

            string item = paths[paths.Length - 1];

            // GetFullPath resolves "..", so a last segment like "..\x" falls outside path and is
            // rejected below; an absolute last segment replaces path entirely.
            string result = Path.GetFullPath(Path.Combine(path, item));

            // Sécurisation du chemin, il ne doit pas remonter au dessus du point de départ
            string prefix = path.EndsWith(Path.DirectorySeparatorChar.ToString()) ? path : path + Path.DirectorySeparatorChar;
            if (String.IsNullOrEmpty(result) || (!result.Equals(path) && !result.StartsWith(prefix)))
            {
                throw new ArgumentException("One of the given paths is not correct", "paths");
            }

            return result;
        }

        /// <summary>
        /// Vérifie la validité d'un chemin
        /// </summary>
        /// <param name="path">Le chemin à checker</param>
        /// <returns>Un chemin valide</returns>
        public static string CheckPath(string path)
        {
            string result = Path.GetFullPath(path);

            // Sécurisation du chemin, il ne doit pas remonter au dessus du point de départ
            if (String.IsNullOrEmpty(result) || ((!IsRootPath(path)) && !path.StartsWith(result)))
            {
                throw new ArgumentException("Le format donné du répertoire n'est pas correct.", "path");
            }

            return result;
        }
    }
}
