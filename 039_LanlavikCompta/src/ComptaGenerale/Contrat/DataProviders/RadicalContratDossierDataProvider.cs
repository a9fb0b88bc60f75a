using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>Data provider of entity RadicalContratDossier.</summary>
    public class RadicalContratDossierDataProvider : FullCachedBusinessDataProviderBase<RadicalContratDossierDataProvider, System.Guid, RadicalContrat>
    {
        /// <summary>Provides the cache description for the entity RadicalContratDossier.</summary>
        /// <returns>The cache description of the entity.</returns>
        protected override CacheDescription<System.Guid, RadicalContrat> GetCacheDescription() { return RadicalContratDossierCacheDescription; }

        /// <summary>Cache description for the entity RadicalContratDossier.</summary>
        public static readonly CacheDescription<System.Guid, RadicalContrat> RadicalContratDossierCacheDescription = new CacheDescription<System.Guid, RadicalContrat>();

        /// <summary>Provides the code that will load the entity RadicalContratDossier.</summary>
        /// <returns>The list of all entities to be set into the cache.</returns>
        protected override IEnumerable<RadicalContrat> LoadEntities(out BusinessResult br)
        {
            // Loads only the prefixes of the file currently open in the UI context.
            var result = ServiceProviderHelper<IRadicalContratService>.Instance.ChargerListeRadicalContrat(EnumCriteresEtendueRadicalContrat.Base, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, out br);

            if (BusinessResultHelperCompta.HasViolations(br))
                return null;
            return result;
        }

        /// <summary>Look-up method to get a RadicalContratDossier from its identifiers.</summary>
        /// <param name="key">Entity keys from which the entity to be selected are identified.</param>
        /// <param name="businessResult">The businessResult contains all messages and context of the service execution.
        /// Its property Completed indicate whether the load has succeeded or not.
        ///</param>
        /// <returns>The <see cref="RadicalContrat"/> entity caracterized by the specified key.</returns>
        public RadicalContrat GetRadicalContrat(System.Guid? key, out BusinessResult businessResult)
        {
            if (key.HasValue)
            {
                return KeyToEntity(key.Value, out businessResult);
            }
            businessResult = null;
            return null;
        }

        /// <summary>
        /// Maps each prefix code to its id. Duplicate prefix codes make ToDictionary throw.
        /// </summary>
        public Dictionary<string, Guid> GetDicoCodeId(out BusinessResult br)
        {
            var allRadicaux = GetEntities(out br);

            if (BusinessResultHelperCompta.HasViolations(br))
                return null;

            // Cleared on success, so a non-null br means violations.
            br = null;
            return allRadicaux.ToDictionary(e => e.CaracteristiqueRadicalContrat.Radical, e => e.Id);
        }
    }
}
