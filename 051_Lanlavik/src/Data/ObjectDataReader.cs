/*
 * Exposes a sequence of T objects through IDataReader, with one column per public, readable,
 * non-indexed instance property of T, taken once in the constructor. Derived classes advance rows
 * with Read and return raw column values with GetValue. Every indexer, typed getter, GetValues and
 * IsDBNull goes through GetValue, and conversions use the invariant culture. Names, ordinals,
 * schema rows and field types all index the same Fields list, so they always share one order. The
 * reader offers a single result set, and closing it only sets a flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Lanlavik.Data
{
    /// <summary>
    /// Lecteur de données sur des objets : chaque propriété publique lisible de <typeparamref name="T"/>
    /// est un champ. Les classes dérivées fournissent le parcours des lignes (<see cref="Read"/>) et la
    /// valeur d'un champ de la ligne courante (<see cref="GetValue"/>).
    /// </summary>
    public abstract class ObjectDataReader<T> : IDataReader
    {
        /// <summary>
        /// Set by Close and Dispose; only IsClosed reads it here.
        /// </summary>
        private bool _isClosed;

        protected ObjectDataReader()
        {
            // Indexers are dropped because they need index arguments. This keeps an indexer such
            // as this[int] from appearing as a column.
            Fields = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public)
                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0)
                .ToList();
        }

        /// <summary>
        /// Propriétés lues, dans l'ordre des champs.
        /// </summary>
        protected IList<PropertyInfo> Fields { get; set; }

        public abstract bool Read();

        /// <summary>
        /// May return null. GetValues turns null into DBNull, and IsDBNull treats null and DBNull
        /// alike.
        /// </summary>
        public abstract object GetValue(int i);

        #region IDataReader

        public int Depth
        {
            get { return 0; }
        }

        public bool IsClosed
        {
            get { return _isClosed; }
        }

        public int RecordsAffected
        {
            // -1 is the IDataReader value for a reader that changes no rows.
            get { return -1; }
        }

        public int FieldCount
        {
            get { return Fields.Count; }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        /// <summary>
        /// Goes through GetOrdinal, so an unknown name throws IndexOutOfRangeException.
        /// </summary>
        public object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public void Close()
        {
            _isClosed = true;
        }

        public bool NextResult()
        {
            return false;
        }

        public DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable("SchemaTable");
            schema.Locale = CultureInfo.InvariantCulture;
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnOrdinal", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            schema.Columns.Add("AllowDBNull", typeof(bool));
            for (int i = 0; i < Fields.Count; i++)
            {
                Type type = Fields[i].PropertyType;
                // A column allows DBNull when its type is a reference type or Nullable<>. For
                // example, an int? column gets DataType Int32 with AllowDBNull true, and an int
                // column gets false.
                schema.Rows.Add(Fields[i].Name, i, GetFieldType(i), !type.IsValueType || Nullable.GetUnderlyingType(type) != null);
            }
            return schema;
        }

        public string GetName(int i)
        {
            return Fields[i].Name;
        }

        public int GetOrdinal(string name)
        {
            for (int i = 0; i < Fields.Count; i++)
            {
                if (string.Equals(Fields[i].Name, name, StringComparison.Ordinal))
                {
                    return i;
                }
            }
            // The case-insensitive pass runs only when no exact match exists. With fields "Id" and
            // "ID", the name "ID" matches exactly. The name "id" returns whichever of the two
            // comes first in Fields.
            for (int i = 0; i < Fields.Count; i++)
            {
                if (string.Equals(Fields[i].Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            throw new IndexOutOfRangeException(name);
        }

        public Type GetFieldType(int i)
        {
            Type type = Fields[i].PropertyType;
            // Nullable types report their underlying type, so DateTime? gives DateTime.
            return Nullable.GetUnderlyingType(type) ?? type;
        }

        public string GetDataTypeName(int i)
        {
            return GetFieldType(i).Name;
        }

        public int GetValues(object[] values)
        {
            // Fills at most as many slots as both sides allow. A 3-slot array with 5 fields copies
            // 3 values and returns 3.
            int count = System.Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i) ?? DBNull.Value;
            }
            return count;
        }

        public bool IsDBNull(int i)
        {
            object value = GetValue(i);
            return value == null || value == DBNull.Value;
        }

        public bool GetBoolean(int i)
        {
            return Convert.ToBoolean(GetValue(i), CultureInfo.InvariantCulture);
        }

        public byte GetByte(int i)
        {
            return Convert.ToByte(GetValue(i), CultureInfo.InvariantCulture);
        }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            // The value must already be a byte[]; it is cast here, not converted.
            byte[] bytes = (byte[])GetValue(i);
            if (buffer == null)
            {
                // A null buffer asks for the total length, as IDataReader expects when sizing a
                // buffer.
                return bytes.Length;
            }
            // The copy is clamped to the bytes left after fieldOffset. With 10 bytes, offset 8 and
            // length 5, this gives min(5, 2) = 2. An offset past the end gives 0.
            int count = (int)System.Math.Max(0, System.Math.Min(length, bytes.Length - fieldOffset));
            Array.Copy(bytes, fieldOffset, buffer, bufferoffset, count);
            return count;
        }

        public char GetChar(int i)
        {
            return Convert.ToChar(GetValue(i), CultureInfo.InvariantCulture);
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            // Any value is first turned into its invariant string. For example, 12.5 becomes
            // "12.5" before its characters are copied.
            char[] chars = GetString(i).ToCharArray();
            if (buffer == null)
            {
                return chars.Length;
            }
            int count = (int)System.Math.Max(0, System.Math.Min(length, chars.Length - fieldoffset));
            Array.Copy(chars, fieldoffset, buffer, bufferoffset, count);
            return count;
        }

        public IDataReader GetData(int i)
        {
            throw new NotSupportedException();
        }

        public DateTime GetDateTime(int i)
        {
            return Convert.ToDateTime(GetValue(i), CultureInfo.InvariantCulture);
        }

        public decimal GetDecimal(int i)
        {
            return Convert.ToDecimal(GetValue(i), CultureInfo.InvariantCulture);
        }

        public double GetDouble(int i)
        {
            return Convert.ToDouble(GetValue(i), CultureInfo.InvariantCulture);
        }

        public float GetFloat(int i)
        {
            return Convert.ToSingle(GetValue(i), CultureInfo.InvariantCulture);
        }

        public Guid GetGuid(int i)
        {
            // A plain cast with no parsing, so a Guid stored as a string throws
            // InvalidCastException.
            return (Guid)GetValue(i);
        }

        public short GetInt16(int i)
        {
            return Convert.ToInt16(GetValue(i), CultureInfo.InvariantCulture);
        }

        public int GetInt32(int i)
        {
            return Convert.ToInt32(GetValue(i), CultureInfo.InvariantCulture);
        }

        public long GetInt64(int i)
        {
            return Convert.ToInt64(GetValue(i), CultureInfo.InvariantCulture);
        }

        public string GetString(int i)
        {
            return Convert.ToString(GetValue(i), CultureInfo.InvariantCulture);
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // This base only marks the reader closed. Overrides can release what a derived reader
            // holds.
            _isClosed = true;
        }

        #endregion
    }
}
