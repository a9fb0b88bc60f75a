using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.FusionCompteBancaire;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// Provider pour les vues.
    /// </summary>
    public class VueDefautUtilisateurDataProvider : BusinessDataProviderBase
	{
		#region Champs
		private Cache<string, Vue> _cacheVueDefaut;
		private static CacheDescription<string, Vue> _cacheDescription = new CacheDescription<string, Vue>(ObjectScope.Application);
		private static BusinessDataProviderDescription<VueDefautUtilisateurDataProvider> _description
		  = new BusinessDataProviderDescription<VueDefautUtilisateurDataProvider>(ObjectScope.Application);
		#endregion 

		#region Propriétés publiques
		/// <summary>
		/// Description du provider.
		/// </summary>
		public static BusinessDataProviderDescription<VueDefautUtilisateurDataProvider> Description
		{
			get
			{
				return _description;
			}
		}
		/// <summary>
		/// Cache du dataProvider
		/// </summary>
		private Cache<string, Vue> CacheVueDefaut
		{
			get
			{
				if (_cacheVueDefaut == null)
				{
					_cacheVueDefaut = InstanceFor<Cache<string, Vue>>(_cacheDescription);
				}

				return _cacheVueDefaut;
			}
		}
		#endregion

		#region Méthodes publiques
		/// <summary>
		/// Charger la vue par défaut de l''utilisateur
		/// </summary>
		/// <param name="codeFenetre">Le code de la fenêtre</param>
		/// <param name="utilisateurId">L''utilisateur connecté</param>
		/// <param name="dossierId">Le dossier ouvert</param>
		/// <returns>retourne une instance de la vue par défaut</returns>
		public BusinessResult<Vue> ChargerVueParDefaut(string codeFenetre, Guid utilisateurId, Guid dossierId)
		{
			BusinessResult<Vue> result = new BusinessResult<Vue>();
			Vue vueDefaut;
			// The cache key is the window code alone, so the user and file ids play no part in a
			// cache hit; switching user or file needs ViderCache.
			if (!this.CacheVueDefaut.TryGetByTechnicalKey(codeFenetre, out vueDefaut))
			{
				var data = ServiceProviderHelper<IVueService>.Instance.ChargerVueDefautUtilisateur(utilisateurId, dossierId, codeFenetre);
				result.Merge(data);
				if (result.IsSuccess)
				{
					vueDefaut = data.Value;
					// A failed load is not cached, and the value returned then is the copy of a
					// null view.
					this.CacheVueDefaut.Add(codeFenetre, vueDefaut);
				}
			}
			// A deep copy is returned so callers can change the view without altering the cached
			// instance.
			result.Value = CloneableManager.DeepCopy(vueDefaut);

			return result;
		}

		/// <summary>
		/// Vide le cache des vues par défaut.
		/// </summary>
		public void ViderCache()
		{
			this.CacheVueDefaut.Clear();
		}

		/// <summary>
		/// Modifier la vue par défaut en cache par une vue utilisateur ou une vue étalon
		/// </summary>
		/// <param name="codeFenetre">code de la fenêtre</param>
		/// <param name="vueId">Si on souhaite passer sur une vue utilisateur</param>
		/// <param name="dossierId">le dossier concerné</param>
		/// <returns>Résultat métier</returns>
		public BusinessResult ModifierVueDefautCache(string codeFenetre, Nullable<Guid> vueId, Guid dossierId)
		{
			BusinessResult result = new BusinessResult();
			if (!vueId.HasValue) // En cas de passage sur vue étalon
			{
				//suppression de la vue défaut du cache
				this.CacheVueDefaut.RemoveByTechnicalKey(codeFenetre);

				//Récupération de la vue étalon 
				var data = ServiceProviderHelper<IVueService>.Instance.ChargerVueDefautEtalon(codeFenetre, dossierId);
				// Unlike the user view branch, the template view is cached even when loading
				// fails, possibly as null.
				result.Merge(data);

				//ajout dans le cache
				this.CacheVueDefaut.Add(codeFenetre, data.Value);				
			}
			else
			{
				//suppression de la vue défaut du cache
				this.CacheVueDefaut.RemoveByTechnicalKey(codeFenetre);

				//récupération de la vue passé en paramètre
				var idVues = new List<Guid>();
				idVues.Add(vueId.Value);

				var data = ServiceProviderHelper<IVueService>.Instance.ChargerVuesParId(idVues);
				result.Merge(data);
				if (result.IsSuccess)
				{
					//ajout dans le cache
					this.CacheVueDefaut.Add(codeFenetre, data.Value[0]);				
				}
			}
			return result;
		}

		#endregion
	}
}
