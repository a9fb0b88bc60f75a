/*
 * Describes a DynamicEntity property that refers to another dynamic entity. It sends its
 * load-on-visible event and flag to the shared DynamicView.ReferencesProperty.
 */
using Lanlavik.Data;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Represents a reference dynamic entity property.
    /// </summary>
    /// <seealso cref="DynamicEntity"/>
    public sealed class DynamicEntityReferenceProperty : EntityReferenceProperty<DynamicEntity, DynamicView, DynamicEntity, DynamicView>,
        IReadOnlyPropertyDescriptorInternal,
        IDynamicPropertyDescriptor
    {
        /// <summary>
        /// Only the name is kept from propertyInfo.
        /// </summary>
        internal DynamicEntityReferenceProperty(DynamicEntityPropertyInfo propertyInfo)
            : base(propertyInfo.Name)
        {
        }

        /// <inheritdoc/>
        internal override void OnLoadingValueOnVisible(object sender, LoadingOnVisibleEventArgs<DynamicView> e)
        {
            ((IReadOnlyPropertyDescriptorInternal)DynamicView.ReferencesProperty).OnLoadingValueOnVisible(sender, e);
        }

        /// <inheritdoc/>
        bool IReadOnlyPropertyDescriptorInternal.IsLoadingValueOnVisible
        {
            get
            {
                // The flag is read through the interface on each access, so every reference
                // property reports the shared descriptor's current state.
                return ((IReadOnlyPropertyDescriptorInternal)DynamicView.ReferencesProperty).IsLoadingValueOnVisible;
            }
        }
    }
}
