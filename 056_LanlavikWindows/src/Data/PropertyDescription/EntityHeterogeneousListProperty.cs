using System;
using System.Linq.Expressions;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// This describe a list property of a entity.
    /// </summary>
    /// <typeparam name="TEntity">Type of entity.</typeparam>
    /// <typeparam name="TEntityView">Type of entity view.</typeparam>
    /// <typeparam name="TPropertyListEntity">Type of entity in the list property</typeparam>
    /// <typeparam name="TPropertyListEntityView">Type of the entity view in the list property</typeparam>
    public class EntityHeterogeneousListProperty<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView>
        : EntityListPropertyBase<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, IListView>, IEntityPropertyDescriptor
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TPropertyListEntity : class
        where TPropertyListEntityView : class, IViewBase<TPropertyListEntity>
    {

        /// <summary>
        /// Items are exposed through the non-generic IListView, so the list may hold views of more
        /// than one concrete type.
        /// </summary>
        public EntityHeterogeneousListProperty(string name)
            : base(name)
        {
        }
    }
}
