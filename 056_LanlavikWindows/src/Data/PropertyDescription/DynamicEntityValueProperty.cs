/*
 * Describes a single-valued DynamicEntity property typed as object. It decides from the property's
 * declared type whether the property accepts null. Its changing and changed notifications are
 * raised through the shared DynamicView.ValuesProperty.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Data.MetaData;

namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Represents a value dynamic entity property.
    /// </summary>
    /// <seealso cref="DynamicEntity"/>
    public sealed class DynamicEntityValueProperty : EntityValueProperty<DynamicEntity, DynamicView, object>, IDynamicPropertyDescriptor
    {
        internal DynamicEntityValueProperty(DynamicEntityPropertyInfo propertyInfo)
            :base(propertyInfo.Name)
        {
            // Reference types and Nullable<T> accept null. For example, a string or int? property
            // is nullable, while an int or DateTime property is not.
            if (propertyInfo.PropertyType.IsClass)
                IsNullable = true;
            else if (propertyInfo.PropertyType.IsGenericType && propertyInfo.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
                IsNullable = true;
            else
                IsNullable = false;
        }

        #region Events

        /// <inheritdoc/>
        internal override PropertyChangingResult OnChanging(DynamicView view, object currentValue, object proposedValue)
        {
            // The arguments pair this descriptor with the view and both values, so the shared
            // handler knows which property and entity the change is for. Its
            // PropertyChangingResult is returned to the caller unchanged.
            UpdatablePropertyChangingEventArgs<DynamicEntity, DynamicView, object> eventArg = new UpdatablePropertyChangingEventArgs<DynamicEntity,DynamicView, object>(this, view, currentValue, proposedValue);
            return DynamicView.ValuesProperty.OnChanging(eventArg);
        }

        /// <inheritdoc/>
        internal override void OnChanged(DynamicView view, object currentValue, object oldValue)
        {
            // Unlike in OnChanging, the second value here is the old one, so handlers can compare
            // it with the new current value.
            UpdatablePropertyChangedEventArgs<DynamicEntity, DynamicView, object> eventArg = new UpdatablePropertyChangedEventArgs<DynamicEntity,DynamicView, object>(this, view, currentValue, oldValue);
            DynamicView.ValuesProperty.OnChanged(eventArg);
        }
        #endregion Events
    }
}
