using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournisseur des vues de périmètres de l'application paramétrée (cache de portée application)
    /// </summary>
    public class VuePerimetreDataProvider : BusinessDataProviderBase
    {
        #region Scope Definition & Objet Scopé

        /// <summary>
        /// Scope Définition
        /// </summary>
        public static readonly BusinessDataProviderDescription<VuePerimetreDataProvider> DataProviderDescription = new BusinessDataProviderDescription<VuePerimetreDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Description du cache des périmètres
        /// </summary>
        private static readonly CacheDescription<Guid, VuePerimetre> _perimetreCacheDescription = new CacheDescription<Guid, VuePerimetre>(ObjectScope.Application);

        /// <summary>
        /// Cache des périmètres ; le remettre à l'état vide force le rechargement depuis le serveur
        /// </summary>
        public Cache<Guid, VuePerimetre> PerimetreCache { get { return InstanceFor<Cache<Guid, VuePerimetre>>(_perimetreCacheDescription); } }

        #endregion

        #region Methodes

        /// <summary>
        /// Retourne la liste des périmètres (via le cache)
        /// </summary>
        /// <returns>La liste des périmètres</returns>
        public BusinessResult<List<VuePerimetre>> ObtenirListePerimetre()
        {
            BusinessResult<List<VuePerimetre>> result = new BusinessResult<List<VuePerimetre>>();

            result.Merge(ChargerCache());
            if (result.IsSuccess)
            {
                result.Value = PerimetreCache.Values.ToList();
            }

            return result;
        }

        /// <summary>
        /// Obtient un périmètre du cache par son identifiant ; un identifiant inconnu donne une valeur nulle
        /// </summary>
        /// <param name="perimetreId">Identifiant du périmètre</param>
        /// <returns>Le périmètre</returns>
        public BusinessResult<VuePerimetre> ObtenirPerimetreParId(Guid perimetreId)
        {
            BusinessResult<VuePerimetre> result = new BusinessResult<VuePerimetre>();

            result.Merge(ChargerCache());
            VuePerimetre perimetre;
            if (result.IsSuccess && PerimetreCache.TryGetByTechnicalKey(perimetreId, out perimetre))
            {
                result.Value = perimetre;
            }

            return result;
        }

        /// <summary>
        /// Obtient un périmètre par son identifiant : depuis le cache, sinon depuis le serveur (périmètre créé
        /// depuis le chargement du cache), qui l'ajoute alors au cache
        /// </summary>
        /// <param name="perimetreId">Identifiant du périmètre</param>
        /// <returns>Le périmètre</returns>
        public BusinessResult<VuePerimetre> ObtenirPerimetre(Guid perimetreId)
        {
            BusinessResult<VuePerimetre> result = ObtenirPerimetreParId(perimetreId);

            if (result.IsSuccess && result.Value == null)
            {
                BusinessResult<VuePerimetre> brPerimetre = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirPerimetre(perimetreId);
                result.Merge(brPerimetre);
                if (result.IsSuccess && brPerimetre.Value != null)
                {
                    PerimetreCache.Add(brPerimetre.Value);
                    result.Value = brPerimetre.Value;
                }
            }

            return result;
        }

        /// <summary>
        /// Charge le cache des périmètres depuis le serveur s'il est vide
        /// </summary>
        private BusinessResult ChargerCache()
        {
            BusinessResult result = new BusinessResult();

            if (PerimetreCache.State == CacheState.Empty)
            {
                BusinessResult<List<VuePerimetre>> listePerimetres = ServiceProviderHelper<ICommunApplicationParametreeService>.Instance.ObtenirListePerimetre();
                result.Merge(listePerimetres);

                if (result.IsSuccess)
                {
                    PerimetreCache.Clear();
                    PerimetreCache.Add(listePerimetres.Value);
                    PerimetreCache.State = CacheState.Loaded;
                }
            }

            return result;
        }

        #endregion Methodes
    }
}
