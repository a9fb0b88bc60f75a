using System;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;


namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// This describe a list property describing a criteria.
    /// </summary>
    /// <typeparam name="TEntity">Type of entity.</typeparam>
    /// <typeparam name="TEntityView">Type of entity view.</typeparam>
    /// <typeparam name="TPropertyListEntity">Type of entity in the list property</typeparam>
    /// <typeparam name="TPropertyListEntityView">Type of the entity view in the list property</typeparam>
    public class EntityListProperty<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView>
        : EntityListPropertyBase<TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView, ListView<TPropertyListEntityView>>, IEntityPropertyDescriptor
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TPropertyListEntity : class
        where TPropertyListEntityView : OwnedEditableObjectBase, IViewBase<TPropertyListEntity>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityListProperty{TEntity, TEntityView, TPropertyListEntity, TPropertyListEntityView}" /> class.
        /// </summary>
        /// <param name="name">Name of the property.</param>
        public EntityListProperty(string name)
            : base(name)
        {
        }

    }
}
