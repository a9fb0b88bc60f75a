using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>Data provider of entity Contrat.</summary>
	public class ContratDataProvider : FullCachedBusinessDataProviderBase<ContratDataProvider, System.Guid, Contrat>
	{
        /// <summary>Provides the cache description for the entity Contrat.</summary>
        /// <returns>The cache description of the entity.</returns>
        protected override CacheDescription<System.Guid, Contrat> GetCacheDescription() { return ContratCacheDescription; }

        /// <summary>Cache description for the entity Contrat.</summary>
        public static readonly CacheDescription<System.Guid, Contrat> ContratCacheDescription = new CacheDescription<System.Guid, Contrat>(CacheHelper.SessionWideAndComponentScope);

        /// <summary>Provides the code that will load the entity Contrat.</summary>
        /// <returns>The list of all entities to be set into the cache.</returns>
        protected override IEnumerable<Contrat> LoadEntities(out BusinessResult br)
        {
            // Unlike the prefix caches, the service result is returned without a violation check.
            // This cache uses session-wide and component scope.
            return ServiceProviderHelper<IContratService>.Instance.ChargerListeContrat(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, null, EnumCriteresEtendueContrat.ContratComplet, out br);
        }
	}
}
