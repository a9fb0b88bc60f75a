using System;
using Microsoft.SqlServer.Server;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Écriture des valeurs facultatives dans les lignes des paramètres table : une valeur absente est
    /// écrite comme NULL.
    /// </summary>
    public static class SqlDataRecordHelper
    {
        /// <summary>
        /// Écrit la valeur par la méthode donnée (SetInt32, SetDateTime...) si elle est présente, NULL sinon.
        /// </summary>
        public static void SetNullable<T>(this SqlDataRecord record, int ordinal, T? value, Action<int, T> setter)
            where T : struct
        {
            if (value.HasValue)
            {
                setter(ordinal, value.Value);
            }
            else
            {
                record.SetDBNull(ordinal);
            }
        }

        /// <summary>
        /// Écrit la chaîne si elle n'est pas nulle, NULL sinon.
        /// </summary>
        public static void SetStringOrDBNull(this SqlDataRecord record, int ordinal, string value)
        {
            if (value != null)
            {
                record.SetString(ordinal, value);
            }
            else
            {
                record.SetDBNull(ordinal);
            }
        }
    }
}
