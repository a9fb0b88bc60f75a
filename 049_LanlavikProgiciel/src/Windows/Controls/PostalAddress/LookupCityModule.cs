using System.Collections.Generic;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.Data.Query;
using Lanlavik.Progiciel.Data.PostalAddress;
using Lanlavik.Progiciel.PostalAddress;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Progiciel.Windows.Controls.PostalAddress
{
    /// <summary>
    /// Lookup des communes du référentiel des adresses postales : la clé est l'identifiant de la commune,
    /// le texte affiché son nom. Les paramètres (<see cref="LocationFilter"/>) filtrent la liste,
    /// voir <see cref="LocationHelper.LookupCityInitialize"/>.
    /// </summary>
    public class LookupCityModule : UICustomLookupModule<LookupCityModule, City, string, LocationFilter>
    {
        /// <summary>
        /// Fournisseur des communes et codes postaux.
        /// </summary>
        private LocationDataProviderBase FournisseurAdresse
        {
            get { return this.InstanceFor<CFGIPAdresseDataProvider>(CFGIPAdresseDataProvider.AppDescription); }
        }

        protected override string EntityToKey(City entity)
        {
            return entity.Id;
        }

        protected override City KeyToEntity(string key)
        {
            BusinessResult br;
            City commune = FournisseurAdresse.GetCity(new LocationFilter { CityId = key }, out br);
            CheckBusinessResult(br);
            return br.IsSuccess ? commune : null;
        }

        protected override string ViewToText(EntityViewBase<City> view)
        {
            return view.Entity.Name;
        }

        /// <summary>
        /// Communes répondant au filtre des paramètres du lookup.
        /// </summary>
        protected override IEnumerable<City> LoadEntities()
        {
            BusinessResult br;
            List<City> communes = FournisseurAdresse.GetCities(this.Params.Entity, new QueryFilterParams(), out br);
            CheckBusinessResult(br);
            // The provider returns a shared list, so a copy is handed to the lookup.
            return br.IsSuccess && communes != null ? new List<City>(communes) : new List<City>();
        }
    }
}
