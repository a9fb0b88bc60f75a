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
    /// Lookup des codes postaux du référentiel des adresses postales : la clé est l'identifiant de la commune
    /// du code postal, le texte affiché le code postal. Les paramètres (<see cref="LocationFilter"/>) filtrent la liste,
    /// voir <see cref="LocationHelper.LookupPostalCodeInitialize"/>.
    /// </summary>
    public class LookupPostalCodeModule : UICustomLookupModule<LookupPostalCodeModule, City, string, LocationFilter>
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
            return view.Entity.PostalCode;
        }

        /// <summary>
        /// Communes (et leurs codes postaux) répondant au filtre des paramètres du lookup.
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
