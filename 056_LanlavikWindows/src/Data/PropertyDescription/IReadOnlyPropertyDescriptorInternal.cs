using System.Windows;

using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Read Only Property Descriptor Interface
    /// </summary>
    internal interface IReadOnlyPropertyDescriptorInternal
    {
        #region methods
        /// <summary>
        /// Gets the IsVisible value of the corresponding property property
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>The value</returns>
        bool? GetIsVisiblePropertyValue(object view);
        /// <summary>
        /// Sets the IsVisible value of the corresponding property
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="value">The value of IsVisible to set</param>
        void SetIsVisiblePropertyValue(object view, bool value);
        /// <summary>
        /// Specifies the provided view if it is initialized then before it is made visible
        /// </summary>
        /// <param name="view">The view.</param>
        /// <returns>true if the property value must be loaded when it is visibled at first time</returns>
        bool? GetLoadOnVisiblePropertyValue(object view);
        /// <summary>
        /// Specifies the provided view if it is initialized then before it is made visible
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="value">if set to <c>true</c>, the property value will be set when it is visibled at first time.</param>
        void SetLoadOnVisiblePropertyValue(object view, bool value);
        /// <summary>
        /// Called when [loading value on visible].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Lanlavik.ComponentModel.WeakEventArgs" /> instance containing the event data.</param>
        void OnLoadingValueOnVisible(object sender, WeakEventArgs e);
        #endregion
        #region properties
        /// <summary>
        /// Gets a value indicating whether this instance is loading value on visible.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is loading value on visible; otherwise, <c>false</c>.
        /// </value>
        bool IsLoadingValueOnVisible { get; }
        #endregion
    }
}
