/*
 * Backs a menu picker over UIMenuPourLookup items. LoadEntities fetches the full list and
 * KeyToEntity fetches one menu by its Guid, both through UIMenuPourLookupDataProvider. Each result
 * passes through CheckBusinessResult before its value is returned. EntityToKey and ViewToText map
 * a menu to its Id and its Titre, and fall back to Guid.Empty and an empty string for null input.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class UIMenuLookupModule : UICustomLookupModule<UIMenuLookupModule, UIMenuPourLookup, Guid, ParamLookupMenu>
    {
        #region Propriétés
        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Menu correspondant à la clé</returns>
        protected override UIMenuPourLookup KeyToEntity(Guid key)
        {
            UIMenuPourLookupDataProvider objetMetierProvider = this.InstanceFor<UIMenuPourLookupDataProvider>(UIMenuPourLookupDataProvider.DataProviderDescription);
            // The key is passed on unchanged, including Guid.Empty, and what comes back for an
            // unknown key is left to the provider.
            BusinessResult<UIMenuPourLookup> res = objetMetierProvider.ObtenirMenu(key);
            this.CheckBusinessResult(res);
            return res.Value;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <returns>UIMenuEntity</returns>
        protected override IEnumerable<UIMenuPourLookup> LoadEntities()
        {
            UIMenuPourLookupDataProvider factory = this.InstanceFor<UIMenuPourLookupDataProvider>(UIMenuPourLookupDataProvider.DataProviderDescription);
            // The list call takes no filter argument, so every menu the provider returns is
            // offered in the lookup.
            BusinessResult<List<UIMenuPourLookup>> res = factory.ObtenirListeMenu();
            this.CheckBusinessResult(res);
            return res.Value;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="entity"><inheritdoc/></param>
        /// <returns>l'identifiant du menu</returns>
        protected override Guid EntityToKey(UIMenuPourLookup entity)
        {
            return entity != null ? entity.Id : Guid.Empty;
        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        /// <param name="view"><inheritdoc/></param>
        /// <returns>Titre du menu</returns>
        protected override string ViewToText(Lanlavik.Windows.Data.EntityViewBase<UIMenuPourLookup> view)
        {
            // Only the view and its entity are null-checked, so a menu whose Titre is null yields
            // null rather than an empty string.
            return view != null && view.Entity != null ? view.Entity.Titre : string.Empty;
        }
        #endregion Propriétés

    }
}
