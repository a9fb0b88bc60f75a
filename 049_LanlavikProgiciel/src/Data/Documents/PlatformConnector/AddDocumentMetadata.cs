using System;

namespace Lanlavik.Progiciel.Data.Documents.PlatformConnector
{
    /// <summary>
    /// Métadonnées d'un document à ajouter sur la plate-forme documentaire.
    /// </summary>
    public class AddDocumentMetadata
    {
        /// <summary>
        /// Nom présenté du document.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Nom technique (nom du fichier).
        /// </summary>
        public string TechnicalName { get; set; }

        /// <summary>
        /// Extension du fichier.
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// Type MIME du contenu.
        /// </summary>
        public string MimeType { get; set; }

        /// <summary>
        /// Taille du contenu, en octets.
        /// </summary>
        public ulong SizeInBytes { get; set; }

        /// <summary>
        /// Date d'expiration du document sur la plate-forme.
        /// </summary>
        public DateTime ExpiredOn { get; set; }
    }
}
