using System.Diagnostics;

namespace Lanlavik.IO
{
    /// <summary>
    /// Ouverture de fichiers par le shell du système.
    /// </summary>
    public static class ShellHelper
    {
        /// <summary>
        /// Ouvre le fichier avec le programme que le système associe à son type.
        /// </summary>
        public static void OpenFileWithShell(string fileName)
        {
            Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
        }
    }
}
