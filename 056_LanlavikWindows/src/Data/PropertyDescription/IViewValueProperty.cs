using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Transformer.Paml;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Origin of a property change
    /// </summary>

    public enum PropertyChangeTrigger
    {
        /// <summary>
        /// The change came from the user interface.
        /// </summary>
        ByUI,
        /// <summary>
        /// The change came from the view itself.
        /// </summary>
        ByView
    }

    /// <summary>
    /// Base interface for view-value based properties.
    /// </summary>
    internal interface IViewValueProperty : IUpdatablePropertyDescriptor, IInputPropertyDescriptor
    {
        #region properties

        /// <summary>
        /// Flags such as NeedEdit; None means no option is set.
        /// </summary>
        ViewPropertyOptions ViewPropertyOptions { get; }

        #endregion
    }
}
