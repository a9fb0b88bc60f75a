using Lanlavik.ComponentModel;

using Lanlavik.Data;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Clears the configuration caches. The reflective type-description cache is cleared last, and
    /// a failure there is only traced.
    /// </summary>
    public static class CacheApplicationParametreeHelper
    {
        #region Méthodes
        /// <summary>
        /// Permet de vider tous les caches BRAMERIO
        /// </summary>
        public static void ClearAllCache(IObjectProvider objectProvider)
        {
            FournisseurParametrageClient.Instance.InvaliderCache();
            objectProvider.InstanceFor<InstanceClasseMappeeDataProvider>(InstanceClasseMappeeDataProvider.DataProviderDescription).InvaliderCache();
            DynamicLookupBrameRioDataProvider.ClearCache();

            ClearCacheTypeDescription();
        }

        /// <summary>
        /// Reaches a private static dictionary by reflection. If the type or field is missing, or
        /// the field is not an IDictionary, this does nothing.
        /// </summary>
        private static void ClearCacheTypeDescription()
        {
            try
            {
                //Mode Unlocked en attendant l'exposition d'un vrai CacheManager dans la plateforme
                //L'integration Unlocked se fait toujours par version patch alors pour combattre le temps d'attente (sauf très gros changements d'interface le mieux de tout est de passer par de la reflection
                System.Type entityCacheType = typeof(BusinessResult).Assembly.GetType("Lanlavik.Data.DynamicViewTypeDescription");
                if (entityCacheType != null)
                {
                    System.Reflection.FieldInfo fieldInfo = entityCacheType.GetField("_alreadyCreatedByBusinessName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                    if (fieldInfo != null)
                    {
                        System.Collections.IDictionary cacheStore = fieldInfo.GetValue(null) as System.Collections.IDictionary;
                        if (cacheStore != null)
                        {
                            cacheStore.Clear();
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is traced and swallowed, so clearing the cache never stops
                // ClearAllCache.
                Trace.Write(ex, System.Environment.StackTrace, default(TraceLevel), default(ExceptionUserImpact));
            }
        }

        #endregion
    }
}
