/*
 * Lookup over transfer servers keyed by string, reading them through ServeurTransfertDataProvider
 * obtained with InstanceFor on each call. Entries are shown as server name and label joined by a
 * dash.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.DataProvider;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Listes
{
    public class ServeurTransfertLookupModule : UICustomLookupModule<ServeurTransfertLookupModule, ServeurTransfert, string>
    {
        protected override IEnumerable<ServeurTransfert> LoadEntities()
        {
            List<ServeurTransfert> listeServeur = new List<ServeurTransfert>();

            BusinessResult<List<ServeurTransfert>> result = this.InstanceFor(ServeurTransfertDataProvider.DataProviderDescription).ChargerListeServeurTransfert();

            // A failed check or a null or empty list leaves the new empty list in place, so this
            // method never returns null.
            if (CheckBusinessResult(result) && !result.Value.IsNullOrEmpty())
            {
                listeServeur = result.Value;
            }

            return listeServeur;
        }

        protected override ServeurTransfert KeyToEntity(string key)
        {
            BusinessResult<ServeurTransfert> result = this.InstanceFor(ServeurTransfertDataProvider.DataProviderDescription).DonneServeurTransfertParId(key);
            CheckBusinessResult(result);
            return result.Value;
        }

        protected override string ViewToText(EntityViewBase<ServeurTransfert> view)
        {
            // InvariantCulture keeps the text independent of the user's culture; for NomServeur
            // SRV1 and LibelleServeur Paris the text is SRV1 - Paris.
            return string.Format(CultureInfo.InvariantCulture, "{0} - {1}", view.Entity.NomServeur, view.Entity.LibelleServeur);
        }
    }
}
