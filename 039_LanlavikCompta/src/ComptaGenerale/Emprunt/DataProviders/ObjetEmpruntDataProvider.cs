using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders
{
    /// <summary>
    /// Accesseur à la table ObjetEmprunt
    /// </summary>
    public class ObjetEmpruntDataProvider : FullCachedBusinessDataProviderBase<ObjetEmpruntDataProvider, Guid, ObjetEmprunt>
    {
        /// <summary>
        /// Description du cache.
        /// </summary>
        public static readonly CacheDescription<Guid, ObjetEmprunt> ObjetEmpruntCacheDescription
            = new CacheDescription<Guid, ObjetEmprunt>(ComponentModel.ObjectScope.Application);

        /// <inheritdoc />
        protected override CacheDescription<Guid, ObjetEmprunt> GetCacheDescription() => ObjetEmpruntCacheDescription;


        /// <summary>
        /// Renvoi toutes les entités triées
        /// </summary>
        /// <param name="br">Retour de l'appel du Service : Success ou non</param>>
        /// <returns>Le résultat du chargementd</returns>
        protected override IEnumerable<ObjetEmprunt> LoadEntities(out BusinessResult br)
        {
            // Loan purposes are loaded for the current file only. The cache is scoped to the
            // application domain, so the list is loaded once and kept until the cache is cleared,
            // even if the current file changes.
            return ServiceProviderHelper<IEmpruntService>.Instance.ChargerListeObjet(EntreeComptaUIContext.DefaultContext.DossierId, out br);
        }
    }
}
