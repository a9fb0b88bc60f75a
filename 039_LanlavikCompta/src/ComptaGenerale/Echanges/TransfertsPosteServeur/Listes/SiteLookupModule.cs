/*
 * Lookup over sites keyed by string, built like the server lookup: SiteDataProvider supplies the
 * full list and single entries by id, and each entry is shown by its Libelle.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class SiteLookupModule : UICustomLookupModule<SiteLookupModule, SiteUI, string>
    {
        protected override IEnumerable<SiteUI> LoadEntities()
        {
            List<SiteUI> listeSite = new List<SiteUI>();

            BusinessResult<List<SiteUI>> result = this.InstanceFor(SiteDataProvider.DataProviderDescription).ChargerListeSite();

            // The list is replaced only when the check passes and the result holds items, so an
            // empty or failed load yields an empty list instead of null.
            if (CheckBusinessResult(result) && !result.Value.IsNullOrEmpty())
            {
                listeSite = result.Value;
            }

            return listeSite;
        }

        protected override SiteUI KeyToEntity(string key)
        {
            BusinessResult<SiteUI> result = this.InstanceFor(SiteDataProvider.DataProviderDescription).DonneSiteParId(key);
            CheckBusinessResult(result);
            return result.Value;
        }

        protected override string ViewToText(EntityViewBase<SiteUI> view)
        {
            return view.Entity.Libelle;
        }
    }
}
