/*
 * Supplies a lookup over legal categories keyed by CodeInsee. KeyToEntity reads one entry,
 * LoadEntities reads the whole list and may narrow it by the denomination type in the lookup
 * parameters, and ViewToText shows the short label. Both reads go through the tiers parameters
 * data provider, and when CheckBusinessResult rejects a result they fall back to null or to an
 * empty list.
 */
using System.Linq;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Tiers;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.Lookup
{
    /// <summary>
    /// module de lookup du référentiel CategorieJuridique
    /// </summary>
    public class CategorieJuridiqueLookupModule
        : Lanlavik.Windows.Lookups.UICustomLookupModule<CategorieJuridiqueLookupModule, CategorieJuridique, string, CategorieJuridiqueParams>
    {
        protected override CategorieJuridique KeyToEntity(string key)
        {
            // A null or empty key means no selection, so the provider is not called.
            if (string.IsNullOrEmpty(key)) 
            {
                return null;
            }

            // The key is passed as the CodeInsee of an otherwise empty entity.
            BusinessResult<CategorieJuridique> result =
                                InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireCategorieJuridique(new CategorieJuridique { CodeInsee = key });

            if (CheckBusinessResult(result))
            {
                return result.Value;
            }
            return null;
        }

        protected override System.Collections.Generic.IEnumerable<CategorieJuridique> LoadEntities()
        {
            BusinessResult<System.Collections.Generic.List<CategorieJuridique>> result = InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireListeCategorieJuridique();
            System.Collections.Generic.IEnumerable<CategorieJuridique> listeAreturner;

            if (CheckBusinessResult(result))
            {
                // The list is filtered only when a denomination type is set. Each item's CodeInsee
                // is tested against that type by CategorieJuridiqueRules.EstValide, so with no
                // type the full list is offered.
                if (Params.Entity.TypeDenomination.HasValue)
                {
                    listeAreturner =
                        result.Value.Where(item => CategorieJuridiqueRules.EstValide(item.CodeInsee, Params.Entity.TypeDenomination.Value));
                }
                else
                {
                    listeAreturner = result.Value;
                }
            }
            else
            {
                // A rejected read gives an empty list rather than null, so the OrderBy below still
                // has a source to sort.
                listeAreturner = new System.Collections.Generic.List<CategorieJuridique>();
            }

            // Trie alphabétique sur le libellé court
            return listeAreturner.OrderBy(item => item.LibelleCourt);
        } 

        protected override string ViewToText(Windows.Data.EntityViewBase<CategorieJuridique> view)
        {
            return view.Entity.LibelleCourt;
        }
    }
}
