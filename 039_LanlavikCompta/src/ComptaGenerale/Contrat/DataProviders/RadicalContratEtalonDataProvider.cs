using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>Data provider of entity RadicalContratEtalon.</summary>
	public class RadicalContratEtalonDataProvider : FullCachedBusinessDataProviderBase<RadicalContratEtalonDataProvider, System.Guid, RadicalContratEtalon>
	{
		/// <summary>Provides the cache description for the entity RadicalContratEtalon.</summary>
		/// <returns>The cache description of the entity.</returns>
		protected override CacheDescription<System.Guid, RadicalContratEtalon> GetCacheDescription() { return RadicalContratEtalonCacheDescription; }

		/// <summary>Cache description for the entity RadicalContratEtalon.</summary>
		public static readonly CacheDescription<System.Guid, RadicalContratEtalon> RadicalContratEtalonCacheDescription = new CacheDescription<System.Guid, RadicalContratEtalon>();

		/// <summary>Provides the code that will load the entity RadicalContratEtalon.</summary>
		/// <returns>The list of all entities to be set into the cache.</returns>
		protected override IEnumerable<RadicalContratEtalon> LoadEntities(out BusinessResult br) {
            // Uses the reference-file domain and id from the current file; a missing id is sent as
            // Guid.Empty.
            var result = ServiceProviderHelper<IRadicalContratEtalonService>.Instance.ChargerListeRadicalContratEtalon(
                EnumCriteresEtendueRadicalContratEtalon.Base, 
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat.GetValueOrDefault(),
                out br);
            if (BusinessResultHelperCompta.HasViolations(br))
                return null;
            return result;
		}

		/// <summary>Look-up method to get a RadicalContratEtalon from its identifiers.</summary>
		/// <param name="key">Entity keys from which the entity to be selected are identified.</param>
        /// <param name="businessResult">The businessResult contains all messages and context of the service execution.
        /// Its property Completed indicate whether the load has succeeded or not.
        ///</param>
		/// <returns>The <see cref="RadicalContratEtalon"/> entity caracterized by the specified key.</returns>
		public RadicalContratEtalon GetRadicalContratEtalon(System.Guid? key, out BusinessResult businessResult)
		{
            // A null key returns null with a null result instead of reading the cache.
            if (key.HasValue)
			{
				return KeyToEntity(key.Value, out businessResult);
			}
            businessResult = null;
			return null;
		}

        /// <summary>
        /// Maps each reference prefix to its id; a duplicate prefix code throws an
        /// ArgumentException from ToDictionary.
        /// </summary>
        public Dictionary<string, Guid> GetDicoCodeId(out BusinessResult br)
        {
            var allRadicaux = GetEntities(out br);

            if (BusinessResultHelperCompta.HasViolations(br))
                return null;

            // Cleared on success, so callers read a null result as success.
            br = null;
            return allRadicaux.ToDictionary(e => e.CaracteristiqueRadicalContratEtalon.Radical, e => e.Id);
        }
	}
}
