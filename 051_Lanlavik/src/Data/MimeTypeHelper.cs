using System;
using System.Web;
using Microsoft.Win32;

namespace Lanlavik.Data
{
    /// <summary>
    /// Types MIME des fichiers : type d'une extension, et extension d'un type (base des types MIME du système).
    /// </summary>
    public static class MimeTypeHelper
    {
        /// <summary>
        /// Type MIME de l'extension (ou du nom de fichier) ; application/octet-stream pour une extension inconnue.
        /// </summary>
        public static string GetMimeType(string extension)
        {
            if (string.IsNullOrEmpty(extension))
            {
                return MimeMapping.GetMimeMapping(string.Empty);
            }
            string fileName = extension.IndexOf('.') < 0 ? "." + extension : extension;
            return MimeMapping.GetMimeMapping(fileName);
        }

        /// <summary>
        /// Extension de fichier du type MIME, précédée du point si <paramref name="withDot"/> ; vide pour un type inconnu.
        /// </summary>
        public static string GetExtension(string mimeType, bool withDot)
        {
            string extension = null;
            if (!string.IsNullOrEmpty(mimeType))
            {
                try
                {
                    using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"MIME\Database\Content Type\" + mimeType.Trim(), false))
                    {
                        extension = key != null ? key.GetValue("Extension") as string : null;
                    }
                }
                catch (System.Security.SecurityException)
                {
                    extension = null;
                }
                catch (UnauthorizedAccessException)
                {
                    extension = null;
                }
            }
            if (string.IsNullOrEmpty(extension))
            {
                return string.Empty;
            }
            extension = extension.TrimStart('.');
            return withDot ? "." + extension : extension;
        }
    }
}
