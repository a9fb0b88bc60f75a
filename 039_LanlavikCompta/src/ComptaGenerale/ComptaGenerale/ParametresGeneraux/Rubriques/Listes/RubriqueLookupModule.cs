/*
 * A Guid-keyed lookup over Rubrique entities that reads the domain and dossier from the
 * EntreeComptaUIContext found for this module. One rubrique is fetched with ObtenirRubrique and
 * the full list with ObtenirListeRubrique, which is then filtered to those whose EstSupprime is
 * false. When the items list view is created, it is sorted ascending by Libelle and moved to its
 * first item, and Libelle is also the text displayed.
 */
using System.ComponentModel;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Rubriques.Listes;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Rubriques.Listes
{
    public class RubriqueLookupModule : UICustomLookupModule<RubriqueLookupModule, Rubrique, System.Guid>
    {
        private RubriqueDataProviderDossierCourant RubriqueDataProvider
        {
            get
            {
                return this.InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description);
            }
        }

        /// <summary>
        /// DomaineId and DossierId are read from the UI context on every access and are not cached,
        /// so they follow the context as it is at the time of each call.
        /// </summary>
        private int DomaineId
        {
            get
            {
                return UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(this).IdDomaine;
            }
        }

        private System.Guid DossierId
        {
            get
            {
                return UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.GetContext(this).DossierId;
            }
        }

        public RubriqueLookupModule()
        {
            // Subscribing in the constructor means the sort is applied to the items view as soon
            // as that view is created.
            ItemsProperty.Created += ItemsProperty_Created;
        }

        protected override Rubrique KeyToEntity(System.Guid key)
        {
            var reponse = RubriqueDataProvider.ObtenirRubrique(DomaineId, DossierId, key);
            if (CheckBusinessResult(reponse))
            {
                return reponse.Value;
            }
            return null;
        }

        protected override System.Collections.Generic.IEnumerable<Rubrique> LoadEntities()
        {
            var reponse = RubriqueDataProvider.ObtenirListeRubrique(DomaineId, DossierId);
            // A failed result here makes LoadEntities return null, not an empty sequence.
            if (CheckBusinessResult(reponse))
            {
                return reponse.Value.Where(r => r.EstSupprime == false);
            }
            return null;
        }

        protected override string ViewToText(EntityViewBase<Rubrique> view)
        {
            return view.Entity.Libelle;
        }

        private void ItemsProperty_Created(object sender, ListPropertyEventArgs<EntityViewBase<Rubrique>> e)
        {
            // When ListView is null, neither the sort nor the current position is set.
            if (e.ListView != null)
            {
                e.ListView.SortDescriptions.Add(new SortDescription(nameof(Rubrique.Libelle), ListSortDirection.Ascending));
                // Because the sort is added before MoveCurrentToFirst, the current item is the
                // first rubrique in Libelle order, so "Achats" comes before "Ventes".
                e.ListView.MoveCurrentToFirst();
            }
        }
    }
}
