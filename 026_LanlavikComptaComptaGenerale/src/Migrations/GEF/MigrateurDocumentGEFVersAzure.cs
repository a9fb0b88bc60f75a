/*
 * Uploads one GEF file from disk to the document platform through the global connector and returns
 * the string value the connector gives back. Metadata comes from the path and the stream length.
 * The constructor's trust key is parsed as a Guid on each upload. If the file does not exist, the
 * result has neither an error nor a value.
 */
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Documents.Entities;
using Lanlavik.Progiciel.Data.Documents.PlatformConnector;
using System;
using System.IO;
using Lanlavik.IO;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.GEF
{
    public class MigrateurDocumentGEFVersAzure : IMigrateurDocumentGEF
    {
        private readonly String _cleConfiance;
        private readonly String _providerClientId;

        public MigrateurDocumentGEFVersAzure(String cleConfiance, String providerClientId)
        {
            _cleConfiance = cleConfiance;
            _providerClientId = providerClientId;
        }

        public BusinessResult<String> MigrerDocument(String cheminFichier)
        {
            BusinessResult<String> brResult = new BusinessResult<string>();

            if (File.Exists(cheminFichier))
            {
                // Migration en Azure StorageBlob du document du GEF
                using (FileStream fileStream = new FileStream(cheminFichier, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    IDocumentPlatformConnector documentConnector = DocumentPlatformConnectorFactory.Instance.GlobalConnectorInstance();
                    // Both names are the file name with its extension. Path.GetExtension keeps the
                    // leading dot, for example ".pdf", and the MIME type is derived from that same
                    // extension.
                    AddDocumentMetadata metadata = new AddDocumentMetadata()
                    {
                        DisplayName = System.IO.Path.GetFileName(cheminFichier),
                        TechnicalName = System.IO.Path.GetFileName(cheminFichier),
                        Extension = System.IO.Path.GetExtension(cheminFichier),
                        MimeType = MimeTypeHelper.GetMimeType(System.IO.Path.GetExtension(cheminFichier)),
                        SizeInBytes = Convert.ToUInt64(fileStream.Length)
                    };

                    // new Guid throws FormatException when _cleConfiance is not a well-formed
                    // Guid.
                    var brMigrationDocumentBlob = documentConnector.Add(fileStream, new Guid(_cleConfiance), metadata, _providerClientId);
                    brResult.Merge(brMigrationDocumentBlob);

                    // The value is copied only on success and when it is non-empty, so callers
                    // must check both IsSuccess and Value.
                    if (brResult.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brMigrationDocumentBlob.Value))
                    {
                        brResult.Value = brMigrationDocumentBlob.Value;
                    }
                }
            }

            return brResult;
        }
    }
}
