using System;
using System.Data.SqlClient;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Création des paramètres SQL.
    /// </summary>
    public static class SqlParameterHelper
    {
        /// <summary>
        /// Paramètre de nom et de valeur donnés ; une valeur null est passée comme NULL.
        /// </summary>
        public static SqlParameter GetParameter(string name, object value)
        {
            return new SqlParameter(name, value ?? DBNull.Value);
        }
    }
}
