/*
 * Gets the list of online documents to migrate for one dossier from the streaming migration
 * service, and merges the service's business result into its own.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.PFD
{
    public class FournisseurDocumentARecupererParTypeEmplacement : IFournisseurDocumentARecupererPourMigration
    {
        public BusinessResult<List<DocumentMigrationPFD>> FournirListeDocumentAMigrer(Dossier dossier, CritereChargementDocument critereChargement)
        {
            // The value starts as an empty list, so callers get a non-null list even when the call
            // fails or returns no documents.
            BusinessResult<List<DocumentMigrationPFD>> result = new BusinessResult<List<DocumentMigrationPFD>>
                                                                    {
                                                                        Value = new List<DocumentMigrationPFD>()
                                                                    };

            var request = CreerChargerListeDocumentEnLigneStreamParameter(dossier, critereChargement);

            IMigrationDocumentStreamingService streamingService = ServiceProviderHelper<IMigrationDocumentStreamingService>.Instance;

            try
            {
                // The response is disposed when the block ends, after its business result and list
                // have been read.
                using (var streamResponse = streamingService.ChargerListeDocumentEnLigne(request))
                {
                    // Merging copies the service's errors, so IsSuccess on the next line reflects
                    // the remote result.
                    result.Merge(streamResponse.Br);

                    // The value is replaced only on success with a non-empty list. On failure the
                    // result keeps its errors and an empty list.
                    if (result.IsSuccess && streamResponse.ListeDocumentMigration.IsNotNullOrEmpty())
                    {
                        result.Value = streamResponse.ListeDocumentMigration;
                    }
                }
            }
            finally
            {
                // The streaming service is released in every case, including when the call or the
                // disposal of the response throws; the exception itself is not caught here.
                streamingService.LibererServiceStreaming();
            }

            return result;
        }

        #region PrivateMethods

        /// <summary>
        /// Builds the request from a new criterion that copies only the caller's document types.
        /// The start and end dates are read from this new object, not from critereChargement. The
        /// dossier id is read from dossier, so a null dossier throws.
        /// </summary>
        private ChargerListeDocumentEnLigneStreamParameter CreerChargerListeDocumentEnLigneStreamParameter(Dossier dossier,
                                                                                                           CritereChargementDocument critereChargement)
        {
            CritereChargementDocument critereChargementClone
                = new CritereChargementDocument
                      {
                          ListeTypeDocument = critereChargement.ListeTypeDocument
                      };

            return new ChargerListeDocumentEnLigneStreamParameter
                       {
                           DateDebut = critereChargementClone.DateDebut,
                           DateFin = critereChargementClone.DateFin,
                           IdDossier = dossier.Id,
                           ListeTypeDocument = critereChargementClone.ListeTypeDocument
                       };
        }

        #endregion PrivateMethods
    }
}
