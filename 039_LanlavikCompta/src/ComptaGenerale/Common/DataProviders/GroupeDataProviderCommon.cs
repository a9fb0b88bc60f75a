using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.DataProviders
{
    using Lanlavik.Compta.ComptaGenerale.Common.Liste;

    /// <summary>
	/// Data provider chargé de fournir la liste des Groupes d'achats
	/// </summary>
	/// <typeparam name="TSelf">Type concret</typeparam>
	public abstract class GroupeDataProviderCommon<TSelf> : FullCachedBusinessDataProviderBase<TSelf, string, GroupePourListe>
		where TSelf : FullCachedBusinessDataProviderBase<TSelf, string, GroupePourListe>, new()
	{
		/// <summary>
		/// Description du cache partagée entre toutes les instances du provider.
		/// (sans utiliser de singleton). Cela suppose qu'une recherche avec une instance
		/// différente du provider ramène le même résultat.
		/// </summary>
		public static readonly CacheDescription<string, GroupePourListe> GroupePourListeCacheDescription = new CacheDescription<string, GroupePourListe>();

		/// <summary>GroupePourListeCacheDescription.</summary>
		/// <returns>the GroupePourListe cache description.</returns>
		protected override CacheDescription<string, GroupePourListe> GetCacheDescription()
		{
			// This description is static in a generic class, so each closed TSelf gets its own
			// instance.
			return GroupePourListeCacheDescription;
		}

		/// <summary>Charge la liste.</summary>
		/// <param name="businessResult">Retour fonctionnel.</param>
		/// <returns>La liste d'<see cref="GroupePourListe"/>.</returns>
		protected abstract IEnumerable<GroupePourListe> LoadValues(out BusinessResult businessResult);

		/// <summary>Charge la liste.</summary>
		/// <param name="br">Retour fonctionnel.</param>
		/// <returns>La liste des <see cref="GroupePourListe"/>.</returns>
		protected sealed override IEnumerable<GroupePourListe> LoadEntities(out BusinessResult br)
		{
			// LoadEntities is sealed, so derived classes supply their data only through
			// LoadValues.
			return this.LoadValues(out br);
		}

		/// <summary>Récupère le groupe d'après son code.</summary>
		/// <param name="key">Le code du groupe.</param>
		/// <param name="businessResult">Retour fonctionnel.</param>
		/// <returns>Le groupe.</returns>
		public GroupePourListe GetGroupe(string key, out BusinessResult businessResult)
		{
			// A null or empty code returns null and leaves businessResult null.
			if (string.IsNullOrEmpty(key))
			{
				businessResult = null;
				return null;
			}

			return this.KeyToEntity(key, out businessResult);
		}
	}
}
