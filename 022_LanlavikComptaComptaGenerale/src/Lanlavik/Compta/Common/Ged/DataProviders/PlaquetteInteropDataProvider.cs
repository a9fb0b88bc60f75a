/*
 * Caches the full list of document-management templates received over interop, keyed by EntityKey
 * in a context scope. The base class calls LoadEntities to fill the cache and resolves keys
 * against it. DonnerPlaquette builds a partial entity holding only a code and an origin, so that a
 * key can be created from it and resolved through that cache.
 */
using System.Collections.Generic;
using Lanlavik.Compta.Common.Ged.Interop;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Ged.DataProviders
{
    public class PlaquetteInteropDataProvider:FullCachedBusinessDataProviderBase<PlaquetteInteropDataProvider,EntityKey,PlaquetteInterop>
    {
        /// <summary>
        /// A single static description, so every instance addresses the same context-scoped cache.
        /// </summary>
        private static CacheDescription<EntityKey, PlaquetteInterop> _plaquetteInteropCacheDescription = new CacheDescription<EntityKey, PlaquetteInterop>(Lanlavik.ComponentModel.ObjectScope.Context);

        /// <summary>Description du cache</summary>
        public static CacheDescription<EntityKey, PlaquetteInterop> PlaquetteInteropCacheDescription
        {
            get
            {
                return _plaquetteInteropCacheDescription;
            }
        }

        protected override CacheDescription<EntityKey, PlaquetteInterop> GetCacheDescription()
        {
            return PlaquetteInteropCacheDescription;
        }
        
        /// <summary>
        /// Requests all templates from the interop sender and disposes the sender afterwards; a
        /// failed result or a null collection yields an empty list while br keeps the messages.
        /// </summary>
        protected override IEnumerable<PlaquetteInterop> LoadEntities(out BusinessResult br)
        {
            br = new BusinessResult();

            List<PlaquetteInterop> plaquetteInterop = new List<PlaquetteInterop>();

            using (var paramGedServiceSender = new ParamGedInteropServiceSender())
            {
                BusinessResult br1;
                var plaquetteCollection = paramGedServiceSender.ChargerPlaquetteGEDInterop(out br1);
                br.Merge(br1);
                if ((br.IsSuccess) && plaquetteCollection != null)
                {
                    plaquetteInterop.AddRange(plaquetteCollection.Items);
                }
            }

            return plaquetteInterop;
        }

        /// <summary>
        /// Renvoi la plaquette portant le code recu.
        /// </summary>
        /// <param name="codePlaquette">Code de la plaquette recherchée.</param>
        /// <param name="originePlaquette">Origine du recherche.</param>
        /// <param name="br">Resultat du traitement.</param>
        /// <returns>La plaquette trouvée ou null.</returns>
        public PlaquetteInterop DonnerPlaquette(string codePlaquette, Compta.Common.EnumOrigineParametrage originePlaquette, out BusinessResult br)
        {
            // Only the fields needed to build the key are set; the probe entity is never stored.
            PlaquetteInterop plaquetteInteropReference = new PlaquetteInterop
            {
                Code = codePlaquette,
                Origine = originePlaquette
            };

            return KeyToEntity(EntityKey.Create(plaquetteInteropReference), out br);
        }
    }
}
