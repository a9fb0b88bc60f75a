using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	#region PackagerDataProvider

	/// <summary>
	/// Agit en tant que cache des packages.
	/// Agit en tant que proxy pour récupérer les packages dans le contexte utilisateur.
	/// </summary>
	/// <example>
	/// this.PackagerDataProvider.ObtenirListePackage();
	/// </example>
	public class PackagerDataProvider : BusinessDataProviderBase
	{
		#region Public Static Members

		/// <summary>
		/// Description du DataProvider.
		/// </summary>
		public static readonly BusinessDataProviderDescription<PackagerDataProvider> DataProviderDescription = new BusinessDataProviderDescription<PackagerDataProvider>(Lanlavik.ComponentModel.ObjectScope.Application);

		/// <summary>
		/// Vide le cache des packages.
		/// </summary>
		public static void Clear()
		{
			// The description is static and singleton-scoped, so this empties the shared cache.
			// The next ObtenirListePackage call then goes back to the service.
			CacheHelper.ClearAllCache(_packagerCacheDescription);
		}
		#endregion

		#region Public Instance Members

		/// <summary>
		/// Cache des packages.
		/// </summary>
		public Cache<Guid, Packager> PackagerCache
		{
			get
			{
				return this.InstanceFor(_packagerCacheDescription);
			}
		}

		/// <summary>
		/// Obtient la liste des packages en appelant le present du domaine. Si présent du domaine, remplit le cache.
		/// Ne rappelle pas le présent si le cache est chargé et propre.
		/// </summary>
		/// <returns>La liste des packages</returns>
		public BusinessResult<List<Packager>> ObtenirListePackage()
		{
			BusinessResult<List<Packager>> result;

			// The remote service is called only while the cache is still Initial. A failed call
			// leaves it Initial, so the next call retries the service.
			if (this.PackagerCache.State == CacheState.Empty)
			{
				result = ServiceProviderHelper<IVersionParametrageService>.Instance.ObtenirListePackager(UIContextBase<ApplicationParametreeUIContext>.DefaultContext.DomaineId);

				// On a besoin de savoir de manière synchrone quand est-ce que la liste des packages est arrivée, donc pas d'evenement

				if (result.IsSuccess)
				{
					foreach (var packagerMetierRecu in result.Value)
					{
						this.PackagerCache.Add(packagerMetierRecu.Id, packagerMetierRecu);
					}
					// The cache is marked Clean only after every package has been added. Later
					// calls are then served from memory.
					this.PackagerCache.State = CacheState.Loaded;
				}
			}
			else
			{
				// A result built from the cache carries no errors. Its list is a fresh copy, so
				// callers can change it without affecting the cache.
				result = new BusinessResult<List<Packager>>();
				result.Value = this.PackagerCache.Values.ToList();
			}

			return result;
		}

		/// <summary>
		/// Obtient le package pour le package donné.
		/// </summary>
		/// <param name="packagerId">Identifiant du package</param>
		/// <returns>Le résultat du chargement</returns>
		public BusinessResult<Packager> ObtenirPackage(Guid packagerId)
		{
			BusinessResult<Packager> result = new BusinessResult<Packager>();
			Packager packager;
			// On a cache miss, the whole list is reloaded through ObtenirListePackage, and the
			// lookup is then retried. If the identifier is still absent, Value stays null, but any
			// errors from the load are still merged into the result.
			if (!this.PackagerCache.TryGetByTechnicalKey(packagerId, out packager))
			{
				result.Merge(this.ObtenirListePackage());
				this.PackagerCache.TryGetByTechnicalKey(packagerId, out packager);
			}
			result.Value = packager;

			return result;
		}
		#endregion

		#region Private Static Members
		#region Description des caches

		private static CacheDescription<System.Guid, Packager> _packagerCacheDescription = new Lanlavik.Data.CacheDescription<System.Guid, Packager>(Lanlavik.ComponentModel.ObjectScope.Application);

		#endregion
		#endregion
	}
	#endregion
}
