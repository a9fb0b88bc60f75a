using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    ///   Property Default Value Provider Interface for manipulate a property
    /// </summary>
    internal interface IPropertyDefaultValueProvider<TPropertyValue> : IInputPropertyDescriptor
    {
        /// <summary>
        /// Returns the default value for the given view.
        /// </summary>
        TPropertyValue GetDefaultValue(object view);

        /// <summary>
        /// When true, one view keeps a single default value, so it may be computed once per view.
        /// </summary>
        bool DefaultValueIsImmutableForOneView { get; }
    }
}
