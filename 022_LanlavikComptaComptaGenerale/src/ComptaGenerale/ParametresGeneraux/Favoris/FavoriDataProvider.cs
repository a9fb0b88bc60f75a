using System;
using System.Linq;
using System.Collections.Generic;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    public class FavoriDataProvider : BusinessDataProviderBase
    {
        #region Propriétés IoC

        /// <summary>
        /// Shared by the whole application, as is the favourites cache, so favourites from every
        /// file accumulate in one cache.
        /// </summary>
        private static BusinessDataProviderDescription<FavoriDataProvider> _description = new BusinessDataProviderDescription<FavoriDataProvider>(
            ObjectScope.Application);

        /// <summary>
        /// Enregistrement IoC
        /// </summary>
        public static BusinessDataProviderDescription<FavoriDataProvider> Description
        {
            get { return _description; }
        }

        #endregion

        #region Caches

        private static CacheDescription<Guid, Favori> _cacheDescription = new CacheDescription<Guid, Favori>(ObjectScope.Application);

        private Cache<Guid, Favori> _cacheFavoris = null;

        /// <summary>
        /// Cache des favoris d'un dossier
        /// </summary>
        private Cache<Guid, Favori> CacheFavoris
        {
            get
            {
                //Le cache ne change jamais d'identité, donc l'évaluation de la propriété paresseuse peut avoir lieu une seul fois
                if (null == _cacheFavoris)
                    _cacheFavoris = InstanceFor(_cacheDescription);

                return _cacheFavoris;
            }
        }

        #endregion

        #region Méthode

        /// <summary>
        /// Retourne la liste des favoris pour le dossier donné
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <returns></returns>
        public BusinessResult<List<Favori>> ChargerFavoris(int? domaineId, Guid dossierId)
        {
            BusinessResult<List<Favori>> result = new BusinessResult<List<Favori>>() { Value = new List<Favori>() };

            //Le cache connait t'il déjà le dossier en question
            if (!CacheFavoris.Values.Select(fav => fav.DossierId).Distinct().Contains(dossierId))
            {
                // The service result replaces the prepared empty list, so on failure the value may
                // be whatever the service returned.
                result = ServiceProviderHelper<IFavorisService>.Instance.ChargerListeFavoris(domaineId, dossierId);

                //Ajout au cache
                if (result.IsSuccess)
                    CacheFavoris.Add(result.Value);
            }
            else
            {
                //Retourne les valeurs du cache
                result.Value.AddRange(CacheFavoris.Values.Where(fav => GuidHelper.IsEqual(fav.DossierId, dossierId)));
            }

            return result;
        }

        /// <summary>
        /// Invalide le cache des favoris
        /// </summary>
        public void InvaliderChache()
        {
            // Clears favourites for all files, not just one.
            CacheFavoris.Clear();
        }

        #endregion
    }
}
