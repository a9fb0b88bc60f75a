using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.DataProviders
{
	/// <summary>
	/// Data provider chargé de fournir la liste des régles joker par rubrique.
	/// </summary>
	public class JokerPreferenceDataProvider : FullCachedBusinessDataProviderBase<JokerPreferenceDataProvider, string, PreferenceJoker>
	{
		/// <summary>
		/// Description du cache propre à chaque instance du provider : les règles joker dépendent
		/// de la rubrique de l'instance, deux instances d'une même session ne ramènent donc pas le même résultat.
		///	</summary>
		public static readonly CacheDescription<string, PreferenceJoker> PreferenceJokerCacheDescription = new CacheDescription<string, PreferenceJoker>(Lanlavik.ComponentModel.ObjectScope.Private);

		/// <summary>
		/// This per-instance cache is keyed by rubric id, so it is separate from the entity cache
		/// used by GetEntities.
		/// </summary>
		private Cache<Guid, List<PreferenceJoker>> PreferenceJoker = new Cache<Guid, List<PreferenceJoker>>();

		/// <summary>
		/// IdRubrique must be set before loading, because both load paths query the service for
		/// this rubric. Changer de rubrique vide le cache des entités, rechargé pour la nouvelle rubrique.
		/// </summary>
		public Guid IdRubrique
		{
			get { return _idRubrique; }
			set
			{
				if (_idRubrique != value)
				{
					_idRubrique = value;
					ClearCache();
				}
			}
		}
		private Guid _idRubrique;

		/// <summary>
		/// Retourne la description de tri et de filtres partagée commune à tous les providers.
		/// </summary>
		/// <returns>
		/// La description de tri et de filtres.
		/// </returns>
		protected override CacheDescription<string, PreferenceJoker> GetCacheDescription()
		{
			return PreferenceJokerCacheDescription;
		}

		/// <summary>
		/// Charge la liste complète des préférences joker in utilisant le webService.
		/// </summary>
		/// <param name="br">Résultat fonctionnel</param>
		/// <returns>Liste des entitées</returns>
		protected override IEnumerable<PreferenceJoker> LoadEntities(out BusinessResult br)
		{
			// Le cache de l'instance garde le résultat de la rubrique courante.
			return Lanlavik.ServiceModel.ServiceProviderHelper<IPreferenceService>.Instance.ChargerListeJokerPourUneRubrique(IdRubrique, out br);
		}

		/// <summary>
		/// Permet d'appeler le service de charge des règles jokers en cache
		/// </summary>
		/// <returns>Bussiness result avec le message de validation</returns>
		public BusinessResult<IEnumerable<PreferenceJoker>> ChargerListeJokerPourUneRubrique()
		{
			var result = new BusinessResult<IEnumerable<PreferenceJoker>>();
			List<PreferenceJoker> prefJoker;

			// Only a successful load is cached, so a failed load is retried on the next call.
			if (PreferenceJoker.TryGetByTechnicalKey(IdRubrique, out prefJoker) == false)
			{
				BusinessResult businessResult = null;
				prefJoker = Lanlavik.ServiceModel.ServiceProviderHelper<IPreferenceService>.Instance.ChargerListeJokerPourUneRubrique(IdRubrique, out businessResult);

				result.Merge(businessResult);

				if (result.IsSuccess)
				{
					PreferenceJoker.Add(IdRubrique, prefJoker);
				}
			}
			// On failure, Value still holds whatever the service returned, which may be null, and
			// it is returned along with the errors.
			result.Value = prefJoker;

			return result;
		}
	}
}
