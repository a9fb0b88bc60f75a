/*
 * Lookup over CEtatForme entities that shows each entry by its Forme text and resolves keys and
 * lists through CEtatFormeQueryDataProvider, using the query held in the lookup's Params.Entity as
 * the filter.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.General;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Listes
{
    public class CEtatFormeLookupModule : UICustomLookupModule<CEtatFormeLookupModule, CEtatForme, CEtatFormeView, EntityKey, CEtatFormeFiltreQuery>
    {
        protected override string ViewToText(CEtatFormeView view)
        {
            return view.Entity.Forme;
        }

        protected override CEtatForme KeyToEntity(EntityKey key)
        {
            return InstanceFor<CEtatFormeQueryDataProvider>().KeyToEntity(key);
        }

        protected override IEnumerable<CEtatForme> LoadEntities()
        {
            BusinessResult<IEnumerable<CEtatForme>> result = new BusinessResult<IEnumerable<CEtatForme>>();
            // The list is fetched with the current filter on each load; on failure the result goes
            // to CheckBusinessResult and null is returned instead of a list.
            result = InstanceFor<CEtatFormeQueryDataProvider>().GetEntities(this.Params.Entity);
            
            if (result.IsSuccess)
            {
                return result.Value;
            }
            CheckBusinessResult(result);
            return null;
        }
    }
}
