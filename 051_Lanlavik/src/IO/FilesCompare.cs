using System;
using System.IO;
using System.Security.Cryptography;

namespace Lanlavik.IO
{
    /// <summary>
    /// Comparaison de fichiers par empreinte de leur contenu.
    /// </summary>
    public static class FilesCompare
    {
        /// <summary>
        /// Empreinte SHA-256 du contenu du fichier, en hexadécimal.
        /// </summary>
        public static string GenerateHashKey(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", String.Empty);
            }
        }

        /// <summary>
        /// Indique si les deux fichiers existent et ont le même contenu.
        /// </summary>
        public static bool HashCompareFile(string firstFileName, string secondFileName)
        {
            if (!File.Exists(firstFileName) || !File.Exists(secondFileName)) return false;
            if (new FileInfo(firstFileName).Length != new FileInfo(secondFileName).Length) return false;

            return String.Equals(GenerateHashKey(firstFileName), GenerateHashKey(secondFileName), StringComparison.Ordinal);
        }
    }
}
