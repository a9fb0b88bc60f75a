/*
 * Loads the application's feature tree from the rights service, flattens it and stores the
 * features in an application-scoped query cache keyed by EntityKey. ObtenirListeFonctionnalite
 * serves from that cache and calls LireArbreFonctionnalites only when the cache yields nothing.
 * ObtenirFonctionnalite triggers that full load when its key is missing, then reads the single
 * entity. Each constructed provider subscribes an equality handler on the shared static cache
 * description. That handler matches filters on the module application id and on two codes compared
 * without case.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.ServiceModel;
#endregion

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer 
{
    #region FonctionnaliteDataProvider

    /// <summary>
    /// Opérations permettant d'obtenir les fonctionnalités de l'application.
    /// </summary>
    public class FonctionnaliteDataProvider : BusinessDataProviderBase
    {
        #region DataProviderDescription
        public static BusinessDataProviderDescription<FonctionnaliteDataProvider> DataProviderDescription
        {
            get { return _description; }
        }
        private static BusinessDataProviderDescription<FonctionnaliteDataProvider> _description =
            new BusinessDataProviderDescription<FonctionnaliteDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);
        #endregion

        #region Definition des decription de la gestion du cache
        /// <summary>
        /// Static and application-scoped, so the cached features and the subscribed handlers are
        /// shared by all provider instances.
        /// </summary>
        private static QueryCacheDescription<Lanlavik.Data.EntityKey, Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, FonctionnaliteQueryFilter> _queryCacheDescription = new QueryCacheDescription<Lanlavik.Data.EntityKey, Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, FonctionnaliteQueryFilter>(Lanlavik.ComponentModel.ObjectScope.Application);
        #endregion

        #region Cache
        private Lanlavik.Data.QueryCache<Lanlavik.Data.EntityKey, Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, FonctionnaliteQueryFilter> CacheRequeteFonctionnalite
        {
            get { return InstanceFor<QueryCache<Lanlavik.Data.EntityKey, Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite, FonctionnaliteQueryFilter>>(_queryCacheDescription); }
        }

        /// <summary>
        /// Teste l'égalité entre deux <see cref="FonctionnaliteQueryFilter"/>. Ces deux queryfilters ont été acceptés par
        /// le AreCompatibles du QueryFilter attrubut. On peut donc accéder à tous leurs champs sans crainte,
        /// c'est réalisé dans QueryFilterAttribute.AreCompatibles().
        /// </summary>
        private bool QueryCacheDescription_AreEqualsEvent(FonctionnaliteQueryFilter publicQuery, FonctionnaliteQueryFilter cachedQuery)
        {
            // The application id is compared with ==, and both codes are compared ignoring case
            // under the current UI culture. For example, "Compta" and "COMPTA" are equal. All
            // three comparisons must hold.
            Boolean egaliteModuleApplicatif = publicQuery.FonctionnaliteModuleApplicatifApplicationId == cachedQuery.FonctionnaliteModuleApplicatifApplicationId;
            Boolean egaliteCodeModuleApplicatif = String.Compare(publicQuery.FonctionnaliteModuleApplicatifCode, cachedQuery.FonctionnaliteModuleApplicatifCode, true, System.Globalization.CultureInfo.CurrentUICulture) == 0;
            Boolean egaliteCode = String.Compare(publicQuery.FonctionnaliteCode, cachedQuery.FonctionnaliteCode, true, System.Globalization.CultureInfo.CurrentUICulture) == 0;
            return egaliteModuleApplicatif && egaliteCodeModuleApplicatif && egaliteCode;
        }
        #endregion

        #region Constructors

        public FonctionnaliteDataProvider()
        {
            // The description is static, so every instance created adds one more handler to the
            // same event.
            _queryCacheDescription.AreEqualsEvent += new QueryEqualsDelegate<FonctionnaliteQueryFilter>(this.QueryCacheDescription_AreEqualsEvent);
        }
        #endregion

        #region Methode
        /// <summary>
        /// Retourne la liste de toutes les fonctionnalités
        /// </summary>
        /// <returns></returns>
        public BusinessResult<IEnumerable<Fonctionnalite>> ObtenirListeFonctionnalite()
        {
            BusinessResult<IEnumerable<Fonctionnalite>> businessResult = new BusinessResult<IEnumerable<Fonctionnalite>>();
            // Whatever the cache already holds. Null or no elements is treated as "not loaded
            // yet".
            businessResult.Value = CacheRequeteFonctionnalite.GetEntities();

            // si le cache n'est pas remplie on appelle le service
            if (businessResult.Value == null || !businessResult.Value.HasElement())
            {
                BusinessResult r;
                // The out result carries the service's violations. Merging it first means a failed
                // call leaves the cache untouched.
                IEnumerable<Fonctionnalite> donnees = ServiceProviderHelper<IParametresDroitsService>.Instance.LireArbreFonctionnalites(Lanlavik.CFGIP.Common.Application.CFGIP, Lanlavik.CFGIP.General.Parametres.Droits.CriteresEtendueFonctionnalite.EntiteFonctionnalite, out r);
                businessResult.Merge(r);

                if (businessResult.IsSuccess)
                {
                    // The tree is flattened before insertion so children are cached as entities
                    // too. The value is then re-read so the caller sees the cache's content.
                    CacheRequeteFonctionnalite.AddEntities(AjouterFonctionnaliteParRecursivite(donnees));
                    businessResult.Value = CacheRequeteFonctionnalite.GetEntities();
                }
            }

            return businessResult;
        }

        /// <summary>
        /// Retourne la fonctionnalité correspondant à la clé
        /// </summary>
        /// <param name="entityKey">clé de la fonctionnalité recherchée</param>
        /// <returns></returns>
        public BusinessResult<Fonctionnalite> ObtenirFonctionnalite(Lanlavik.Data.EntityKey entityKey)
        {
            BusinessResult<Fonctionnalite> businessResult = new BusinessResult<Fonctionnalite>();

            // Any unknown key triggers a reload of the whole list, not a single-entity query.
            if (!CacheRequeteFonctionnalite.ContainsEntity(entityKey))
            {
                businessResult.Merge(ObtenirListeFonctionnalite());
            }
            // The entity is read only after a successful load. When the key was already cached, no
            // load runs and this branch is taken directly.
            if (businessResult.IsSuccess)
            {
                businessResult.Value = CacheRequeteFonctionnalite.GetEntity(entityKey);
            }

            return businessResult;
        }

        /// <summary>
        /// Depth-first flattening that adds children before their parent. For example, root R with
        /// children C1 (which has child G) and C2 yields G, C1, C2, R. Each feature's
        /// Fonctionnalites collection is dereferenced, so it must not be null.
        /// </summary>
        private IList<Fonctionnalite> AjouterFonctionnaliteParRecursivite(IEnumerable<Fonctionnalite> listeFonctionnaliteAAjouter)
        {
            IList<Fonctionnalite> resultat = new List<Fonctionnalite>();
            foreach (var fonctionnaliteCourante in listeFonctionnaliteAAjouter)
            {
                if (fonctionnaliteCourante.Fonctionnalites.Count > 0)
                {
                    resultat.AddRange(AjouterFonctionnaliteParRecursivite(fonctionnaliteCourante.Fonctionnalites));
                }
                resultat.Add(fonctionnaliteCourante);
            }
            return resultat;
        }
        #endregion
    }
	#endregion
}
