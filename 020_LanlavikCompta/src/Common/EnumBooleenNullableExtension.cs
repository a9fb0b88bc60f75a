/*
 * Converts between nullable bool and the EnumBooleen enum, mapping true to Oui, false to Non and
 * null to null. The conversion is offered both as static helpers and as an IValueConverter for WPF
 * bindings whose source is a bool and whose target is an EnumBooleen.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Helper pour manipuler le type enuméré EnumBooleen
    /// </summary>
    public static class EnumBooleenHelper
    {
        /// <summary>
        /// Convertir un booléen en Enumboolean
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static EnumBooleen? BoolVersEnumBooleen(bool? source)
        {
            if (source != null)
            {
                return BooleenVersEnumBooleenNonNullable(source.Value);
            }

            return null;
        }

        /// <summary>
        /// Convertir un Enumboolean en boolean
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static bool? EnumBooleenVersBool(EnumBooleen? source)
        {
            if (source != null)
            {
                return EnumBooleenVersBooleenNonNullable(source.Value);
            }

            return null;
        }

        /// <summary>
        /// Callers must pass a non-null value, because .Value is read directly; BoolVersEnumBooleen
        /// checks for null before calling it.
        /// </summary>
        public static EnumBooleen BooleenVersEnumBooleenNonNullable(bool? source)
        {
            return source.Value ? EnumBooleen.Oui : EnumBooleen.Non;
        }

        public static bool EnumBooleenVersBooleenNonNullable(EnumBooleen source)
        {
            // Only Oui yields true; Non and any other member yield false.
            return source == EnumBooleen.Oui;
        }
    }

    public class EnumBooleenNullableConverter : IValueConverter
    {
        public object? Convert(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            if(value == null)
            {
                return null;
            }
            else
            {
                // The value must be a boxed bool; any other type fails the cast with
                // InvalidCastException.
                bool? valeur = (bool?)value;
                if(valeur != null) 
                {
                    return valeur.Value ? EnumBooleen.Oui : EnumBooleen.Non;
                }
            }

            return null;
        }

        public object? ConvertBack(object? value, Type? targetType, object? parameter, CultureInfo? culture)
        {
            if (value == null)
            {
                return null;
            }
            else
            {
                // The cast requires an EnumBooleen value, and anything other than Oui converts
                // back to false.
                EnumBooleen valeur = (EnumBooleen)value;
                return valeur == EnumBooleen.Oui ? true : false;
            }
        }
    }
}
