/*
 * Fetches the tree of one business class from a streaming service the first time it is asked for,
 * then keeps it in an application-scoped cache keyed by class Guid.
 * ObtenirArborescenceClasseMetier looks in that cache first and calls ObtenirListeArborescence
 * only on a miss. ObtenirListeArborescence builds the request from the default UI context's
 * authorized perimeters and active perimeter, then decodes a binary stream into one tree and
 * caches it. Clear empties the same cache through the static description.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.ComponentModel; 
using Lanlavik.ComponentModel; 
using Lanlavik.Reflection; 
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System.Linq;
#endregion
using Lanlavik.IO;
using Lanlavik.Compta.Common;
using Lanlavik.CFGIP.Common;
using System.IO;

using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
    #region ArborescenceClasseMetierDataProvider

    public class ArborescenceClasseMetierDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Resolved from the static application-scoped description, so every provider instance
        /// reads and fills the same cache.
        /// </summary>
        public Cache<Guid, ArborescenceClasseMetier> ArborescenceClasseMetierCache
        {
            get
            {
                return InstanceFor<Cache<Guid, ArborescenceClasseMetier>>(_arborescenceClasseMetierCacheDescription);
            }
        }

        //Description du DataProvider
        public static readonly BusinessDataProviderDescription<ArborescenceClasseMetierDataProvider> DataProviderDescription = new BusinessDataProviderDescription<ArborescenceClasseMetierDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);

        private static CacheDescription<Guid, ArborescenceClasseMetier> _arborescenceClasseMetierCacheDescription = new CacheDescription<Guid, ArborescenceClasseMetier>(Lanlavik.ComponentModel.ObjectScope.Application);

        #region Vidage du cache
        /// <summary>
        /// Appel pour vider le cache
        /// </summary>
        public static void Clear()
        {
            CacheHelper.ClearAllCache(_arborescenceClasseMetierCacheDescription);
        }
        #endregion

        private BusinessResult<List<ArborescenceClasseMetier>> ObtenirListeArborescence(Guid classeId)
        {
            BusinessResult<List<ArborescenceClasseMetier>> result = new BusinessResult<List<ArborescenceClasseMetier>>();

            // GuidHelper.IsEqual is used to test for the key, and a key already present skips the
            // service call entirely.
            if (!ArborescenceClasseMetierCache.TechnicalKeys.Any(k => GuidHelper.IsEqual(k, classeId)))
            {
                var param = new ParametreObtenirArborescenceClasseMetier()
                {
                    ClasseMetierId = classeId,
                    ListePerimetreAutoriseId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise,
                    PerimetreVersionId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif
                };

                var serviceParamDonneesSteaming = ServiceProviderHelper<IParametrerDonneesStreamingService>.Instance;

                try
                {
                    // The using block disposes the stream response. The finally block releases the
                    // streaming service even when deserialization throws.
                    using (var streamResponse = serviceParamDonneesSteaming.ObtenirArborescenceClasseMetier(param))
                    {
                        var resultDeserialisation = SerialisationHelperBrameRio.DeserialiserEnBinaire<BusinessResult<ArborescenceClasseMetier>>(streamResponse.Stream);
                        // Only a successful, non-null tree is cached, but the result is merged
                        // either way so violations reach the caller. The cache key comes from the
                        // returned tree's ClasseMetierId, which the caller then looks up by
                        // classeId.
                        if (resultDeserialisation.IsSuccess && resultDeserialisation.Value != null)
                        {
                            ArborescenceClasseMetierCache.Add(resultDeserialisation.Value.ClasseMetierId, resultDeserialisation.Value);
                        }
                        result.Merge(resultDeserialisation);
                    }
                }
                finally
                {
                    ServiceStreamingHelper.LibererServiceStreaming(serviceParamDonneesSteaming);
                }
            }
            // The list holds every tree in the cache, not only the requested one. For example,
            // after loading classes A and then B, it has two entries. The state is set to Loaded
            // whether or not the call succeeded.
            result.Value = new List<ArborescenceClasseMetier>();
            foreach (var arborescenceClasseCourant in ArborescenceClasseMetierCache.Values)
            {
                result.Value.Add(arborescenceClasseCourant);
            }
            ArborescenceClasseMetierCache.State = CacheState.Loaded;
            return result;
        }

        public BusinessResult<ArborescenceClasseMetier> ObtenirArborescenceClasseMetier(Guid classeId)
        {
            var result = new BusinessResult<ArborescenceClasseMetier>();

            // On a miss, the list call is merged only to carry its violations, and the cache is
            // read again. If the tree is still absent, Value stays null.
            if (!(ArborescenceClasseMetierCache).TryGetByTechnicalKey(classeId, out var arborescenceClasseMetier))
            {
                result.Merge(ObtenirListeArborescence(classeId));
                (ArborescenceClasseMetierCache).TryGetByTechnicalKey(classeId, out arborescenceClasseMetier);
            }
            result.Value = arborescenceClasseMetier;
            return result;
        }
    }
	#endregion
}
