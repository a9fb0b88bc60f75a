using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournisseur des utilisateurs ayant modifié le paramétrage du périmètre actif (cache de portée application, vidé par <see cref="Clear"/>)
    /// </summary>
    public class UtilisateurModificateurDataProvider : BusinessDataProviderBase
    {
        #region Description

        /// <summary>
        /// Description du fournisseur pour l'enregistrement dans le catalogue des fournisseurs de données.
        /// </summary>
        public static readonly BusinessDataProviderDescription<UtilisateurModificateurDataProvider> DataProviderDescription = new BusinessDataProviderDescription<UtilisateurModificateurDataProvider>(ObjectScope.Application);

        private static readonly CacheDescription<string, string> _modificateurCacheDescription = new CacheDescription<string, string>(ObjectScope.Application);

        #endregion

        #region Propriétés

        /// <summary>
        /// Cache des modificateurs
        /// </summary>
        public Cache<string, string> ModificateurCache { get { return InstanceFor(_modificateurCacheDescription); } }

        #endregion

        #region Méthodes

        /// <summary>
        /// Vide tous les caches détenus par ce provider.
        /// </summary>
        public static void Clear()
        {
            CacheHelper.ClearAllCache(_modificateurCacheDescription);
        }

        /// <summary>
        /// Retourne la liste des modificateurs du périmètre actif (via le cache)
        /// </summary>
        /// <param name="result">Le résultat du chargement</param>
        public List<string> ObtenirListeModificateur(out BusinessResult result)
        {
            result = new BusinessResult();

            if (ModificateurCache.State == CacheState.Empty)
            {
                BusinessResult<List<string>> liste = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeModificateur(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                result.Merge(liste);

                if (result.IsSuccess)
                {
                    ModificateurCache.Clear();
                    foreach (string modificateur in liste.Value ?? new List<string>())
                    {
                        if (modificateur != null)
                            ModificateurCache.Add(modificateur, modificateur);
                    }
                    ModificateurCache.State = CacheState.Loaded;
                }
            }

            return ModificateurCache.Values.ToList();
        }

        #endregion
    }
}
