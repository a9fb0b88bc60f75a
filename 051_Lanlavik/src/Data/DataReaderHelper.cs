/*
 * Reads columns of a data record by name and turns database NULL into null or a chosen default.
 * Each typed read goes through ConvertValue, which returns the value as-is when it already has the
 * requested type, and otherwise handles enums, Guids and other types supported by
 * Convert.ChangeType, all in the invariant culture. The overloads that take a
 * DataAccessReaderResult only forward to the reader's own method of the same name.
 */
using System;
using System.Data;
using System.Globalization;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.Data
{
    /// <summary>
    /// Lecture typée des colonnes d'un enregistrement : une valeur NULL de la base donne null, ou la valeur par
    /// défaut du type.
    /// </summary>
    public static class DataReaderHelper
    {
        public static string GetStringValue(this IDataRecord record, string fieldName)
        {
            object value = record[fieldName];
            if (value == null || value is DBNull)
            {
                return null;
            }
            // A string column is returned as it is; any other value is formatted in the invariant
            // culture, so a double 3.5 gives "3.5" whatever the culture of the machine.
            return value as string ?? Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public static string GetStringValue(DataAccessReaderResult reader, string fieldName)
        {
            return reader.GetStringValue(fieldName);
        }

        public static Guid GetGuidValue(this IDataRecord record, string fieldName)
        {
            return GetValue<Guid>(record, fieldName);
        }

        public static Guid GetGuidValue(DataAccessReaderResult reader, string fieldName)
        {
            return reader.GetGuidValue(fieldName);
        }

        public static T GetValue<T>(IDataRecord record, string fieldName)
        {
            // A NULL column gives default(T), for example 0 for int and Guid.Empty for Guid, so
            // NULL cannot be told apart from a stored zero.
            return GetValue(record, fieldName, default(T));
        }

        public static T GetValue<T>(DataAccessReaderResult reader, string fieldName)
        {
            return reader.GetValue<T>(fieldName);
        }

        /// <summary>
        /// Valeur de la colonne, ou <paramref name="defaultValue"/> quand elle est NULL.
        /// </summary>
        public static T GetValue<T>(IDataRecord record, string fieldName, T defaultValue)
        {
            object value = record[fieldName];
            if (value == null || value is DBNull)
            {
                return defaultValue;
            }
            return ConvertValue<T>(value);
        }

        public static T? GetNullableValue<T>(this IDataRecord record, string fieldName) where T : struct
        {
            object value = record[fieldName];
            if (value == null || value is DBNull)
            {
                return null;
            }
            return ConvertValue<T>(value);
        }

        public static T? GetNullableValue<T>(DataAccessReaderResult reader, string fieldName) where T : struct
        {
            return reader.GetNullableValue<T>(fieldName);
        }

        /// <summary>
        /// Convertit une valeur lue de la base dans le type demandé (énumérations par leur valeur, Guid par son texte).
        /// </summary>
        internal static T ConvertValue<T>(object value)
        {
            if (value is T)
            {
                return (T)value;
            }

            // Unwrapping Nullable lets T be int? or an enum?, since the conversion targets the
            // underlying type and the boxed result still casts to the nullable T.
            Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type.IsEnum)
            {
                // A string is parsed by member name. A number is first brought to the enum's
                // underlying type, so a long 2 read for an int-based enum becomes int 2 and then
                // the member whose value is 2.
                return (T)Enum.ToObject(type, value is string ? Enum.Parse(type, (string)value) : Convert.ChangeType(value, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture));
            }
            if (type == typeof(Guid))
            {
                // A byte array must hold 16 bytes for the Guid constructor; any other value is
                // read as its invariant text form.
                return (T)(object)(value is byte[] ? new Guid((byte[])value) : new Guid(Convert.ToString(value, CultureInfo.InvariantCulture)));
            }
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
