/*
 * Supplies an income-category lookup whose list depends on the dossier type passed in its
 * parameters. Both the single-key lookup and the full list are read through
 * ParametresTiersBusinessDataProvider, and each category is displayed as its Id. When a read
 * fails, the key lookup returns an empty CategorieRevenu, and the list is returned as the provider
 * gave it, with no filtering or sorting.
 */
using System;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Listes
{
	public class InitialisationDossierFahLookupParams
	{
		public TypeDossier? TypeDossier { get; set; }
	}

	public class CategorieRevenuLookupModule : UICustomLookupModule<CategorieRevenuLookupModule, CategorieRevenu, string, InitialisationDossierFahLookupParams>
	{
		private const string _BA = "BA";
		private const string _BIC = "BIC";

		/// <summary>
		/// A null or empty key, or a failed read, yields a new empty CategorieRevenu rather than
		/// null.
		/// </summary>
		protected override CategorieRevenu KeyToEntity(string key)
		{
			var result = new CategorieRevenu();

			if (!string.IsNullOrEmpty(key))
			{
				var entityCategorie = InstanceFor<ParametresTiersBusinessDataProvider>().LireCaterogieRevenu(new CategorieRevenu { Id = key }, out var businessResult);
				if (CheckBusinessResult(businessResult))
				{
					result = entityCategorie;
				}
			}

			return result;
		}

		protected override System.Collections.Generic.IEnumerable<CategorieRevenu> LoadEntities()
		{
			var result = InstanceFor<ParametresTiersBusinessDataProvider>().LireListeCategoriesRevenu(out var businessResult);
			if (CheckBusinessResult(businessResult))
			{
				// With Ids BA, BIC and BNC, Agricole keeps BA and BIC, General keeps BIC and BNC,
				// and any other or null type keeps all three.
				if (Params.Entity.TypeDossier == TypeDossier.Agricole)
				{
					// The comparison is ordinal, so it is case-sensitive and "ba" would be
					// dropped.
					result = result.Where(cat => string.Equals(cat.Id, _BA, StringComparison.Ordinal) || string.Equals(cat.Id, _BIC, StringComparison.Ordinal));
				}
				else if (Params.Entity.TypeDossier == TypeDossier.General)
				{
					result = result.Where(cat => !string.Equals(cat.Id, _BA));
				}
				// Ordering happens only on a successful read.
				result = result.OrderBy(item => item.Id);
			}
			return result;
		}

		protected override string ViewToText(EntityViewBase<CategorieRevenu> view)
		{
			return view.Entity.Id;
		}
	}
}
