using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Interface to enable binding update input on a property value based on UIMode.
    /// </summary>
    internal interface IUIContextValuePropertyDescriptor : IUpdatablePropertyDescriptor, IInputPropertyDescriptor
    {
        #region Events

        #region OnChanging

        /// <summary>
        /// Called when [changing].
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="currentValue">The current value.</param>
        /// <param name="proposedValue">The proposed value.</param>
        PropertyChangingResult OnChanging(object view, object currentValue, object proposedValue);

        #endregion

        #endregion
    }
}
