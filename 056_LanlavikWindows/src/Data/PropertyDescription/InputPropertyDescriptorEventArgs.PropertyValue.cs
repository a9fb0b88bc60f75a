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
    public abstract class InputPropertyDescriptorEventArgs<TEntity, TEntityView, TPropertyValue> : InputPropertyDescriptorEventArgs<TEntity, TEntityView>
        where TEntity : class
        where TEntityView : ViewBase<TEntity>

    {
        private readonly InputPropertyDescriptor<TEntity, TEntityView, TPropertyValue> _property;
        private readonly TPropertyValue _currentValue;
        /// <summary>
        /// Initializes a new instance of the <see cref="InputPropertyDescriptorEventArgs{TEntity, TEntityView, TPropertyValue}" /> class.
        /// </summary>
        /// <param name="property">Property changing.</param>
        /// <param name="entityView">The entity view.</param>
        /// <param name="currentValue">The current value.</param>
        public InputPropertyDescriptorEventArgs(InputPropertyDescriptor<TEntity, TEntityView, TPropertyValue> property, TEntityView entityView, TPropertyValue currentValue)
            : base(entityView)
        {
            _property = property;
            _currentValue = currentValue;
        }

        /// <summary>
        /// Gets the property descriptor.
        /// </summary>
        /// <value>The property..</value>
        public InputPropertyDescriptor<TEntity, TEntityView, TPropertyValue> Property
        {
            get { return _property; }
        }

        /// <summary>
        /// Gets the current value.
        /// </summary>
        /// <value>The current value.</value>
        public TPropertyValue CurrentValue
        {
            get { return _currentValue; }
        }

        /// <summary>
        /// Gets the trigger for property change.
        /// </summary>
        public PropertyChangeTrigger PropertyChangeTrigger
        {
            get
            {
                // ByUI only when the view's PropertyChangingByVisual equals this property's name.
                // Any other value, including null, gives ByView, for example a change made by code
                // while another field is being edited.
                if (Equals(EntityView.PropertyChangingByVisual, Property.Name))
                    return PropertyChangeTrigger.ByUI;
                else
                    return PropertyChangeTrigger.ByView;
            }
        }
    }
}
