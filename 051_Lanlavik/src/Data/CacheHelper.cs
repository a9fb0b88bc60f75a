using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;

namespace Lanlavik.Data
{
    /// <summary>
    /// Vidage des caches d'entités : de tous, ou de ceux d'une description, dans tous les contextes.
    /// </summary>
    public static class CacheHelper
    {
        /// <summary>
        /// Portée des caches partagés par la session et tous ses composants.
        /// </summary>
        public const ObjectScope SessionWideAndComponentScope = ObjectScope.Application;

        private static readonly object _sync = new object();
        private static readonly List<WeakReference> _caches = new List<WeakReference>();

        /// <summary>
        /// Note un cache créé, pour pouvoir le vider ; les caches libérés sont oubliés.
        /// </summary>
        internal static void Register(ICache cache)
        {
            lock (_sync)
            {
                _caches.RemoveAll(reference => !reference.IsAlive);
                _caches.Add(new WeakReference(cache));
            }
        }

        /// <summary>
        /// Vide tous les caches d'entités.
        /// </summary>
        public static void ClearAllCache()
        {
            foreach (ICache cache in LiveCaches())
            {
                cache.Clear();
            }
        }

        /// <summary>
        /// Vide tous les caches créés de la description donnée.
        /// </summary>
        public static void ClearAllCache<TTechnicalKey, TEntity>(CacheDescription<TTechnicalKey, TEntity> description)
        {
            foreach (ICache cache in LiveCaches())
            {
                Cache<TTechnicalKey, TEntity> typedCache = cache as Cache<TTechnicalKey, TEntity>;
                if (typedCache != null && typedCache.Description == description)
                {
                    typedCache.Clear();
                }
            }
        }

        private static List<ICache> LiveCaches()
        {
            List<ICache> caches = new List<ICache>();
            lock (_sync)
            {
                foreach (WeakReference reference in _caches)
                {
                    ICache cache = (ICache)reference.Target;
                    if (cache != null)
                    {
                        caches.Add(cache);
                    }
                }
            }
            return caches;
        }
    }
}
