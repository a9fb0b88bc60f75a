/*
 * Adapts the generic custom lookup module to dynamic lists. Each data operation resolves the
 * provider instance from the current kind's DataProviderDescription and forwards the kind's ListId
 * with the current parameter entity. The provider therefore holds the cached entities. EmptyEntity
 * and TypeDescription read its per-list caches, which exist only after LoadEntities has run for
 * that list on the same provider instance. GetEntitiesColumns initializes, loads and then derives
 * one grid column per visible property name.
 */
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Lookups.Internal;
using Microsoft.Windows.Controls;

namespace Lanlavik.Windows.Lookups
{
    public class DynamicLookupModule : UICustomLookupModule<DynamicLookupModule, DynamicEntity, DynamicView, Guid, DynamicEntity, DynamicView>, IDynamicViewInternal
    {
        #region Constructeur de la  classe DynamicLookupModule

        public DynamicLookupModule() : base() { }
        #endregion

        #region Overrides

        internal override EditableAdapterFactory CreateAdapterFactory()
        {
            return new DynamicViewFactory();
        }

        /// <summary>
        /// Parameters come from the provider's CreateParams, which by default gives an entity with
        /// one dummy integer column.
        /// </summary>
        public override object CreateParams()
        {
            return InstanceFor<DynamicLookupDataProviderBase>(DynamicKind.DataProviderDescription)
                    .CreateParams(DynamicKind.ListId);
        }

        protected override Guid EntityToKey(DynamicEntity entity)
        {
            return InstanceFor<DynamicLookupDataProviderBase>(DynamicKind.DataProviderDescription)
                .EntityToKey(DynamicKind.ListId, entity, this.Params.Entity);
        }

        protected override DynamicEntity KeyToEntity(Guid key)
        {
            return InstanceFor<DynamicLookupDataProviderBase>(DynamicKind.DataProviderDescription)
                .KeyToEntity(DynamicKind.ListId, key, this.Params.Entity);
        }

        protected override IEnumerable<DynamicEntity> LoadEntities()
        {
            return InstanceFor<DynamicLookupDataProviderBase>(DynamicKind.DataProviderDescription)
                .LoadEntities(DynamicKind.ListId, this.Params.Entity);
        }

        protected override string ViewToText(DynamicView view)
        {
            return InstanceFor<DynamicLookupDataProviderBase>(DynamicKind.DataProviderDescription)
                .ViewToText(DynamicKind.ListId, view, Params.Entity);
        }

        protected override void OnInitialize(InitializeTrigger trigger, ref object param)
        {
            // Only a non-null parameter is forwarded, and the cast throws InvalidCastException if
            // it is not a DynamicEntity.
            if (param != null)
            {
                InstanceFor<DynamicLookupDataProviderBase>(DynamicKind.DataProviderDescription)
                    .OnInitialize(DynamicKind.ListId, (DynamicEntity)param);
            }
        }

        public DynamicEntity CreateChildEntity(string propertyName)
        {
            // The property name is ignored; every child request receives the same current
            // parameter entity.
            return Params.Entity;
        }
        #endregion

        #region Propriétés

        internal DynamicLookupKind DynamicKind
        {
            // Null when the bound kind is not a DynamicLookupKind, so the provider-based members
            // above require a DynamicLookupKind.
            get { return GetValue<LookupKindBase>(KindProperty) as DynamicLookupKind; }
        }

        internal override DynamicEntity EmptyEntity
        {
            // Throws KeyNotFoundException if this provider instance has not yet loaded entities
            // for this list.
            get { return InstanceFor<DynamicLookupDataProviderBase>(DynamicKind.DataProviderDescription).EmptyEntities[DynamicKind.ListId]; }
        }
        #endregion

        #region Méthodes internes

        DynamicViewTypeDescription IDynamicViewInternal.TypeDescription
        {
            get
            {
                // Wraps the list's column description as a single list-of-objects column named
                // after ItemsProperty, so the items collection is described with the shape of the
                // loaded entities.
                ColumnDescriptionCollection columns = new ColumnDescriptionCollection(base.GetType().Name);

                columns.Add(new ListObjectsColumnDescription(DynamicLookupModule.ItemsProperty.Name, InstanceFor<DynamicLookupDataProviderBase>(DynamicKind.DataProviderDescription).InputDescriptions[DynamicKind.ListId]));

                return DynamicViewTypeDescription.GetOrCreateTypeDescription(columns);
            }
        }

        internal IEnumerable<DataGridColumn> GetEntitiesColumns()
        {
            // Runs initialization with the LoadEntities trigger before the list is read.
            CallInitialize(InitializeTrigger.LoadEntities);
            IEnumerable<DynamicEntity> entities = LoadEntities();
            return GetColumnsFromEntities(entities);
        }

        private static IEnumerable<DataGridColumn> GetColumnsFromEntities(IEnumerable<DynamicEntity> entities)
        {
            var columns = new HashSet<DataGridColumn>();

            DynamicViewTypeDescription typeDescription = null;

            foreach (var entity in entities)
            {
                foreach (var propertyName in entity.Values.Keys)
                {
                    // Columns are the union of property names over all entities. Hidden technical
                    // names and names already used as a header are skipped. Example: entities with
                    // keys Id, Name and Code give the columns Name and Code.
                    if (ColumnsNotAllowed.Contains(propertyName) || columns.Any(column => string.Compare(((string)column.Header), propertyName, StringComparison.Ordinal) == 0))
                    {
                        continue;
                    }
                    // The type description is taken from the first entity that contributes a
                    // column, and it is reused for all later entities.
                    if (typeDescription == null)
                        typeDescription = DynamicViewTypeDescription.GetTypeDescription(entity);
                    var propertyType = typeDescription.GetPropertyType(propertyName);
                    columns.Add(ExtendedDataGridUtils.CreateDefaultColumn(new ItemPropertyInfo(propertyName, propertyType, null), null));
                }
            }

            return columns;
        }

        #endregion

        private static HashSet<string> _columnsNotAllowed;
        private static HashSet<string> ColumnsNotAllowed
        {
            get
            {
                if (_columnsNotAllowed == null)
                {
                    // Technical fields kept out of the generated grid columns.
                    _columnsNotAllowed = new HashSet<string>() 
                { 
                    "Id", 
                    "BusinessName", 
                    "DynamicEntityKey" 
                };
                }
                return _columnsNotAllowed;
            }
        }
    }
}
