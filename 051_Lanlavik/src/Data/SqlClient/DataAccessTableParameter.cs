using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.SqlServer.Server;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Paramètre table d'une commande : des lignes d'un type table du serveur, passées en une fois.
    /// </summary>
    public abstract class DataAccessTableParameter
    {
        private readonly string _name;
        private readonly string _typeName;
        private readonly SqlMetaData[] _columns;
        private readonly List<SqlDataRecord> _lines = new List<SqlDataRecord>();

        protected DataAccessTableParameter(string name, string typeName, params SqlMetaData[] columns)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            _name = name;
            _typeName = typeName;
            _columns = columns;
        }

        /// <summary>
        /// Nom du paramètre dans la commande.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Nom du type table du serveur.
        /// </summary>
        public string TypeName
        {
            get { return _typeName; }
        }

        /// <summary>
        /// Nombre de lignes ajoutées.
        /// </summary>
        public int Count
        {
            get { return _lines.Count; }
        }

        /// <summary>
        /// Ajoute une ligne des valeurs données, dans l'ordre des colonnes (null pour NULL).
        /// </summary>
        protected void AddValues(params object[] values)
        {
            // SQL Server demande une instance d'enregistrement par ligne.
            SqlDataRecord line = new SqlDataRecord(_columns);
            for (int i = 0; i < values.Length; i++)
            {
                line.SetValue(i, values[i] ?? DBNull.Value);
            }
            _lines.Add(line);
        }

        /// <summary>
        /// Paramètre SQL structuré ; sans ligne, la table est passée vide.
        /// </summary>
        public SqlParameter ToSqlParameter()
        {
            SqlParameter parameter = new SqlParameter(_name, SqlDbType.Structured);
            parameter.Direction = ParameterDirection.Input;
            parameter.TypeName = _typeName;
            parameter.Value = _lines.Count == 0 ? null : _lines;
            return parameter;
        }

        /// <summary>
        /// Description d'une colonne de valeurs de type <paramref name="type"/>.
        /// </summary>
        protected static SqlMetaData CreateColumn(string columnName, Type type, long size)
        {
            Type valueType = Nullable.GetUnderlyingType(type) ?? type;
            if (valueType == typeof(string))
                return new SqlMetaData(columnName, SqlDbType.NVarChar, size > 0 ? size : SqlMetaData.Max);
            if (valueType == typeof(Guid))
                return new SqlMetaData(columnName, SqlDbType.UniqueIdentifier);
            if (valueType == typeof(int))
                return new SqlMetaData(columnName, SqlDbType.Int);
            if (valueType == typeof(long))
                return new SqlMetaData(columnName, SqlDbType.BigInt);
            if (valueType == typeof(short))
                return new SqlMetaData(columnName, SqlDbType.SmallInt);
            if (valueType == typeof(bool))
                return new SqlMetaData(columnName, SqlDbType.Bit);
            if (valueType == typeof(DateTime))
                return new SqlMetaData(columnName, SqlDbType.DateTime);
            if (valueType == typeof(decimal))
                return new SqlMetaData(columnName, SqlDbType.Decimal, 28, 10);

            throw new NotSupportedException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Type {0} is not supported in a table parameter.", valueType));
        }
    }
}
