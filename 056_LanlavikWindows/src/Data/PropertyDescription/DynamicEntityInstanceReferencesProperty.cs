using Lanlavik.Data;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Represents a reference dynamic entity instance property.
    /// </summary>
    /// <remarks>
    /// The name of the property is "thisReferences".
    /// </remarks>
    /// <seealso cref="DynamicEntity"/>
    public sealed class DynamicEntityInstanceReferencesProperty : EntityReferenceProperty<DynamicEntity, DynamicView,DynamicEntity, DynamicView>
    {
        /// <summary>
        /// The fixed name "thisReferences" marks the descriptor for the instance's references as a
        /// whole, not for one field.
        /// </summary>
        internal DynamicEntityInstanceReferencesProperty()
            :base("thisReferences")
        {
        }
    }
}
