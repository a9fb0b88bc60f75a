using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    ///   UpdatablePropertyDescriptor interface for manipulate updatable properties
    /// </summary>
    /// <typeparam name="TPropertyValue">Type of the property value</typeparam>
    internal interface IUpdatablePropertyDescriptorInternal<TPropertyValue> : IUpdatablePropertyDescriptor<TPropertyValue>,
                                                                              IUpdatablePropertyDescriptor, IInputPropertyDescriptor<TPropertyValue>
    {
        #region methods

        #region OnChanging

        /// <summary>
        /// Called when [changing].
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="currentValue">The current value.</param>
        /// <param name="proposedValue">The proposed value.</param>
        PropertyChangingResult OnChanging(object view, TPropertyValue currentValue, TPropertyValue proposedValue);

        #endregion

        #endregion
    }
}
