using System;
using System.Collections.Generic;

using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Threading;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Fournit les structures, entités et méthodes de chargement des paramétrages des écrans.
	/// </summary>
	public class ParamEcranDataProvider : ElementVersionneDataProvider<ParamEcran, Guid>
	{
		#region Description

		public static readonly new BusinessDataProviderDescription<ParamEcranDataProvider> DataProviderDescription = new BusinessDataProviderDescription<ParamEcranDataProvider>(ObjectScope.Context);

		#endregion

		#region Attributs

		Guid? _perimetreId;
		private List<Guid> _listePerimetreIdAutorise;
		private AsyncWorker<KeyValuePair<Guid?, BusinessResult<List<ParamEcran>>>> _listeParamEcran;

		#endregion

		#region Méthodes

		/// <summary>
		/// Récupère les paramétrages des écrans.
		/// </summary>
		public BusinessResult<List<ParamEcran>> ObtenirListeParamEcran(Guid? versionId)
		{

			// Si le chargement de la liste est lancé. Alors on attend la fin pour évité le doublon de requete sur 
			// la meme versionId. (acces concurrentiel aux données des cach qui sont à la version parent et plus spécifique)
			BusinessResult check = _listeParamEcran == null ? null : CheckCacheListeParamEcran(versionId);
			if (check == null || check.IsSuccess)
			{
				// Reached when no preload is running, or once the check below has waited for it
				// and filled the cache for this version.
				return ObtenirListeElement(versionId);
			}
			// When the check fails the result has no value and carries the check's violations.
			BusinessResult<List<ParamEcran>> br = new BusinessResult<List<ParamEcran>>();
			br.Merge(check);
			return br;

		}

		/// <summary>
		/// Récupère l'enregistrement de l'écran dont l'identifiant est passé en paramètre.
		/// </summary>
		public BusinessResult<ParamEcran> ObtenirParamEcran(Guid ecranId, Guid? versionId)
		{
			BusinessResult<ParamEcran> br = new BusinessResult<ParamEcran>();

			// Si le chargement de la liste est lancé. Alors on attend la fin pour évité le doublon de requete sur 
			// la meme versionId. (acces concurrentiel aux données des cach qui sont à la version parent et plus spécifique)
			BusinessResult check = _listeParamEcran == null ? null : CheckCacheListeParamEcran(versionId);
			if (check == null || check.IsSuccess)
			{
				// When the check fails the result has no value and carries the check's
				// violations.
				br.MergeAll<ParamEcran, ParamEcran>(ObtenirElement(ecranId, versionId));
			}
			else
			{
				br.Merge(check);
			}
			return br;
		}

		/// <summary>
		/// Construit la requête de recherche des paramétrages des écrans pour une version donnée.
		/// </summary>
		protected override BusinessResult<List<ParamEcran>> ObtentionListeElementPourCleDictionnaire(Guid? key)
		{
			// Si le périmetre en cours n'est pas spécifié on prend celui du contexte
			return ServiceProviderHelper<IEcranAdministrationService>.Instance.ObtenirListeParamEcranSelonPerimetre(_listePerimetreIdAutorise != null ? _listePerimetreIdAutorise : ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise,
				_perimetreId.HasValue ? _perimetreId.Value : ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif,
				key);
		}

		protected override Guid EntityToKey(ParamEcran entity)
		{
			if (entity == null)
			{
				// Every cached entity must have a key, so a null entity is rejected here instead
				// of being stored.
				throw (new ArgumentNullException("entity", "L'entité passée en paramétre de la méthode EntityToKey ne doit pas être null"));
			}
			return entity.Id;
		}

		/// <summary>
		/// Starts a background load of the screen settings for one version, with the scopes passed
		/// in. It does nothing if that version is already cached or a load is already running, so
		/// only one worker exists at a time.
		/// </summary>
		public void DemarrerPrechargementParamEcran(Guid? versionId, List<Guid> listePerimetreIdAutorise, Guid perimetreId)
		{
			if ((versionId != null) && DictionaryCache.ContainsByTechnicalKey(versionId) || (versionId == null) && (DictionaryCacheForNullKey.State == CacheState.Loaded)
					|| (_listeParamEcran != null)) // déjà en charge
			{
				return;
			}

			//Garde le parametrage pour le passer au service directement. 
			//Permet de ne pas utiliserle contexte si ce thread passe avant qu'il soit initialisé.
			_listePerimetreIdAutorise = listePerimetreIdAutorise;
			// These values override the context in the query below until the worker finishes and
			// clears them.
			_perimetreId = perimetreId;

			_listeParamEcran = new AsyncWorker<KeyValuePair<Guid?, BusinessResult<List<ParamEcran>>>>(delegate
			{
				// The version is returned with the result so the finish handler fills the cache
				// under the key that was actually loaded.
				return new KeyValuePair<Guid?, BusinessResult<List<ParamEcran>>>(versionId, ObtenirListeElement(versionId));
			});

			_listeParamEcran.Finished += _obtentionParamEcran_Finished;
			_listeParamEcran.Start(null);

		}

		/// <summary>
		/// Fin de l'obtention des paramétrages des objets Écran. (Version correspond à la version qui a été chargée)
		/// </summary>
		void _obtentionParamEcran_Finished(object sender, EventArgs e)
		{
			// On failure the violations are shown and nothing is cached, so the next call loads
			// again.
			if (!_listeParamEcran.Result.Value.IsSuccess)
			{
				Lanlavik.Windows.Data.UIBusinessResultHelper.ShowViolations(_listeParamEcran.Result.Value);
			}
			else
			{
				// On remplit le cache.
				RemplirCache(_listeParamEcran.Result.Key, _listeParamEcran.Result.Value.Value);
			}
			_listeParamEcran.Finished -= _obtentionParamEcran_Finished;
			// Clearing the worker and the stored scopes allows a new preload and makes later
			// queries read the context again.
			_listeParamEcran = null;
			_listePerimetreIdAutorise = null;
			_perimetreId = null;
		}

		/// <summary>
		/// Each branch fills its cache only if it is still empty, so a second fill for the same
		/// version (handler and waiting check) does nothing.
		/// </summary>
		private void RemplirCache(Guid? versionId, List<ParamEcran> listeParamEcran)
		{
			//Cas où la version est nulle.
			if (versionId == null && DictionaryCacheForNullKey.State == CacheState.Empty)
			{
				DictionaryCacheForNullKey.Add(listeParamEcran);
				DictionaryCacheForNullKey.State = CacheState.Loaded;
			}
			//Cas où la version est chargée.
			else if ((versionId != null) && !DictionaryCache.ContainsByTechnicalKey(versionId))
			{
				Dictionary<Guid, ParamEcran> dic = new Dictionary<Guid, ParamEcran>();
				foreach (ParamEcran elementParamEcran in listeParamEcran)
				{
					// Dictionary.Add throws if two settings share the same Id.
					dic.Add(elementParamEcran.Id, elementParamEcran);
				}
				DictionaryCache.Add(versionId, dic);
				DictionaryCache.State = CacheState.Loaded;
			}
		}

		/// <summary>
		/// Makes sure the cache holds the given version before it is read. If a preload is running
		/// it waits for it and uses its result; otherwise it loads the version directly.
		/// </summary>
		private BusinessResult CheckCacheListeParamEcran(Guid? versionId)
		{
			BusinessResult br = new BusinessResult();
			if (versionId != null && !DictionaryCache.ContainsByTechnicalKey(versionId) || versionId == null && DictionaryCacheForNullKey.State == CacheState.Empty)
			{
				// trés peu probable... dans le cas où on entre dans la méthode de manière concomitente
				if (_listeParamEcran != null)
				{
					// Attente de la récupération des données
					_listeParamEcran.Wait();
					// The worker result may belong to another version than the one asked for, so
					// that version can still be missing after the wait.
					br.Merge(_listeParamEcran.Result.Value);
					if (br.IsSuccess)
					{
						RemplirCache(_listeParamEcran.Result.Key, _listeParamEcran.Result.Value.Value);
					}
				}
				else
				{
					// When no worker is running, ObtenirListeParamEcran skips this check and loads
					// directly, so this does not recurse.
					BusinessResult<List<ParamEcran>> result = ObtenirListeParamEcran(versionId);
					br.Merge(result);
					if (br.IsSuccess)
					{
						RemplirCache(versionId, result.Value);
					}
				}
			}

			return br;
		}
		#endregion
	}
}
