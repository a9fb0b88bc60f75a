/*
 * Keeps the collaborative parameters in an application-scoped cache and loads them from
 * IParamCollaboratifService only while the cache state is Empty.
 */
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Administrations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    public class ParamCollaboratifDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// The provider is described with application scope.
        /// </summary>
        public static readonly BusinessDataProviderDescription<ParamCollaboratifDataProvider> DataProviderDescription = new BusinessDataProviderDescription<ParamCollaboratifDataProvider>(ObjectScope.Application);

        /// <summary>
        /// The cache description has application scope and stores each ParamCollaboratif keyed by
        /// itself.
        /// </summary>
        static CacheDescription<ParamCollaboratif, ParamCollaboratif> _paramCollaboratifCacheDescription = new CacheDescription<ParamCollaboratif, ParamCollaboratif>(ObjectScope.Application);
        
        public Cache<ParamCollaboratif, ParamCollaboratif> ParamCollaboratifCache { get { return InstanceFor(_paramCollaboratifCacheDescription); } }
             
        public void Clear()
        {
            ParamCollaboratifCache.Clear();
        }

        public ParamCollaboratif ObtenirParamCollaboratif(out BusinessResult br)
        {
            br = new BusinessResult();

            // The service is called only while the state is Empty. A successful load stores the
            // value and sets the state to Loaded, so later calls return the cached value with a
            // fresh, empty br.
            if (ParamCollaboratifCache.State == CacheState.Empty)
            {
                ParamCollaboratifCache.Clear();
                var result = ServiceProviderHelper<IParamCollaboratifService>.Instance.ChargerParametrageCollaboratif();
                br.Merge(result);
                if (br.IsSuccess)
                {
                    ParamCollaboratifCache.Add(result.Value, result.Value);
                    ParamCollaboratifCache.State = CacheState.Loaded;
                }
            }
            // If the load failed, the cache stays empty and the method returns null, with the
            // errors held in br.
            return ParamCollaboratifCache.Values.FirstOrDefault();
        }
    }
}
