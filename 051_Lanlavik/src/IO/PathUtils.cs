using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Lanlavik.IO
{
    /// <summary>
    /// Chemins de l'application et complétion des chemins et adresses.
    /// </summary>
    public static class PathUtils
    {
        /// <summary>
        /// Répertoire de l'assemblage du framework (celui du programme installé).
        /// </summary>
        public static string GetCurrentAssemblyPath()
        {
            string location = typeof(PathUtils).Assembly.Location;
            if (String.IsNullOrEmpty(location))
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
            return Path.GetDirectoryName(location);
        }

        /// <summary>
        /// Chemin absolu de <paramref name="path"/> : un chemin relatif part du répertoire de
        /// l'application.
        /// </summary>
        public static string GetAbsolutePath(string path)
        {
            if (String.IsNullOrEmpty(path)) return GetCurrentAssemblyPath();
            if (Path.IsPathRooted(path)) return Path.GetFullPath(path);
            return Path.GetFullPath(Path.Combine(GetCurrentAssemblyPath(), path));
        }

        /// <summary>
        /// Complète une adresse saisie pour qu'elle puisse être ouverte : un chemin de fichier
        /// (lecteur ou partage réseau) devient un chemin complet aux séparateurs du système, une
        /// adresse sans protocole (« www.exemple.fr ») reçoit « http:// ».
        /// </summary>
        public static string CompletePath(string path)
        {
            if (String.IsNullOrWhiteSpace(path)) return path;

            string trimmed = path.Trim();
            Uri uri;
            if (Uri.TryCreate(trimmed, UriKind.Absolute, out uri))
            {
                if (uri.IsFile) return uri.LocalPath;
                return trimmed;
            }
            if (trimmed.StartsWith(@"\\", StringComparison.Ordinal) || Path.IsPathRooted(trimmed))
            {
                return Path.GetFullPath(trimmed.Replace('/', Path.DirectorySeparatorChar));
            }
            return "http://" + trimmed;
        }

        /// <summary>
        /// Chemin physique de <paramref name="path"/> : un chemin sur un lecteur substitué (SUBST) est ramené
        /// au répertoire que ce lecteur désigne ; les autres chemins sont rendus complets.
        /// </summary>
        public static string GetPhysicalPath(string path)
        {
            if (String.IsNullOrEmpty(path)) return path;

            string fullPath = Path.GetFullPath(path);
            if (Environment.OSVersion.Platform != PlatformID.Win32NT || fullPath.Length < 2 || fullPath[1] != ':')
            {
                return fullPath;
            }

            StringBuilder target = new StringBuilder(1024);
            if (QueryDosDevice(fullPath.Substring(0, 2), target, target.Capacity) == 0)
            {
                return fullPath;
            }

            const string substitutedPrefix = @"\??\";
            string device = target.ToString();
            if (!device.StartsWith(substitutedPrefix, StringComparison.Ordinal))
            {
                return fullPath;
            }
            string physicalRoot = device.Substring(substitutedPrefix.Length).TrimEnd(Path.DirectorySeparatorChar);
            return GetPhysicalPath(physicalRoot + fullPath.Substring(2));
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern uint QueryDosDevice(string deviceName, StringBuilder targetPath, int max);
    }
}
