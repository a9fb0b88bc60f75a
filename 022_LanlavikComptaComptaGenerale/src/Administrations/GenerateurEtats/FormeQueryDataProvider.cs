/*
 * Loads Forme lists from IGEFormeService for each query and keeps them in an application-scoped
 * cache. Two queries share a cached result when the structure-only flag, perimeter, non-obsolete
 * flag, non-usable-by-application flag and forme type all match. KeyToEntity looks up a single
 * forme in the list returned by the parameterless GetEntities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    public class FormeQueryDataProvider : QueryBusinessDataProviderBase<FormeQueryDataProvider, EntityKey, Forme, FormeQuery>
    {
        #region Constructeurs statiques
        static FormeQueryDataProvider()
        {
            Description.QueryCacheDescription = new QueryCacheDescription<EntityKey, Forme, FormeQuery>(ObjectScope.Application);
            Description.QueryCacheDescription.AreEqualsEvent += QueryCacheDescription_AreEqualsEvent;
        }
        #endregion

        #region Méthodes privées statiques
        private static bool QueryCacheDescription_AreEqualsEvent(FormeQuery publicQuery, FormeQuery cachedQuery)
        {
            return publicQuery.UniquementFormeStructure == cachedQuery.UniquementFormeStructure
                   && Equals(publicQuery.PerimetreId, cachedQuery.PerimetreId)
                   && publicQuery.UniquementFormeNonObsolete == cachedQuery.UniquementFormeNonObsolete
                   && publicQuery.UniquementFormeNonUtilisableAppli == cachedQuery.UniquementFormeNonUtilisableAppli
                   && publicQuery.TypeForme == cachedQuery.TypeForme;
        }
        #endregion

        #region Méthodes redéfinies
        protected override BusinessResult<IEnumerable<Forme>> LoadEntities(FormeQuery query)
        {
            BusinessResult<IEnumerable<Forme>> brResultat = new BusinessResult<IEnumerable<Forme>>();

            BusinessResult<List<Forme>> br = ServiceProviderHelper<IGEFormeService>.Instance.ChargerListeGeFormeSimple(query);
            brResultat.Merge(br);

            // Value is copied even when br failed, so callers must check brResultat.IsSuccess.
            brResultat.Value = br.Value;

            return brResultat;
        }
        #endregion

        public Forme KeyToEntity(TypeForme typeFormeId, Guid perimetreId, String codeForme)
        {
            var listeExistante = GetEntities();

            if (!listeExistante.IsNullOrEmpty())
            {
                // Code is compared with string.Equals, which is ordinal and case-sensitive, so
                // "AB" does not match "ab". Perimeter and type must also match exactly.
                return listeExistante.FirstOrDefault(x => x.Code.Equals(codeForme) && Equals(x.PerimetreId, perimetreId) && x.TypeForme.Equals(typeFormeId));
            }

            // Also reached when no entities are loaded; a search with no match returns null
            // through FirstOrDefault.
            return null;
        }
    }
}
