using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Fournisseur des éléments de package (éléments livrables d'une version de paramétrage)
    /// </summary>
    public class PackageElementDataProvider : BusinessDataProviderBase
    {
        #region Description

        /// <summary>
        /// Description du fournisseur pour l'enregistrement dans le catalogue des fournisseurs de données.
        /// </summary>
        public static readonly BusinessDataProviderDescription<PackageElementDataProvider> DataProviderDescription = new BusinessDataProviderDescription<PackageElementDataProvider>(ObjectScope.Application);

        #endregion

        #region Méthodes

        /// <summary>
        /// Retourne la liste des éléments de package (lue sur le serveur : elle change à chaque livraison)
        /// </summary>
        public BusinessResult<List<PackageElement>> ObtenirListePackageElement()
        {
            return ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListePackageElement();
        }

        #endregion
    }
}
