using System;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Represents a value dynamic entity instance property.
    /// </summary>
    /// <remarks>
    /// The name of the property is "thisValues".
    /// </remarks>
    /// <seealso cref="DynamicEntity"/>
    public sealed class DynamicEntityInstanceValuesProperty : EntityValueProperty<DynamicEntity, DynamicView, object>
    {
        /// <summary>
        /// The fixed name "thisValues" marks the descriptor for the instance's values as a whole.
        /// It has no single value to read or write.
        /// </summary>
        internal DynamicEntityInstanceValuesProperty()
            :base("thisValues")
        {
        }

        /// <exception cref="NotSupportedException">
        /// Always because you must use the <see cref="DynamicView.GetValue(DynamicEntityView, string)"/> method
        /// </exception>
        protected override object GetValue(DynamicView view)
        {
            // There is no single value for the whole instance. Any get through this descriptor
            // fails, so reads must go through DynamicView.GetValue with a property name.
            throw new NotSupportedException("Use the GetValue(dynamicEntityView, propertyName) method");
        }

        /// <exception cref="NotSupportedException">
        /// Always because you must use the <see cref="DynamicView.SetValue(DynamicEntityView, string, object)"/> method
        /// </exception>
        protected override void SetValue(DynamicView view, object value)
        {
            // Writes fail in the same way. Values are set by name through DynamicView.SetValue.
            throw new NotSupportedException("Use the GetValue(dynamicEntityView, propertyName, value) method");
        }
    }
}
