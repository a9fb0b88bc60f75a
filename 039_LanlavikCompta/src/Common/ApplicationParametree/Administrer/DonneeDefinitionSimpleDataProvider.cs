/*
 * Caches, per class or tuple Guid, the list of simplified data definitions returned by the
 * valorisation service, and hands out filtered views of it. ObtientListeDonneeDefinitionSimple
 * fills the cache on a miss, choosing the service method from typeLookup. It then drops already
 * selected ids and sorts by CodeMetier. ObtientDonneeDefinitionSimple calls it with no exclusions
 * just to warm the cache, then searches the cached list for one id. ClearCache empties the
 * application-scoped cache shared by all instances.
 */
#region Using directives

using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Linq;
#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer {
   
    #region DonneeDefinitionSimpleDataProvider

	/// <summary>
	/// <see cref="DonneeDefinitionSimple"/> expose à l'UI des opérations CRUD via son entité d'expostion.
	/// </summary>
    public class DonneeDefinitionSimpleDataProvider : BusinessDataProviderBase
    {

        public static BusinessDataProviderDescription<DonneeDefinitionSimpleDataProvider> DonneeDefinitionSimpleDataProviderDescription {
            get { return _donneeDefinitionSimpleDataProviderDescription; } 
        }
        private static BusinessDataProviderDescription<DonneeDefinitionSimpleDataProvider> _donneeDefinitionSimpleDataProviderDescription = new BusinessDataProviderDescription<DonneeDefinitionSimpleDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);

        #region region Methodes

        /// <summary>
        /// Instance resolved from the static application-scoped description, so all providers share
        /// one dictionary from Guid to definition list.
        /// </summary>
        private Cache<Guid, List<DonneeDefinitionSimple>> DefinitionSimplifieCache
        {
            get
            {
                return InstanceFor<Cache<Guid, List<DonneeDefinitionSimple>>>(DefinitionSimplifieCacheDescription);
            }
        }

        public static void ClearCache()
        {
            CacheHelper.ClearAllCache(DefinitionSimplifieCacheDescription);
        }

        #endregion

        #region Definition des decription de la gestion du cache
        private static readonly CacheDescription<Guid, List<DonneeDefinitionSimple>> DefinitionSimplifieCacheDescription = new CacheDescription<Guid, List<DonneeDefinitionSimple>>(Lanlavik.ComponentModel.ObjectScope.Application);

        #endregion
        /// <summary>
        /// Obtention d'une liste d'entité Donnee sans les valeurs de la donnée.
        /// </summary>
        /// <param name="classeOuNupleId">Identifiants des classes ou nuples pour laquelle on souhaite obtenir les données définitions</param>
        /// <param name="listDonneeDefinitionDejaSelectionne">Liste des ids des données déjà sélectionnées</param>
        /// <returns>Liste des entités Donnee ne contenant pas les valeurs</returns>
        public BusinessResult<IEnumerable<DonneeDefinitionSimple>> ObtientListeDonneeDefinitionSimple(Guid classeOuNupleId, EnumTypeElement typeLookup, IEnumerable<Guid> listDonneeDefinitionDejaSelectionne)
        {
            //Initialisation du résultat métier.
            var result = new BusinessResult<IEnumerable<DonneeDefinitionSimple>>();

            List<DonneeDefinitionSimple> listDonneeDefinitionSimple;
       
            if (!(DefinitionSimplifieCache).TryGetByTechnicalKey(classeOuNupleId, out listDonneeDefinitionSimple))
            {
                BusinessResult<List<DonneeDefinitionSimple>> resultServiceListeDonnenDef;
                // Only EnumTypeElement.ClasseMetier uses the class method, and every other value
                // goes to the tuple method. The cache key does not include typeLookup, so one Guid
                // maps to one cached list whatever the type.
                if (typeLookup == EnumTypeElement.ClasseMetier)
                {
                    resultServiceListeDonnenDef = ServiceProviderHelper<IValorisationService>.Instance.ObtenirListeDonneeDefinitionSimplePourClasseMetierId(classeOuNupleId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                }
                else
                {
                    resultServiceListeDonnenDef = ServiceProviderHelper<IValorisationService>.Instance.ObtenirListeDonneeDefinitionSimplePourNupleId(classeOuNupleId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null);
                }
                result.Merge(resultServiceListeDonnenDef);
                if (result.IsSuccess)
                {
                    // A null service value is stored as an empty list, so the filter below never
                    // sees null. A failed call caches nothing, so the next call asks the service
                    // again.
                    listDonneeDefinitionSimple = resultServiceListeDonnenDef.Value ?? new List<DonneeDefinitionSimple>();
                    DefinitionSimplifieCache.Add(classeOuNupleId, listDonneeDefinitionSimple);
                }
            }
            if (result.IsSuccess)
            {
                // Where and OrderBy are deferred, so the exclusion list is read when the caller
                // enumerates. For example, cached ids A, B and C with B already selected give A
                // and C ordered by CodeMetier. A null exclusion list keeps all entries.
                result.Value = listDonneeDefinitionSimple.Where(dds => listDonneeDefinitionDejaSelectionne == null || !listDonneeDefinitionDejaSelectionne.Contains(dds.DonneeDefinitionId)).OrderBy(d => d.CodeMetier);
            }
            return result;
        }

        public BusinessResult<DonneeDefinitionSimple> ObtientDonneeDefinitionSimple(Guid classeOuNupleId, EnumTypeElement typeLookup, Guid donneeId)
        {
            BusinessResult<DonneeDefinitionSimple> result = new BusinessResult<DonneeDefinitionSimple>();
            List<DonneeDefinitionSimple> listDonneeDefinitionSimple;
            // This call is made only to fill the cache. Its filtered value is discarded, and its
            // violations are kept through Merge.
            if (!(DefinitionSimplifieCache).TryGetByTechnicalKey(classeOuNupleId, out listDonneeDefinitionSimple))
            {
                result.Merge(ObtientListeDonneeDefinitionSimple(classeOuNupleId, typeLookup, null));
            }
            // The cache is read again after warm-up. On failure Value stays default, and when no
            // DonneeDefinitionId matches donneeId, FirstOrDefault leaves Value null while the
            // result still succeeds.
            if(result.IsSuccess && DefinitionSimplifieCache.TryGetByTechnicalKey(classeOuNupleId, out listDonneeDefinitionSimple))
            {
                result.Value = listDonneeDefinitionSimple.FirstOrDefault(dd => GuidHelper.IsEqual(dd.DonneeDefinitionId, donneeId));
            }
            return result;
        }

    }
	#endregion
}
