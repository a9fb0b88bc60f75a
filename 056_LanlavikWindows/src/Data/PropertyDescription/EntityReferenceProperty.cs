using System.Linq.Expressions;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Lookups;
using System;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// This describes a reference property of an entity, to a view.
    /// </summary>
    /// <typeparam name="TEntity">Type of entity.</typeparam>
    /// <typeparam name="TEntityView">Type of entity view.</typeparam>
    /// <typeparam name="TPropertyValue">Type of value of property.</typeparam>
    /// <typeparam name="TPropertyValueView">Type of view corresponding to the value of property.</typeparam>
    public class EntityReferenceProperty<TEntity, TEntityView, TPropertyValue, TPropertyValueView> : ReferencePropertyDescriptor<TEntity, TEntityView, TPropertyValue, TPropertyValueView>, IEntityPropertyDescriptor
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
        where TPropertyValue : class
        where TPropertyValueView : IViewBase<TPropertyValue>

    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EntityReferenceProperty{TEntity, TEntityView, TPropertyValue, TPropertyValueView}"/> class.
        /// </summary>
        /// <param name="name">Name of the property.</param>
        public EntityReferenceProperty(string name) : base(name)
        {
        }
    }
}
