/*
 * Implements IDataRecord over a row whose columns are added at run time from ColumnDescription
 * values, each mapped to a typed Column subclass. Columns are kept in an ordered list, which sets
 * both the ordinals and the binary layout, and in a name dictionary used by the string indexer.
 * Read and Write stream one row between boundary markers and visit the columns in list order, so a
 * row can only be read back by a record with the same columns in the same order. The typed getters
 * and indexers forward to the column at the given ordinal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace Lanlavik.Data.Internal
{
    public abstract class DynamicColumnsDataRecord : IDataRecord
    {
        /// <summary>
        /// Columns in ordinal order; the indexes into this list are the i arguments of every
        /// IDataRecord getter.
        /// </summary>
        private readonly Collection<Column> _columns = new Collection<Column>();
        protected Collection<Column> Columns {
            get { return _columns; }
        }
        private readonly Dictionary<string, Column> _columnsByName = new Dictionary<string, Column>();
        /// <summary>
        /// Cached column count; zero means it has not been computed yet.
        /// </summary>
        private int _fieldCount = 0;

        /// <summary>
        /// Every description passed to AddColumnDescription, in the order it arrived.
        /// </summary>
        internal List<ColumnDescription> _columnDescriptions = new List<ColumnDescription>();

        protected DynamicColumnsDataRecord()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        internal void Clear()
        {
            // Empties the value of each column without removing any column.
            foreach (var currentColumn in Columns)
            {
                currentColumn.Clear();
            }
        }

        /// <summary>
        /// Each column is cleared before it is read because the nullable and reference columns only
        /// assign a value when the stored flag says one is present. Without the clear, a null field
        /// would keep the value from the previous row.
        /// </summary>
        internal void Read(BinaryReader reader)
        {
            Column.CheckStartBoundary(reader);
            foreach (var currentColumn in Columns)
            {
                currentColumn.Clear();
                currentColumn.Read(reader);
            }

            Column.CheckEndBoundary(reader);
        }

        internal void Write(BinaryWriter writer)
        {
            // Writes the start marker, then each column in list order, then the end marker, which
            // is the layout Read expects.
            Column.WriteStartBoundary(writer);
            foreach (var currentColumn in Columns)
            {
                currentColumn.Write(writer);
            }
            Column.WriteEndBoundary(writer);
        }

        /// <summary>
        /// Creates the column, copies its name and type from the description, and registers it in
        /// both the list and the name dictionary; a name that is already present makes the
        /// dictionary Add throw ArgumentException.
        /// </summary>
        private void Add<ColumnClass>(ColumnDescription Description) where ColumnClass : Column, new()
        {
            ColumnClass newColumn = new ColumnClass();

            newColumn.Name = Description.ColumnName;
            newColumn.ColumnType = Description.ColumnType;
            newColumn.ColumnTypeName = Description.ColumnType.ToString();

            _columns.Add(newColumn);
            _columnsByName.Add(newColumn.Name, newColumn);
        }

        public void AddColumnsDescription(IList<ColumnDescription> columnsDescription)
        {
            foreach (var description in columnsDescription)
            {
                AddColumnDescription(description);
            }
        }
        public void AddColumnDescription(ColumnDescription description)
        {
            // Resets the cached count so that FieldCount counts again after this column is added.
            _fieldCount = 0;
            _columnDescriptions.Add(description);

            switch (description.ColumnType)
            {
                case ColumnType.String:
                    Add<StringColumn>(description);
                    break;
                case ColumnType.Integer:
                    Add<IntegerColumn>(description);
                    break;
                case ColumnType.SmallInt:
                    Add<SmallIntColumn>(description);
                    break;
                case ColumnType.LongInt:
                    Add<LongIntColumn>(description);
                    break;
                case ColumnType.Double:
                    Add<DoubleColumn>(description);
                    break;
                case ColumnType.DateTime:
                    Add<DateTimeColumn>(description);
                    break;
                case ColumnType.TimeSpan:
                    Add<TimeSpanColumn>(description);
                    break;
                // These four column types all use the same DataReaderColumn implementation.
                case ColumnType.DataReader:
                case ColumnType.Reference:
                case ColumnType.ListObjects:
                case ColumnType.ListValues:
                    Add<DataReaderColumn>(description);
                    break;
                case ColumnType.Boolean:
                    Add<BooleanColumn>(description);
                    break;
                case ColumnType.Single:
                    Add<SingleColumn>(description);
                    break;
                case ColumnType.Guid:
                    Add<GuidColumn>(description);
                    break;
                case ColumnType.Blob:
                    Add<BlobColumn>(description);
                    break;
                case ColumnType.Byte:
                    Add<ByteColumn>(description);
                    break;
                case ColumnType.Decimal:
                    Add<DecimalColumn>(description);
                    break;
                case ColumnType.Object:
                    this.Add<ObjectColumn>(description);
                    break;
                // Any other ColumnType value throws NotSupportedException.
                default:
                    throw new NotSupportedException("Type non supporté");
            }
        }

        public int FieldCount {
            get {
                // Counts the list on the first call after a change; with no columns the count
                // stays zero and is counted again on every call.
                if (_fieldCount == 0)
                {
                    _fieldCount = (from c in _columns select c).Count();
                }
                return _fieldCount;
            }
        }
        public bool GetBoolean(int i)
        {
            return _columns[i].GetBoolean();
        }

        public byte GetByte(int i)
        {
            return _columns[i].GetByte();
        }

        /// <summary>
        /// Passes the offsets and the buffer unchanged to the column's GetBytes.
        /// </summary>
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            return _columns[i].GetBytes(fieldOffset, buffer, bufferoffset, length);
        }

        public char GetChar(int i)
        {
            throw new NotImplementedException();
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Returns the ColumnType name captured when the column was added, for example "Integer"
        /// for ColumnType.Integer.
        /// </summary>
        public string GetDataTypeName(int i)
        {
            return _columns[i].ColumnTypeName;
        }

        public DateTime GetDateTime(int i)
        {
            return _columns[i].GetDateTime();
        }

        public decimal GetDecimal(int i)
        {
            throw new NotImplementedException();
        }

        public double GetDouble(int i)
        {
            return _columns[i].GetDouble();
        }

        /// <summary>
        /// Returns the type set by TypedColumn, for example Nullable&lt;int&gt; for an
        /// IntegerColumn.
        /// </summary>
        public Type GetFieldType(int i)
        {
            return _columns[i].InternalType;
        }
        public float GetFloat(int i)
        {
            throw new NotImplementedException();
        }

        public Guid GetGuid(int i)
        {
            return _columns[i].GetGuid();
        }

        public short GetInt16(int i)
        {
            throw new NotImplementedException();
        }

        public long GetInt64(int i)
        {
            throw new NotImplementedException();
        }

        public string GetName(int i)
        {
            return _columns[i].Name;
        }

        public int GetOrdinal(string name)
        {
            // Takes the first column whose name matches exactly, case-sensitive; an unknown name
            // makes First throw InvalidOperationException.
            var column = _columns.First(col => String.Equals(col.Name, name, StringComparison.Ordinal));
            return _columns.IndexOf(column);
        }

        public object GetValue(int i)
        {
            return _columns[i].Value;
        }

        public int GetValues(object[] values)
        {
            // Copies at most values.Length column values. With three columns and an array of two,
            // the first two values are copied and 2 is returned. With an array of five, three
            // values are copied, the last two slots are left as they were, and 3 is returned.
            var objectEnum = from col in _columns select col.Value;

            Array.Copy(objectEnum.ToArray(), values,
                _columns.Count > values.Length ? values.Length : _columns.Count);

            return _columns.Count > values.Length ? values.Length : _columns.Count;
        }
        public bool IsDBNull(int i)
        {
            return _columns[i].IsNull();
        }

        public int GetInt32(int i)
        {
            return _columns[i].GetInt32();
        }
        public string GetString(int i)
        {
            return _columns[i].GetString();
        }

        public IDataReader GetData(int i)
        {
            return _columns[i].GetData();
        }

        public object this[string name]
        {
            get
            {
                // The name lookup uses the dictionary, so an unknown name throws
                // KeyNotFoundException; setting goes through the column's Value setter, where null
                // or DBNull clears the field.
                return _columnsByName[name].Value;
            }
            set
            {
                _columnsByName[name].Value = value;
            }
        }
        public object this[int i]
        {
            get
            {
                return _columns[i].Value;
            }
            set
            {
                // Assigning by ordinal goes through the same Value setter, so DBNull.Value marks
                // the field as null.
                _columns[i].Value = value;
            }
        }
    }

}
