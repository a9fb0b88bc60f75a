/*
 * Lookup for a model entry keyed by its Guid Id, resolved through DonneModeleEcri with the dossier
 * taken from the params. It also sets up grouping and sorting for both lists. The standard
 * (etalon) list is grouped on Categorie and sorted by Categorie then Code. The main Items list is
 * grouped and sorted by Categorie.Libelle then Code.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritureModele;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.ComponentModel;
using System;
using System.ComponentModel;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes
{
    /// A glr lookup module for EcritureModeleDescriptionView
    public class ModeleEcriLookupModule : ModeleEcriLookupModuleBase<ModeleEcriLookupModule, Guid>
    {
        public ModeleEcriLookupModule():base()
        {
            // Subscribing here means the grouping and sorting below are applied whenever the Items
            // list is created.
            ItemsProperty.Created += ItemsProperty_Created; 
        }

        /// <summary>
        /// The base call applies the visibility filter from ModeleEcriLookupModuleBase first.
        /// Grouping is then replaced by a single Categorie group, but sort descriptions are only
        /// added, not cleared, so any earlier ones keep priority.
        /// </summary>
        protected override void EtalonItemsInitialized(System.ComponentModel.ICollectionView etalonItems)
        {
            base.EtalonItemsInitialized(etalonItems);
            etalonItems.GroupDescriptions.Clear();
            etalonItems.GroupDescriptions.Add(new PropertyGroupDescription("Categorie"));
            etalonItems.SortDescriptions.Add(new SortDescription("Categorie", ListSortDirection.Ascending));
            etalonItems.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));
        }

        private void ItemsProperty_Created(object sender, ListPropertyEventArgs<EcritureModeleDescriptionView> e)
        {
            // Grouping here uses the nested path Categorie.Libelle, whereas the etalon list groups
            // on Categorie itself.
            Items.GroupDescriptions.Clear();
            Items.GroupDescriptions.Add(new PropertyGroupDescription("Categorie.Libelle"));
            Items.SortDescriptions.Add(new SortDescription("Categorie.Libelle", ListSortDirection.Ascending));
            Items.SortDescriptions.Add(new SortDescription("Code", ListSortDirection.Ascending));
        }

        /// <inheritdoc />
        protected override EcritureModeleDescription KeyToEntity(Guid key)
        {
            // Params are created on demand because the dossier id comes from
            // Params.Entity.Filtres.
            if (Params == null)
                CreateParams();
            var result = ModeleEcriDataProvider.DonneModeleEcri(Params.Entity.Filtres.DossierId, key);
            CheckBusinessResult(result);
            // A failed call yields null once CheckBusinessResult has handled the result.
            return result.IsSuccess ? result.Value : null;
        }

        /// <inheritdoc />
        protected override Guid EntityToKey(EcritureModeleDescription entity)
        {
            return entity.Id;
        }
    }
}
