using System;
using System.IO;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
	/// <summary>
	/// DataProvider chargeant et mettant en cache la description des fromes des états d'édition.
	/// </summary>
	public class GEFormeVersionDescriptionDataProvider : BusinessDataProviderBase
	{
		/// <summary>
		/// la <see cref="BusinessDataProviderDescription{T}" />.
		/// </summary>
		public static BusinessDataProviderDescription<GEFormeVersionDescriptionDataProvider> Description
		{
			// Process-wide scope, so the layout cache is shared by all callers.
			get { return _description; }
		}


		/// <summary>
		/// BusinessDataProviderDescription dont le scope est à <see cref="ObjectScope.Context" />.
		/// </summary>
		private static BusinessDataProviderDescription<GEFormeVersionDescriptionDataProvider> _description =
			new BusinessDataProviderDescription<GEFormeVersionDescriptionDataProvider>(ObjectScope.Context);

		/// <summary>
		/// La description du cache des descriptions des formes des états d'édition.
		/// </summary>
		private static CacheDescription<EntityKey, GEFormeVersionDescriptionCache> _cacheDescription = new CacheDescription<EntityKey, GEFormeVersionDescriptionCache>(ObjectScope.Context);

		/// <summary>
		/// Le nombre maximal de descriptions qu'on conserve dans le cache.
		/// </summary>
		private const int _NbMaxDescriptionDansCache = 5;


		/// <summary>
		/// Ajoute une description au cache.<br/>
		/// Si le cache est plein, l'élément le plus ancien est supprimé.
		/// </summary>
		/// <param name="description">La <see cref="GEFormeVersionDescriptionCache" />.</param>
		private void AjouteAuCache(GEFormeVersionDescriptionCache description)
		{
			// On supprime si nécessaire la forme version description la moins récemment utilisée.
			if (InstanceFor(_cacheDescription).TechnicalKeys.Count() >= _NbMaxDescriptionDansCache)
			{
				// The least recently used entry is evicted, so the cache never holds more than
				// _NbMaxDescriptionDansCache (5) items.
				GEFormeVersionDescriptionCache formeDescriptionASupprimer = InstanceFor(_cacheDescription).Values.OrderBy(d => d.DerniereUtilisation).FirstOrDefault();
				if (formeDescriptionASupprimer != null)
				{
					InstanceFor(_cacheDescription).Remove(formeDescriptionASupprimer);
				}
			}

			// On ajoute la nouvelle description dans le cache.
			InstanceFor(_cacheDescription).Add(description);
		}

		/// <summary>
		/// Construit l'entity key permettant d'indexer les éléments du cache.
		/// </summary>
		/// <param name="perimetreId">Id du peri/mètre.</param>
		/// <param name="typeForme">Type de la forme.</param>
		/// <param name="formeCode">Code de la forme.</param>
		/// <param name="numeroVersion">Numéro de version de la forme.</param>
		/// <returns>La <see cref="EntityKey" />.</returns>
		private static EntityKey ConstruireEntityKey(Guid perimetreId, TypeForme typeForme, string formeCode, string numeroVersion)
		{
			// The key combines scope, form type, code and version; two versions of the same form
			// are cached separately.
			EntityKey cleTechnique = new EntityKey(typeof(object));
			cleTechnique.AddValue(nameof(GEFormeVersionDescriptionCache.PerimetreId), perimetreId);
			cleTechnique.AddValue(nameof(GEFormeVersionDescriptionCache.TypeForme), typeForme);
			cleTechnique.AddValue(nameof(GEFormeVersionDescriptionCache.Code), formeCode);
			cleTechnique.AddValue(nameof(GEFormeVersionDescriptionCache.NumeroVersion), numeroVersion);

			return cleTechnique;
		}


		/// <summary>
		/// Permet d'obtenir la <see cref="GEFormeVersionDescriptionCache" /> correspondant à la forme en paramètre.<br/>
		/// Interroge le serveur si besoin.
		/// </summary>
		/// <param name="perimetreId">Identifiant du périmètre.</param>
		/// <param name="typeForme">Le type de la forme.</param>
		/// <param name="formeCode">Le code de la forme.</param>
		/// <param name="numeroVersion">Le numéro de version.</param>
		/// <returns>La <see cref="GEFormeVersionDescriptionCache" />.</returns>
		public BusinessResult<GEFormeVersionDescription> ObtenirFormeVersionDescription(Guid perimetreId, TypeForme typeForme, string formeCode, string numeroVersion)
		{
			BusinessResult<GEFormeVersionDescription> result = new BusinessResult<GEFormeVersionDescription>();
			GEFormeVersionDescriptionCache formeVersionDescriptionCache;

			// Construction de l'entity key
			EntityKey cleTechnique = ConstruireEntityKey(perimetreId, typeForme, formeCode, numeroVersion);

			if (!InstanceFor(_cacheDescription).TryGetByTechnicalKey(cleTechnique, out formeVersionDescriptionCache))
			{
				// Il faut charger
				IGEFormeStreamingService service = ServiceProviderHelper<IGEFormeStreamingService>.Instance;
				try
				{
					// Cache miss: the layout is fetched as a stream. The service is released in
					// finally whatever happens.
					using (StreamResponse provider = service.ChargerFormeVersionDescriptionStream(new ParametresChargementDescriptionForme
					{
						PerimetreId = perimetreId,
						TypeForme = typeForme,
						FormeCode = formeCode,
						NumeroVersion = numeroVersion
					}))
					{
						result.Merge(provider.Br);
						if (result.IsSuccess && provider.Stream != null)
						{
							using (MemoryStream currentStreamMemory = new MemoryStream())
							{
								// The stream is copied fully into memory because it cannot be read
								// again once the response is disposed.
								provider.Stream.CopyTo(currentStreamMemory);
								formeVersionDescriptionCache =
									new GEFormeVersionDescriptionCache
									{
										PerimetreId = perimetreId,
										TypeForme = typeForme,
										Code = formeCode,
										NumeroVersion = numeroVersion,
										Description = currentStreamMemory.ToArray()
									};
								AjouteAuCache(formeVersionDescriptionCache);
							}
						}
					}
				}
				finally
				{
					ServiceStreamingHelper.LibererServiceStreaming(service);
				}
			}

			if (formeVersionDescriptionCache != null)
			{
				// Touching the entry on each read keeps frequently used layouts out of eviction.
				formeVersionDescriptionCache.DerniereUtilisation = DateTime.Now;
			}

			// On retourne une copie profonde de la description mise en cache
			result.Value = (GEFormeVersionDescription) CloneableManager.DeepCopy(formeVersionDescriptionCache);

			return result;
		}


		/// <summary>
		/// Permet d'ajouter une description de forme dans le cache.<br/>
		/// Cela permet de gérer le cas d'envoi en ligne/multi-poste, les descriptions peuvent être en double : Une dans le dossier courant, l'autre dans le dossier de travail.
		/// </summary>
		/// <param name="formeVersionDescription">La description de forme à mettre en cache.</param>
		public void AjouterFormeVersionDescriptionDansCache(GEFormeVersionDescription formeVersionDescription)
		{
			GEFormeVersionDescriptionCache formeVersionDescriptionCache = null;

			// Construction de l'entity key
			EntityKey cleTechnique = ConstruireEntityKey(formeVersionDescription.PerimetreId, formeVersionDescription.TypeForme, formeVersionDescription.Code, formeVersionDescription.NumeroVersion);
			// An existing entry gets its own copy of the bytes, so later changes to the caller's
			// array do not reach the cache.
			if (InstanceFor(_cacheDescription).TryGetByTechnicalKey(cleTechnique, out formeVersionDescriptionCache))
			{
				// Mise à jour le cache
				formeVersionDescriptionCache.Description = new byte[formeVersionDescription.Description.Length];
				formeVersionDescription.Description.CopyTo(formeVersionDescriptionCache.Description, 0);
				formeVersionDescriptionCache.DerniereUtilisation = DateTime.Now;
			}
			else
			{
				// Il faut créer un nouvel élément dans le cache
				formeVersionDescriptionCache = new GEFormeVersionDescriptionCache
				{
					PerimetreId = formeVersionDescription.PerimetreId,
					TypeForme = formeVersionDescription.TypeForme,
					Code = formeVersionDescription.Code,
					NumeroVersion = formeVersionDescription.NumeroVersion,
					Description = formeVersionDescription.Description,
					DerniereUtilisation = DateTime.Now
				};
				// A new entry stores the caller's array as is, without copying it.
				AjouteAuCache(formeVersionDescriptionCache);
			}
		}
	}
}
