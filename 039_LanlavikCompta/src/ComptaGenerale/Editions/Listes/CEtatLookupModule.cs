/*
 * Lookup over CEtat entities, displayed by Code, whose entity list and key resolution both go
 * through CEtatQueryDataProvider with the filter in Params.Entity.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.General;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Listes
{
    public class CEtatLookupModule : UICustomLookupModule<CEtatLookupModule, CEtat, CEtatView, EntityKey, CEtatFiltreQuery>
    {
        protected override string ViewToText(CEtatView view)
        {
            return view.Entity.Code;
        }

        protected override CEtat KeyToEntity(EntityKey key)
        {
            // Key resolution first runs GetEntities with the current filter, and only when
            // CheckBusinessResult accepts that result is the key passed to KeyToEntity; otherwise
            // null is returned.
            BusinessResult<IEnumerable<CEtat>> result = InstanceFor<CEtatQueryDataProvider>().GetEntities(this.Params.Entity);
            if (CheckBusinessResult(result))
            {
                return InstanceFor<CEtatQueryDataProvider>().KeyToEntity(key);
            }

            return null;
        }

        protected override IEnumerable<CEtat> LoadEntities()
        {
            BusinessResult<IEnumerable<CEtat>> result = new BusinessResult<IEnumerable<CEtat>>();
            // Same load as in KeyToEntity: success yields the list, while failure is reported and
            // yields null.
            result = InstanceFor<CEtatQueryDataProvider>().GetEntities(this.Params.Entity);
            
            if (result.IsSuccess)
            {
                return result.Value;
            }
            CheckBusinessResult(result);
            return null;
        }
    }
}
