/*
 * Looks up MetaTable entities by a string key through the business data provider, and lists all of
 * them sorted by Contents for the lookup list. Each entity is shown by its Contents. Both reads
 * return null when CheckBusinessResult rejects the provider's result.
 */
using System.Collections.Generic;
using Lanlavik.CFGIP.General;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Lookups;
using System.Linq;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;


namespace Lanlavik.CFGIP.General.Production.Lookup
{
    /// <summary>
    /// Module lookup des entités <see cref="MetaTable"/>
    /// </summary>
    public class MetaTableLookupModule : UICustomLookupModule<MetaTableLookupModule, MetaTable, string>
    {
        protected override MetaTable KeyToEntity(string key)
        {
            // A null key means no selection, so the provider is not called.
            if (key == null)
                return null;
            
            // The provider is resolved from the module's object provider on each call, using its
            // default description.
            var br = this.InstanceFor<MetaBaseBusinessDataProvider>(MetaBaseBusinessDataProvider.DefaultDescription).LireMetaTable(key);
            if (this.CheckBusinessResult(br))
                return br.Value;

            return null;
        }

        protected override IEnumerable<MetaTable> LoadEntities()
        {
            var br = this.InstanceFor<MetaBaseBusinessDataProvider>(MetaBaseBusinessDataProvider.DefaultDescription).LireListeMetaTable();
            // Sorting on Contents keeps the list in the same order as the text ViewToText
            // displays.
            if (this.CheckBusinessResult(br))
                return br.Value.OrderBy(item => item.Contents);

            return null;
        }

        protected override string ViewToText(EntityViewBase<MetaTable> view)
        {
            return view.Entity.Contents;
        }
    }
}
