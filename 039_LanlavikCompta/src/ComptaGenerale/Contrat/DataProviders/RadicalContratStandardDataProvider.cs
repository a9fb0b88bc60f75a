using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>Data provider of entity RadicalContratStandard.</summary>
	public class RadicalContratStandardDataProvider : FullCachedBusinessDataProviderBase<RadicalContratStandardDataProvider, System.Guid, RadicalContratStandard>
	{
        /// <summary>Provides the cache description for the entity RadicalContratStandard.</summary>
        /// <returns>The cache description of the entity.</returns>
        protected override CacheDescription<System.Guid, RadicalContratStandard> GetCacheDescription() { return RadicalContratStandardCacheDescription; }

        /// <summary>Cache description for the entity RadicalContratStandard.</summary>
        public static readonly CacheDescription<System.Guid, RadicalContratStandard> RadicalContratStandardCacheDescription = new CacheDescription<System.Guid, RadicalContratStandard>();


        /// <summary>Provides the code that will load the entity RadicalContratStandard.</summary>
        /// <returns>The list of all entities to be set into the cache.</returns>
        protected override IEnumerable<RadicalContratStandard> LoadEntities(out BusinessResult br)
        {
            // The standard prefixes depend only on the type of the current file, not on the file
            // itself.
            var listeRadicalContratStandard = ServiceProviderHelper<IRadicalContratStandardService>.Instance.ChargerListeRadicalContratStandard(InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier, out br);
            if (BusinessResultHelperCompta.HasViolations(br))
                return null;
            return listeRadicalContratStandard;
        }

        /// <summary>Look-up method to get a RadicalContratStandard from its identifiers.</summary>
        /// <param name="key">Entity keys from which the entity to be selected are identified.</param>
        /// <param name="businessResult">The businessResult contains all messages and context of the service execution.
        /// Its property Completed indicate whether the load has succeeded or not.
        ///</param>
        /// <returns>The <see cref="RadicalContratStandard"/> entity caracterized by the specified key.</returns>
		public RadicalContratStandard GetRadicalContratStandard(System.Guid? key, out BusinessResult businessResult)
		{
            // A null key returns null and a null result without reading the cache.
            if (key.HasValue)
			{
				return KeyToEntity(key.Value, out businessResult);
			}
            businessResult = null;
			return null;
		}

        /// <summary>
        /// Maps each standard prefix code to its id; this is the dictionary used when initialising
        /// a contract account from a number.
        /// </summary>
        public Dictionary<string, Guid> GetDicoCodeId(out BusinessResult br)
        {
            var allRadicaux = GetEntities(out br);

            if (BusinessResultHelperCompta.HasViolations(br))
                return null;

            br = null;
            // A duplicate prefix code would make ToDictionary throw.
            return allRadicaux.ToDictionary(e => e.Radical, e => e.Id);
        }
	}
}
