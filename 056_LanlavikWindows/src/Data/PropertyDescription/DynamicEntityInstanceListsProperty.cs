using Lanlavik.Data;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Represents a list dynamic entity instance property.
    /// </summary>
    /// <remarks>
    /// The name of the property is "thisLists".
    /// </remarks>
    /// <seealso cref="DynamicEntity"/>
    public sealed class DynamicEntityInstanceListsProperty : EntityListProperty<DynamicEntity, DynamicView,DynamicEntity, DynamicView>
    {
        /// <summary>
        /// The fixed name "thisLists" gives one descriptor that stands for the lists of the entity
        /// instance itself rather than for a single field.
        /// </summary>
        internal DynamicEntityInstanceListsProperty()
            :base("thisLists")
        {
        }
    }
}
