/*
 * Keeps lists of documents from the document service in a context-scoped cache, one list per key
 * built from the entity id and, for folder associations, the period id. ChargerListeDocument reads
 * the cache and calls ChargementDansCacheDocument on a miss. ObtenirDocumentParNomFichier searches
 * only lists already cached, while ViderCache and MettreAJourCache remove or replace entries. All
 * keys share one cache object and its single State flag, which ChargerListeDocument resets for
 * each key before deciding to load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Common.GED
{
    public class DocumentDataProvider : BusinessDataProviderBase
    {
        private static BusinessDataProviderDescription<DocumentDataProvider> _description = new BusinessDataProviderDescription<DocumentDataProvider>(ObjectScope.Context);
        public static BusinessDataProviderDescription<DocumentDataProvider> Description
        {
            get
            {
                return _description;
            }
        }
        private static CacheDescription<string, List<Document>> _documentCacheDescription = new CacheDescription<string, List<Document>>(ObjectScope.Context);

        private Cache<String, List<Document>> CacheDocument
        {
            get
            {
                return InstanceFor(_documentCacheDescription);
            }
        }

        /// <summary>
        /// For non-folder associations the key is the entity id alone, so the period id is ignored.
        /// Folder associations append the period id, giving the two Guid strings joined with no
        /// separator.
        /// </summary>
        private static String ObtenirCleCache(Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument typeAssociation)
        {
            var result = identifiantEntite.ToString();

            if (typeAssociation == TypeAssociationDocument.Dossier)
            {
                // periodeId must have a value for folder associations, since .Value is read here.
                result += periodeId.Value;
            }

            return result;
        }

        public BusinessResult<List<Document>> ChargerListeDocument(Guid dossierId, Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument typeAssociation)
        {
            var result = new BusinessResult<List<Document>>();

            var cleCache = ObtenirCleCache(identifiantEntite, periodeId, typeAssociation);

            // A key not yet in the cache forces a load even if the shared state still says Loaded
            // from another key, and a key already cached is not loaded again when another key's
            // load left the shared state Empty.
            if (!CacheDocument.TechnicalKeys.Contains(cleCache))
            {
                CacheDocument.State = CacheState.Empty;
            }
            else
            {
                CacheDocument.State = CacheState.Loaded;
            }

            if (CacheDocument.State != CacheState.Loaded)
            {
                // Loads and stores the list for this key. Service errors are merged into the
                // result, but execution still falls through to the cache lookup below.
                var brCache = ChargementDansCacheDocument(dossierId, identifiantEntite, periodeId, typeAssociation);
                result.Merge(brCache);
            }

            List<Document> lstDocumentCache;
            // When nothing was cached, for example after a failed or empty load, an empty list is
            // returned instead of null.
            CacheDocument.TryGetByTechnicalKey(cleCache, out lstDocumentCache);
            if (lstDocumentCache == null)
            {
                lstDocumentCache = new List<Document>();
            }
            // ToList hands the caller a new list, so adding or removing items does not alter the
            // cached one.
            result.Value = lstDocumentCache.ToList();
            return result;
        }

        private BusinessResult ChargementDansCacheDocument(Guid dossierId, Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument typeAssociation)
        {
            BusinessResult result = new BusinessResult();
            var brDocument = ServiceProviderHelper<IDocumentService>.Instance.ChargerListeDocumentAssocie(dossierId, identifiantEntite, periodeId, typeAssociation);
            // Only a successful, non-empty list is cached and sets State to Loaded. An empty
            // success caches nothing, so the next call for that key queries the service again.
            if (brDocument.IsSuccess && brDocument.Value.IsNotNullOrEmpty())
            {
                var cleCache = ObtenirCleCache(identifiantEntite, periodeId, typeAssociation);
                CacheDocument.Add(cleCache, brDocument.Value);
                CacheDocument.State = CacheState.Loaded;
            }
            else
            {
                result.Merge(brDocument);
            }
            return result;
        }

        /// <summary>
        /// Obtient un document à partir de son nom de fichier
        /// </summary>
        /// <param name="dossierId">Id du dossier </param>
        /// <param name="periodeId">Id de la période</param>
        /// <param name="nomFichier">nom du fihier</param>
        public BusinessResult<Document> ObtenirDocumentParNomFichier(Guid dossierId, Guid periodeId, String nomFichier)
        {
            var result = new BusinessResult<Document>();
            // Strips any directory, so a full path ending in a.pdf leaves a.pdf for comparison.
            nomFichier = Path.GetFileName(nomFichier);//on ne veut que le nom du fichier
            // Searches only lists already cached; if none matches, Value stays null and no error
            // is added.
            foreach (List<Document> lstDocument in CacheDocument.Values)
            {
                if (lstDocument != null)
                {
                    // A match needs the same folder and period, a case-insensitive file name and
                    // Base64 storage mode; the first hit across all cached lists wins.
                    Document docTrouve = lstDocument.FirstOrDefault(d => d.DossierId.IsEqual(dossierId) && d.PeriodeId.IsEqual(periodeId) && d.NomFichier.Equals(nomFichier, StringComparison.OrdinalIgnoreCase)
                                                                    && d.ModeStockage.Equals(Compta.ComptaGenerale.Common.EnumModeStockageFichier.FichierBase64));
                    if (docTrouve != null)
                    {
                        result.Value = docTrouve;
                        break;
                    }
                }
            }

            return result;
        }

        public void ViderCache(Guid? identifiantEntite, Guid? periodeId, TypeAssociationDocument typeAssociation)
        {
            // A missing entity id clears every cached list rather than a single key.
            if (identifiantEntite.IsNullOrEmpty())
            {
                CacheDocument.Clear();
                return;
            }
            var cleCache = ObtenirCleCache(identifiantEntite.Value, periodeId, typeAssociation);

            if (String.IsNullOrEmpty(cleCache))
            {
                CacheDocument.Clear();
                return;
            }

            // An absent key is skipped, so clearing an uncached entity does nothing.
            if (CacheDocument.ContainsByTechnicalKey(cleCache))
            {
                CacheDocument.RemoveByTechnicalKey(cleCache);
            }
        }

        public void MettreAJourCache(Guid identifiantEntite, Guid? periodeId, TypeAssociationDocument typeAssociation, List<Document> listeDocument)
        {
            var cleCache = ObtenirCleCache(identifiantEntite, periodeId, typeAssociation);
            // Any existing list is removed first so the new one replaces it; the shared State is
            // left unchanged.
            if (CacheDocument.ContainsByTechnicalKey(cleCache))
            {
                CacheDocument.RemoveByTechnicalKey(cleCache);
            }

            CacheDocument.Add(cleCache, listeDocument);
        }
    }
}
