using System;
using Lanlavik.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Describe the event args for an updatable property.
    /// </summary>
    /// <typeparam name="TEntity">Type of entity.</typeparam>
    /// <typeparam name="TEntityView">Type of entity view.</typeparam>
    /// <typeparam name="TPropertyValue">Type of property.</typeparam>
    public class UpdatablePropertyChangedEventArgs<TEntity, TEntityView, TPropertyValue> : InputPropertyDescriptorEventArgs<TEntity, TEntityView, TPropertyValue>
        where TEntity : class
        where TEntityView : ViewBase<TEntity>
    {
        /// <summary>
        /// Captured at construction, so it keeps the value from before the change even after later
        /// updates to the view.
        /// </summary>
        private readonly TPropertyValue _oldValue;
        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatablePropertyChangedEventArgs{TEntity, TEntityView, TPropertyValue}" /> class.
        /// </summary>
        /// <param name="property">Updatable property.</param>
        /// <param name="entityView">The entity view.</param>
        /// <param name="currentValue">The current value.</param>
        /// <param name="oldValue">Old value.</param>
        public UpdatablePropertyChangedEventArgs(InputPropertyDescriptor<TEntity, TEntityView, TPropertyValue> property, TEntityView entityView, TPropertyValue currentValue, TPropertyValue oldValue)
            : base(property, entityView, currentValue)
        {
            _oldValue = oldValue;
        }

        /// <summary>
        /// Gets the old value.
        /// </summary>
        /// <value>The old value.</value>
        public TPropertyValue OldValue
        {
            get { return _oldValue; }
        }
    }
}
