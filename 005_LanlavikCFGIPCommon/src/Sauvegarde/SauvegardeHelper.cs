using Lanlavik.Data;
using System.IO;

namespace Lanlavik.CFGIP.Common.Sauvegarde
{
    /// <summary>
    /// Helper des méthodes de sauvegarde.
    /// </summary>
    public static class SauvegardeHelper
    {
        /// <summary>
        /// Les fichiers backup blocks
        /// </summary>
        /// <param name="pathOfFile">Chemin d'accès au fichier</param>
        public static bool UsedByOtherProcess(string pathOfFile)
        {
            if (string.IsNullOrEmpty(pathOfFile))
            {
                return false;
            }

            try
            {
                using (new FileStream(pathOfFile, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }

                return false;
            }
            catch
            {
                return true;
            }
        }
    }
}
