/*
 * Gives a generic base for lookups that select a lending body (OrganismePreteurPourListe) by Guid,
 * with TSelf as the concrete lookup and TDataProvider as a fully cached provider of those
 * entities. The list and each key are fetched from the provider obtained through InstanceFor, and
 * any failing business result is thrown instead of returned. Each item is displayed by its
 * Libelle. The key, text, new-entity and commit overrides only call the base class, so those
 * behaviours are the base lookup's own.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;

namespace Lanlavik.Compta.ComptaGenerale.Common.Lookups
{
    /// <summary>
    /// Module de lookup permettant la sélection d'un organisme préteur
    /// </summary>
    public abstract class OrganismePreteurLookupModuleCommon<TSelf, TDataProvider>
        : UICustomLookupModule<TSelf, OrganismePreteurPourListe, Guid>
        where TSelf : UICustomLookupModule<TSelf, OrganismePreteurPourListe, Guid>, new()
        where TDataProvider : FullCachedBusinessDataProviderBase<TDataProvider, Guid, OrganismePreteurPourListe>, new()
    {

        #region Properties

        private TDataProvider DataProvider
        {
            get
            {
                // The provider is requested with an application-scoped description built on each
                // access, so the lookup itself holds no reference to it.
                return this.InstanceFor<TDataProvider>(new BusinessDataProviderDescription<TDataProvider>(ObjectScope.Application));
            }
        }

        #endregion
        #region Constructors

        protected OrganismePreteurLookupModuleCommon()
        {
        }

        #endregion
        #region Methods

        protected override IEnumerable<OrganismePreteurPourListe> LoadEntities()
        {
            BusinessResult result;
            // The result is checked before the entities are returned, so a caller never receives a
            // list that came with a failing result.
            var entities = this.DataProvider.GetEntities(out result);
            this.ThrowBusinessResult(result);

            return entities;
        }

        protected override string ViewToText(EntityViewBase<OrganismePreteurPourListe> view)
        {
            // The text shown for an item is its Libelle and not its key.
            return view.Entity.Libelle;
        }

        protected override OrganismePreteurPourListe KeyToEntity(Guid key)
        {
            BusinessResult result;
            // The key is resolved through the provider's cache; a failing result is thrown on the
            // next line before the entity is handed back.
            var Entity = this.DataProvider.KeyToEntity(key, out result);
            this.ThrowBusinessResult(result);

            return Entity;
        }

        /// <summary>
        /// These four overrides only call base, so their behaviour is that of UICustomLookupModule.
        /// </summary>
        protected override Guid EntityToKey(OrganismePreteurPourListe entity)
        {
            return base.EntityToKey(entity);
        }

        protected override EntityViewBase<OrganismePreteurPourListe> TextToView(string text)
        {
            return base.TextToView(text);
        }

        protected override OrganismePreteurPourListe UnknownValueToNewEntity(string text)
        {
            return base.UnknownValueToNewEntity(text);
        }

        protected override void OnCommited()
        {
            base.OnCommited();
        }
        #endregion
    }
}
