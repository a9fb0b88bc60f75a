/*
 * Looks up companies by full-text search, keyed by Siren. Filter records the typed criteria, and
 * LoadEntities runs the Siren search with them and caches the results in a dictionary keyed by
 * Siren. KeyToEntity resolves keys only from that cache, while text the cache cannot resolve
 * starts a fresh search whose first hit becomes the entity.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using System.Windows.Markup;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Lookup;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Data.Query;
using Lanlavik.Data.Query.Internal;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using System.Globalization;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
	public class TiersSirenRechercheFullTextLookupModule : UICustomLookupModule<TiersSirenRechercheFullTextLookupModule, TiersSirenRechercheFullTextEntite, string>
	{
		#region Methodes de conversion

		protected override string EntityToKey(TiersSirenRechercheFullTextEntite entity)
		{
			return entity.Siren;
		}

		/// <summary>
		/// Holds the latest criteria text, written by Filter and read by LoadEntities; it must be
		/// set before loading for the search to use the current input.
		/// </summary>
		string _filtre;

		protected override TiersSirenRechercheFullTextEntite KeyToEntity(string key)
		{
			// A key missing from the last load yields null, because TryGetValue leaves the out
			// value at its default.
			_entities.TryGetValue(key, out TiersSirenRechercheFullTextEntite item);
			return item;
		}
		#endregion

		private Dictionary<string, TiersSirenRechercheFullTextEntite> _entities = new Dictionary<string, TiersSirenRechercheFullTextEntite>();

		#region Methodes de presentation
		protected override string ViewToText(EntityViewBase<TiersSirenRechercheFullTextEntite> view)
		{
			return string.Format(CultureInfo.CurrentCulture, "{0} - {1}", view.Entity.Siren, view.Entity.Libelle);
		}

		protected override TiersSirenRechercheFullTextEntite UnknownValueToNewEntity(string text)
		{
			// Asks for at most 10 results and falls back to the base behaviour when the check
			// fails or every entry is null.
			var businessResult = ApiSirenReader.DonneListeEntreprisesRechercheFullTextOuSiren(text, 10);
			if (CheckBusinessResult(businessResult))
			{
				if (businessResult.Value.Any(e => e != null))
				{
					return ConvertitEntite(businessResult.Value.First());
				}
			}
			return base.UnknownValueToNewEntity(text);
		}
		#endregion

		#region chargement

		protected override IEnumerable<TiersSirenRechercheFullTextEntite> LoadEntities()
		{
			Wait.ShowWaitStatus();
			// The cache is cleared before each search, so it and KeyToEntity reflect only the
			// latest results.
			_entities.Clear();
			var businessResult = ApiSirenReader.DonneListeEntreprisesRechercheFullTextOuSiren(_filtre, 10);
			if (CheckBusinessResult(businessResult))
			{
				foreach (var item in businessResult.Value.Where(i => i is object))
				{
					// Only the first entry for a given Siren is kept.
					if (!_entities.ContainsKey(item.Siren))
						_entities.Add(item.Siren, ConvertitEntite(item));
				}
			}
			return _entities.Values;
		}

		private TiersSirenRechercheFullTextEntite ConvertitEntite(EntrepriseSiren item)
		{
			// Siret is Siren followed by Nic: 111111111 and 00022 give 11111111100022.
			return new TiersSirenRechercheFullTextEntite
			{
				Siren = item.Siren,
				Siret = item.Siren + item.Nic,
				Libelle = item.Libelle,
				CodePostal = item.CodePostal,
				Ville = item.Ville,
				Activite = item.Activite
			};
		}

		protected override IEnumerable<EntityViewBase<TiersSirenRechercheFullTextEntite>> Filter(QueryFilterParams param, QueryFilterOptions options, out string autocompletion)
		{
			_filtre = param.Criteria.ToString();
			// With fewer than three characters no search runs, autocompletion is empty and null is
			// returned: "ab" stops here while "abc" goes on.
			if (_filtre.Length < 3)
			{
				autocompletion = string.Empty;
				return null;
			}
			return base.Filter(param, options, out autocompletion);
		}
		#endregion
	}
}
