/*
 * Reads a data container from a stream as a forward-only IDataReader. The constructor validates a
 * two-byte signature, reads a version and a length-prefixed, binary-serialized list of column
 * descriptions, and builds one Record from that list. Each Read then has that record load the next
 * row from the same BinaryReader, and the typed getters cast its values. A nested binder limits
 * which types the header may deserialize into.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Lanlavik.Data
{
    public class DataContainerReader
        : IDataReader, IDataRecord
    {
        internal BinaryReader _binaryReader;
        private readonly IList<ColumnDescription> _columnDescriptions;
        /// <summary>
        /// Passes leaveOpen false, so disposing this reader also closes the caller's stream.
        /// </summary>
        public DataContainerReader(Stream streamDataContainer)
            : this(streamDataContainer, false)
        {
        }

        private Stream _stream = null;

        private Record _currentRecord = null;
        private readonly bool _leaveOpen = true;
        private readonly UInt16 _version = 0;

        public DataContainerReader(Stream streamDataContainer, bool leaveOpen)
        {
            _leaveOpen = leaveOpen;
            // A seekable stream is rewound so the header is read from byte 0, whatever its current
            // position.
            if (streamDataContainer.CanSeek)
            {
                streamDataContainer.Seek(0, SeekOrigin.Begin);
            }
            _stream = new BufferedStream(streamDataContainer, 4096);
            // The BinaryReader leaves _stream open when it is closed, so only the _leaveOpen test
            // in Dispose decides whether the stream closes.
            _binaryReader = new BinaryReader(_stream, new UTF8Encoding(), true);

            byte[] currentSource = Encoding.ASCII.GetBytes(DataContainer.Signature);

            // Only the first two ASCII bytes of DataContainer.Signature are compared. A stream
            // shorter than two bytes makes ReadBytes return fewer, and the length test turns that
            // into InvalidDataException rather than an index error.
            byte[] signature = _binaryReader.ReadBytes(2);
            if (signature.Length < 2 || signature[0] != currentSource[0] || signature[1] != currentSource[1])
            {
                throw new InvalidDataException();
            }

            _version = _binaryReader.ReadUInt16();

            // After the signature come a UInt16 version, then an Int32 byte count and that many
            // bytes of serialized column list; row data starts right after.
            int countBytes = _binaryReader.ReadInt32();
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Copying exactly countBytes into a separate MemoryStream keeps the deserializer
                // from reading past the header into row data.
                byte[] bytes = _binaryReader.ReadBytes(countBytes);
                memoryStream.Write(bytes, 0, bytes.Length);
                memoryStream.Position = 0;
                IFormatter formatter = new BinaryFormatter();
                formatter.Binder = new ColumnDescriptionsBinder();
                IList<ColumnDescription> columns = (IList<ColumnDescription>)formatter.Deserialize(memoryStream);
                _columnDescriptions = columns;
            }

            _currentRecord = new Record(_columnDescriptions);
        }

        public IList<ColumnDescription> ColumnDescriptions
        {
            get { return _columnDescriptions; }
        }

        #region IDataReader Members

        public void Close()
        {
            Dispose(true);
        }

        public int Depth
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Builds an empty invariant-culture DataTable with one column per description, then lets
        /// DataTableReader derive the standard schema table from it.
        /// </summary>
        public DataTable GetSchemaTable()
        {
            DataTable schemaTable = new DataTable();
            schemaTable.Locale = CultureInfo.InvariantCulture;

            foreach (ColumnDescription currentProperty in _currentRecord._columnDescriptions)
            {
                schemaTable.Columns.Add(new DataColumn(currentProperty.ColumnName, ColumnDescription.GetColumnType(currentProperty.ColumnType)));
            }

            return new DataTableReader(schemaTable).GetSchemaTable();
        }

        public bool IsClosed
        {
            get { return _binaryReader == null; }
        }

        public bool NextResult()
        {
            return false;
        }

        /// <summary>
        /// Seekable streams detect the end by position, so false comes only at an exact row
        /// boundary, and a truncated last row still throws. Non-seekable streams have no length, so
        /// the end of data is the EndOfStreamException from a read past the end; a row cut short
        /// there also just returns false.
        /// </summary>
        public bool Read()
        {
            if (_stream.CanSeek)
            {
                if (_stream.Position == _stream.Length)
                {
                    return false;
                }

                _currentRecord.Read(_binaryReader);
                return true;
            }

            try
            {
                _currentRecord.Read(_binaryReader);
                return true;
            }
            catch (EndOfStreamException)
            {
                return false;
            }
        }

        public int RecordsAffected
        {
            get { throw new NotImplementedException(); }
        }

        #endregion IDataReader Members

        #region IDataRecord Membres

        public int FieldCount
        {
            get { return _currentRecord._columnDescriptions.Count; }
        }

        /// <summary>
        /// The typed getters unbox the indexer's value, so a DBNull or a value of another type
        /// throws InvalidCastException.
        /// </summary>
        public bool GetBoolean(int i)
        {
            return (bool)this[i];
        }

        public byte GetByte(int i)
        {
            return _currentRecord.GetByte(i);
        }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            return _currentRecord.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        }

        public char GetChar(int i)
        {
            throw new NotImplementedException();
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            throw new NotImplementedException();
        }

        public IDataReader GetData(int i)
        {
            return (IDataReader)this[i];
        }

        public string GetDataTypeName(int i)
        {
            throw new NotImplementedException();
        }

        public DateTime GetDateTime(int i)
        {
            return (DateTime)this[i];
        }

        public decimal GetDecimal(int i)
        {
            return (decimal)this[i];
        }

        public double GetDouble(int i)
        {
            return (double)this[i];
        }

        public Type GetFieldType(int i)
        {
            return ColumnDescription.GetColumnType(_currentRecord._columnDescriptions[i].ColumnType);
        }

        public float GetFloat(int i)
        {
            return (float)this[i];
        }

        public Guid GetGuid(int i)
        {
            return (Guid)this[i];
        }

        public short GetInt16(int i)
        {
            return (short)this[i];
        }

        public int GetInt32(int i)
        {
            return (int)this[i];
        }

        public long GetInt64(int i)
        {
            return (long)this[i];
        }


        public string GetName(int i)
        {
            return _currentRecord._columnDescriptions[i].ColumnName;
        }

        /// <summary>
        /// Names match ordinally and case-sensitively, and the first of any duplicates wins. An
        /// unknown name throws ArgumentOutOfRangeException with the name as the parameter name.
        /// </summary>
        public int GetOrdinal(string name)
        {
            for (int i = 0; i < _currentRecord._columnDescriptions.Count; i++)
            {
                if (string.Equals(_currentRecord._columnDescriptions[i].ColumnName, name, StringComparison.Ordinal))
                {
                    return i;
                }
            }

            throw new ArgumentOutOfRangeException(name, "Column not found");
        }

        public string GetString(int i)
        {
            return (string)this[i];
        }

        public object GetValue(int i)
        {
            return this[i];
        }

        /// <summary>
        /// Copies as many values as both the array and the row hold: a 3-slot array on a 5-column
        /// row gets columns 0 to 2, and the method returns 3.
        /// </summary>
        public int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = this[i];
            }

            return count;
        }

        /// <summary>
        /// A null value from the record is not counted as DBNull.
        /// </summary>
        public bool IsDBNull(int i)
        {
            return this[i] is DBNull;
        }

        public object this[string name]
        {
            get { return _currentRecord[name]; }
        }

        public object this[int i]
        {
            get { return _currentRecord[i]; }
        }

        #endregion IDataRecord Membres

        #region IDisposable Membres

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nulling _binaryReader is what makes IsClosed true. A second call skips that step and
        /// only closes _stream again, when it is not left open.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!_leaveOpen)
                {
                    if (_stream != null)
                    {
                        _stream.Close();
                    }
                }

                if (_binaryReader != null)
                {
                    _binaryReader.Close();
                    _binaryReader = null;
                }
            }
        }

        #endregion IDisposable Membres

        /// <summary>
        /// Ne laisse relire dans l'en-tête que les types d'une liste de descriptions de colonnes :
        /// descriptions, attributs, énumérations, valeurs simples et leurs listes.
        /// </summary>
        private sealed class ColumnDescriptionsBinder : SerializationBinder
        {
            /// <summary>
            /// Resolves the type named in the stream. A name that does not resolve, or a type that
            /// IsAllowed rejects, stops deserialization with SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                {
                    throw new SerializationException(string.Format(CultureInfo.InvariantCulture, "Type {0} is not allowed in a DataContainer header", typeName));
                }

                return type;
            }

            /// <summary>
            /// Arrays are judged by their element type, and generic types must be enumerable with
            /// every type argument allowed, so Collection&lt;Attribute&gt; passes. Otherwise only
            /// primitives, enums, string, and ColumnDescription or Attribute and their subclasses
            /// pass; DateTime and decimal are not primitive, so they are refused.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }

                if (type.IsGenericType)
                {
                    return typeof(IEnumerable).IsAssignableFrom(type) && Array.TrueForAll(type.GetGenericArguments(), IsAllowed);
                }

                return type.IsPrimitive || type.IsEnum || type == typeof(string)
                    || typeof(ColumnDescription).IsAssignableFrom(type) || typeof(Attribute).IsAssignableFrom(type);
            }
        }
    }
}
