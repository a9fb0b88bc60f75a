/*
 * EnumEntity wraps one enum value as the lookup's key, and EnumView shows it through Value and a
 * derived Label, which DependOn marks as following Value. Label yields an empty string for the
 * module's empty entity. Otherwise it looks up the text through EnumHelper.GetResourceString. When
 * TEnum is generic, such as a nullable enum, that call is made by reflection on its first type
 * argument. Any exception falls back to the value's plain culture string.
 */
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups.Internal;
using System;
using System.Globalization;
using System.Reflection;

namespace Lanlavik.Windows.Lookups
{
    /// <summary>
    /// L'entité dans un lookup d'énumeration
    /// </summary>
    /// <typeparam name="TEnum">le type de l'énumeration</typeparam>
    public class EnumEntity<TEnum>
    {
        /// <summary>
        /// Valeur de l'énumération
        /// </summary>
        [Key]
        public TEnum Value { get; set; }
    }

    /// <summary>
    /// Vue d'une entité dans un lookup d'énumeration.
    /// </summary>
    /// <typeparam name="TEnum">le type de l'énumeration</typeparam>
    public class EnumView<TEnum>
        : EntityViewBase<EnumEntity<TEnum>>
    {
        #region ValueProperty
        public static readonly EntityValueProperty<EnumEntity<TEnum>, EnumView<TEnum>, TEnum> ValueProperty =
            new EntityValueProperty<EnumEntity<TEnum>, EnumView<TEnum>, TEnum>("Value");

        [DependOn("Value")]
        public string Label
        {
            get
            {
                try
                {
                    string result = string.Empty;
                    ILookupModule module = Module as ILookupModule;
                    if (module != null)
                    {
                        // Reference comparison with the module's placeholder entity, so only that
                        // exact instance yields an empty label.
                        if (Entity == module.EmptyEntity)
                        {
                            return string.Empty;
                        }
                    }
                    if (_realEnumType == null)
                    {
                        // For example, TEnum = Nullable<Color> gives Color, and TEnum = Color
                        // stays Color.
                        _realEnumType = typeof(TEnum);
                        if (typeof(TEnum).IsGenericType)
                        {
                            _realEnumType = typeof(TEnum).GetGenericArguments()[0];
                        }
                    }
                    // Taken only when TEnum was generic, so GetResourceString must be built for
                    // the inner enum type at run time.
                    if (_realEnumType != null && typeof(TEnum) != _realEnumType)
                    {
                        if (_getResourceStringMethodInfo == null)
                        {
                            _getResourceStringMethodInfo = typeof(EnumHelper).GetMethod("GetResourceString");
                        }
                        if (_getResourceStringGenericMethodInfo == null)
                        {
                            _getResourceStringGenericMethodInfo = _getResourceStringMethodInfo.MakeGenericMethod(_realEnumType);
                        }
                        // A nullable without a value leaves the result as the empty string.
                        if (Value != null)
                        {
                            result = Convert.ToString(_getResourceStringGenericMethodInfo.Invoke(null, new object[] { Value }), CultureInfo.CurrentCulture);
                        }
                    }
                    else
                    {
                        result = EnumHelper.GetResourceString<TEnum>(Value);
                    }
                    return result;
                }
                catch
                {
                    // Catches everything, including reflection invocation errors, and shows the
                    // raw value instead.
                    return Convert.ToString(Value, CultureInfo.CurrentCulture);
                }
            }
        }

        /// <summary>
        /// Static fields of a generic class exist once per closed type, so each TEnum keeps its own
        /// cached method and type.
        /// </summary>
        private static MethodInfo _getResourceStringMethodInfo = null;
        private static MethodInfo _getResourceStringGenericMethodInfo = null;
        private static Type _realEnumType = null;
        public TEnum Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
        #endregion
    }
}
