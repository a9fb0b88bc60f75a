/*
 * Supplies a lookup over service categories keyed by Guid. Entries are read through the tiers
 * parameters data provider, the list is sorted by code, and each row is displayed as "Code -
 * Libelle".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    /// <summary>
    /// module de lookup du référentiel Catégorie de service
    /// </summary>
    public class CategorieServiceLookupModule : Windows.Lookups.UICustomLookupModule<CategorieServiceLookupModule, CategorieService, Guid>
    {
        /// <summary>
        /// implémentation de l'abstract
        /// </summary>
        protected override CategorieService KeyToEntity(Guid key)
        {
            BusinessResult<CategorieService> result =
                InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireCategorieService(new CategorieService(){Id = key});

            // When the read reports violations, a placeholder is built whose Code and Libelle are
            // both the key's text. An unknown key therefore still displays, for example as "<guid>
            // - <guid>" through ViewToText.
            if(result.HasViolations())
            {
                return new CategorieService { Id = key, Libelle = key.ToString(), Code = key.ToString() };
            }

            return result.Value;
        }

        protected override IEnumerable<CategorieService> LoadEntities()
        {
            BusinessResult<IEnumerable<CategorieService>> result =
                InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireListeCategorieService();

            // The list is ordered only on a successful read; any other outcome returns null
            // instead of a sequence.
            if(result.IsSuccess)
            {
                // Trie alphabétique sur le code
                return result.Value.OrderBy(item => item.Code);
            }

            return null;
        }

        protected override string ViewToText(EntityViewBase<CategorieService> view)
        {
            // For a placeholder entity built in KeyToEntity, both parts of this text are the same
            // Guid string.
            return view.Entity.Code + " - " + view.Entity.Libelle;
        }
    }
}
