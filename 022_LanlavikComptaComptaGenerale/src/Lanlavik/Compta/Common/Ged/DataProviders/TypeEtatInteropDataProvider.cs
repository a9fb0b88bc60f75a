/*
 * Caches, in a context scope, every document-management state type loaded over interop, keyed by
 * string. The base class fills the cache once through LoadEntities and serves lookups from it.
 */
using System.Collections.Generic;
using Lanlavik.Compta.Common.Ged.Interop;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Ged.DataProviders
{
    public class TypeEtatInteropDataProvider : FullCachedBusinessDataProviderBase<TypeEtatInteropDataProvider, string, TypeEtatInterop>
    {
        /// <summary>
        /// A single static description, so all instances share one context-scoped cache.
        /// </summary>
        private static CacheDescription<string, TypeEtatInterop> _typeEtatCacheDescription = new CacheDescription<string, TypeEtatInterop>(Lanlavik.ComponentModel.ObjectScope.Context);

        /// <summary>Description du cache</summary>
        public static CacheDescription<string, TypeEtatInterop> TypeEtatCacheDescription
        {
            get
            {
                return _typeEtatCacheDescription;
            }
        }

        protected override CacheDescription<string, TypeEtatInterop> GetCacheDescription()
        {
            return TypeEtatCacheDescription;
        }

        /// <summary>
        /// Requests all state types from the interop sender and disposes it afterwards; on a failed
        /// result or a null collection the returned list is empty and br carries the messages.
        /// </summary>
        protected override IEnumerable<TypeEtatInterop> LoadEntities(out BusinessResult br)
        {
            br = new BusinessResult();

            List<TypeEtatInterop> typeEtatInterop = new List<TypeEtatInterop>();

            using (var paramGedServiceSender = new ParamGedInteropServiceSender())
            {
                BusinessResult br1;
                var typeEtatCollection = paramGedServiceSender.ChargerTypeEtatGEDInterop(out br1);
                br.Merge(br1);
                if ((br.IsSuccess) && typeEtatCollection != null)
                {
                    typeEtatInterop.AddRange(typeEtatCollection.Items);
                }
            }

            return typeEtatInterop;
        }
    }
}
