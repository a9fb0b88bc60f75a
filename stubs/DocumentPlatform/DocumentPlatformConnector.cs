// Stand-in for the connector to the online document platform (an outside service that stores the
// documents of the client's folders, reached with the client's provider id and a trust key; no
// registry serves its client). It keeps each document as a file named by its reference id in a
// local folder of the workstation (LocalApplicationData/Lanlavik/PlateformeDocumentaire), reads it
// back by that id and gives its file URL; a folder that cannot be written or read is reported as
// the platform's connection error, as the real connector reports an unreachable platform.
using System;
using System.IO;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Documents.Entities;

namespace Lanlavik.Progiciel.Data.Documents.PlatformConnector
{
    /// <summary>
    /// Connecteur à la plate-forme documentaire (dépôt local du poste).
    /// </summary>
    public class DocumentPlatformConnector : IDocumentPlatformConnector
    {
        private readonly string _repertoire = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Lanlavik", "PlateformeDocumentaire");

        /// <inheritdoc/>
        public BusinessResult<string> Add(Stream stream, Guid trustKey, AddDocumentMetadata metadata, string providerClientId)
        {
            var result = new BusinessResult<string>();
            string referenceId = Guid.NewGuid().ToString("N");
            try
            {
                Directory.CreateDirectory(_repertoire);
                using (FileStream fichier = File.Create(Path.Combine(_repertoire, referenceId + metadata.Extension)))
                {
                    stream.CopyTo(fichier);
                }
                result.Value = referenceId;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                result.AddError(FrameworkBusinessErrorKinds.ClientDocumentPlatformRef.UnexpectedConnectionError, e.Message);
            }

            return result;
        }

        /// <inheritdoc/>
        public BusinessResult<DocumentContent> GetStream(string referenceId)
        {
            var result = new BusinessResult<DocumentContent>();
            string chemin = TrouverFichier(referenceId, result);
            if (chemin != null)
            {
                result.Value = new DocumentContent { Stream = File.OpenRead(chemin) };
            }

            return result;
        }

        /// <inheritdoc/>
        public BusinessResult<DocumentUrl> GetUrl(string referenceId, string providerClientId)
        {
            var result = new BusinessResult<DocumentUrl>();
            string chemin = TrouverFichier(referenceId, result);
            if (chemin != null)
            {
                result.Value = new DocumentUrl { Url = new Uri(chemin).AbsoluteUri };
            }

            return result;
        }

        private string TrouverFichier(string referenceId, BusinessResult result)
        {
            try
            {
                string chemin = Directory.Exists(_repertoire) ? Directory.EnumerateFiles(_repertoire, referenceId + "*").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == referenceId) : null;
                if (chemin == null)
                {
                    result.AddError(BusinessErrorKinds.IORef.NotExistsError, referenceId);
                }

                return chemin;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                result.AddError(FrameworkBusinessErrorKinds.ClientDocumentPlatformRef.UnexpectedConnectionError, e.Message);
                return null;
            }
        }
    }
}
