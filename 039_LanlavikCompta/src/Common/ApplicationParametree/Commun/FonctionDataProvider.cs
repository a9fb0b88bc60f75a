using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public class FonctionDataProvider : BusinessDataProviderBase
    {
        #region Scope Definition & Objet Scopé

        /// <summary>
        /// Scope Définition
        /// </summary>
        public static readonly BusinessDataProviderDescription<FonctionDataProvider> DataProviderDescription = new BusinessDataProviderDescription<FonctionDataProvider>(ObjectScope.Application);

        /// <summary>
        /// Connection Cache des fonctions
        /// </summary>
        private static CacheDescription<String, Fonction> _fonctionCacheDescription = new CacheDescription<String, Fonction>(ObjectScope.Application);

        /// <summary>
        /// Retourne le cache à utiliser pour toutes les fonctions
        /// </summary>
        public Cache<String, Fonction> FonctionCache { get { return InstanceFor<Cache<String, Fonction>>(_fonctionCacheDescription); } }

        #endregion

        #region Methodes

        /// <summary>
        /// Retourne la liste des fonctions (via le cache)
        /// </summary>
        /// <returns>La liste des fonctions</returns>
        public BusinessResult<List<Fonction>> ObtenirListeFonction()
        {
            BusinessResult<List<Fonction>> result = new BusinessResult<List<Fonction>>();

            //Chargement de la liste depuis le serveur si nécessaire
            if (FonctionCache.State == CacheState.Empty)
            {
                BusinessResult<List<Fonction>> listeFonctions = ServiceProviderHelper<IParseurService>.Instance.ObtenirListeFonction();
                result.Merge(listeFonctions);

                if (result.IsSuccess)
                {
                    FonctionCache.Add(listeFonctions.Value);
                    FonctionCache.State = CacheState.Loaded;
                }
            }

            //Obtention des fonctions depuis le cache
            if (result.IsSuccess)
            {
                // Returns a new list built from the cache values, including right after a load.
                result.Value = FonctionCache.Values.ToList();
            }

            return result;
        }

        /// <summary>
        /// Obtient les informations d'une fonction
        /// </summary>
        /// <param name="codeFonction">Code fonction</param>
        /// <returns>Le résultat de la fonction</returns>
        public BusinessResult<Fonction> ObtenirFonction(String codeFonction)
        {
            BusinessResult<Fonction> result = new BusinessResult<Fonction>();

            Fonction fonction;
            // On a miss, the list is reloaded only while the cache is still Empty. Once it is
            // Full, an unknown code gives a successful result whose Value is null.
            if (!FonctionCache.TryGetByTechnicalKey(codeFonction, out fonction))
            {
                result.Merge(ObtenirListeFonction());
                FonctionCache.TryGetByTechnicalKey(codeFonction, out fonction);
            }

            if (result.IsSuccess)
            {
                result.Value = fonction;
            }

            return result;
        }

        #endregion Methodes
    }
}
