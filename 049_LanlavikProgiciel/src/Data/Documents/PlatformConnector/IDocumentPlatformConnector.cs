using System;
using System.IO;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Documents.Entities;

namespace Lanlavik.Progiciel.Data.Documents.PlatformConnector
{
    /// <summary>
    /// Connecteur à la plate-forme documentaire : dépôt, lecture et adresse des documents. Les erreurs
    /// de connexion sont rendues sous <see cref="FrameworkBusinessErrorKinds.ClientDocumentPlatformRef.UnexpectedConnectionError"/>.
    /// </summary>
    public interface IDocumentPlatformConnector
    {
        /// <summary>
        /// Dépose le contenu <paramref name="stream"/> décrit par <paramref name="metadata"/>, sous la clé de confiance
        /// <paramref name="trustKey"/>, pour le client <paramref name="providerClientId"/> ; rend l'identifiant de
        /// référence du document déposé.
        /// </summary>
        BusinessResult<string> Add(Stream stream, Guid trustKey, AddDocumentMetadata metadata, string providerClientId);

        /// <summary>
        /// Lit le contenu du document de référence <paramref name="referenceId"/>.
        /// </summary>
        BusinessResult<DocumentContent> GetStream(string referenceId);

        /// <summary>
        /// Adresse du document de référence <paramref name="referenceId"/> pour le client <paramref name="providerClientId"/>.
        /// </summary>
        BusinessResult<DocumentUrl> GetUrl(string referenceId, string providerClientId);
    }
}
