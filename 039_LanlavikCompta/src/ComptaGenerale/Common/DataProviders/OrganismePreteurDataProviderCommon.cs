using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.DataProviders
{
    using Lanlavik.Compta.ComptaGenerale.Common.Liste;

    /// <summary>
	/// Data provider chargé de fournir la liste des organismes
	/// </summary>
	/// <typeparam name="TSelf">Type concret</typeparam>
	public abstract class OrganismePreteurDataProviderCommon<TSelf> : FullCachedBusinessDataProviderBase<TSelf, string, OrganismePreteurPourListe>
		where TSelf : FullCachedBusinessDataProviderBase<TSelf, string, OrganismePreteurPourListe>, new()
	{
		/// <summary>
		/// Description du cache partagée entre toutes les instances du provider.
		/// (sans utiliser de singleton). Cela suppose qu'une recherche avec une instance
		/// différente du provider ramène le même résultat.
		/// </summary>
		public static readonly CacheDescription<string, OrganismePreteurPourListe> OrganismePreteurPourListeCacheDescription = new CacheDescription<string, OrganismePreteurPourListe>();

		/// <summary>OrganismePreteurPourListeCacheDescription.</summary>
		/// <returns>the OrganismePreteurPourListe cache description.</returns>
		protected override CacheDescription<string, OrganismePreteurPourListe> GetCacheDescription()
		{
			// The description takes no session scope, unlike the vehicle and joker providers, and
			// it is shared by every TSelf that derives from this class.
			return OrganismePreteurPourListeCacheDescription;
		}

		/// <summary>Charge la liste.</summary>
		/// <param name="businessResult">Retour fonctionnel.</param>
		/// <returns>La liste d'<see cref="OrganismePreteurPourListe"/>.</returns>
		protected abstract IEnumerable<OrganismePreteurPourListe> LoadValues(out BusinessResult businessResult);

		/// <summary>Charge la liste.</summary>
		/// <param name="br">Retour fonctionnel.</param>
		/// <returns>La liste des <see cref="OrganismePreteurPourListe"/>.</returns>
		protected sealed override IEnumerable<OrganismePreteurPourListe> LoadEntities(out BusinessResult br)
		{
			// LoadEntities is sealed, so derived classes supply their data only through
			// LoadValues.
			return this.LoadValues(out br);
		}

		/// <summary>Récupère l'organisme prêteur d'après son code.</summary>
		/// <param name="key">Le code de l'organisme prêteur.</param>
		/// <param name="businessResult">Retour fonctionnel.</param>
		/// <returns>L'organisme prêteur.</returns>
		public OrganismePreteurPourListe GetOrganismePreteur(string key, out BusinessResult businessResult)
		{
			// A null or empty code returns null with a null business result instead of performing
			// a lookup, so callers must accept a null result.
			if (string.IsNullOrEmpty(key))
			{
				businessResult = null;
				return null;
			}

			return this.KeyToEntity(key, out businessResult);
		}
	}
}
