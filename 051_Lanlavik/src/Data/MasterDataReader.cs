using Lanlavik.Diagnostics;
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;

namespace Lanlavik.Data
{
    public class MasterDataReader
        : IDataReader, IDataRecord
    {
        #region Interface IDataReader Footprint

        /// <summary>
        /// Closes the DataReader and its recordset of data; it also closes the connection to the database.
        /// </summary>
        /// <remarks>This method must be called when you are finished using the associated Collection. No changes are made until this method is called.</remarks>
        public virtual void Close()
        {
            if (InternalDataReader != null)
            {
                InternalDataReader.Close();
            }
        }

        /// <summary>
        /// Gets the depth of nesting for the current row
        /// </summary>
        /// <returns>The level of nesting</returns>
        public int Depth
        {
            get { return InternalDataReader.Depth; }
        }

        /// <summary>
        /// Returns a DataTable that describes the column metadata of the MasterDataReader.
        /// </summary>
        public DataTable GetSchemaTable()
        {
            return InternalDataReader.GetSchemaTable();
        }

        /// <summary>
        /// Gets a value that indicates whether the MasterDataReader is closed.
        /// </summary>
        public bool IsClosed
        {
            get
            {
                if (InternalDataReader != null)
                {
                    return InternalDataReader.IsClosed;
                }
                return false;
            }
        }

        /// <summary>
        /// Advances the DataReader to the next result, when reading the results of batch Transact-SQL statements
        /// </summary>
        /// <returns>
        /// true if there are more result sets; otherwise false.
        /// </returns>
        /// <remarks>MasterDataReaders are set to the first result by default. NextResult returning false means that
        /// the batch has finished executing.</remarks>
        public bool NextResult()
        {
            if (InternalDataReader != null)
            {
                return InternalDataReader.NextResult();
            }
            return false;
        }

        /// <summary>
        /// Advances the MasterDataReader to the next record.
        /// </summary>
        public virtual bool Read()
        {
            if (!ReadNextRecord)
            {
                ReadNextRecord = true;
                // Si il n'y a pas de Slave ou que le Slave n'est pas en train de lire
                if (Slave == null || !Slave.IsSlaveRead)
                {
                    _previousValues = null;
                }
                // Si il y a un slave mais que celui si n'est pas en train de lire
                if (Slave != null && !Slave.IsSlaveRead)
                {
                    InitSlave();
                }
                return true;
            }

            // Si il y a un slave et que le Slave est en train de lire provenant de la valeur du master précédent,
            // on conserve les anciennes valeurs pour les enlevées du Slave
            if (Slave != null && Slave.IsSlaveRead)
            {
                if (InternalDataReadedNext)
                {
                    _previousValues = new object[FieldCount];
                    GetValues(_previousValues);
                }
            }
            else
            {
                if (InternalDataReadedNext)
                {
                    _previousValues = null;
                }
            }

            // Avancement de la position du Reader.
            if (InternalDataReader != null && !InternalDataReader.IsClosed)
            {
                InternalDataReadedNext = InternalDataReader.Read();
            }
            else
            {
                InternalDataReadedNext = false;
            }

            // Si il y a un slave
            // Et si l'enregistrement est non vide, recuperation du Slave
            // Et que le Slave n'est pas en train de lire, pour éviter les doublons
            if (InternalDataReadedNext && Slave != null && !Slave.IsSlaveRead)
            {
                InitSlave();
            }

            return InternalDataReadedNext;
        }

        /// <summary>
        /// Gets the number of rows changed, inserted, or deleted by execution of the Transact-SQL statement.
        /// </summary>
        public int RecordsAffected
        {
            get
            {
                return InternalDataReader.RecordsAffected;
            }
        }

        /// <summary>
        /// Closes the DataReader and its recordset of data; it also closes the connection to the database.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                InternalDataReader.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion

        #region Interface IDataRecord Footprint

        /// <summary>
        /// Gets the number of columns in the MasterDataReader
        /// </summary>
        public int FieldCount
        {
            get { return InternalDataReader.FieldCount; }
        }

        /// <summary>
        /// Gets the value of the specified column as a Boolean.
        /// </summary>
        /// <param name="i">The column.</param>
        public bool GetBoolean(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (bool)GetValue(i);
            }
            return InternalDataReader.GetBoolean(i);
        }

        /// <summary>
        /// Gets the value of the specified column as a byte.
        /// </summary>
        /// <param name="i">The column.</param>
        public byte GetByte(int i)
        {
            if (HasPreviousValues)
            {
                throw new NotImplementedException();
            }
            return InternalDataReader.GetByte(i);
        }

        /// <summary>
        /// Reads a stream of bytes from the specified column, starting at location indicated by dataIndex, into the buffer, starting at the location indicated by bufferIndex.
        /// </summary>
        /// <param name="i">The column.</param>
        /// <param name="fieldOffset">The index within the field from which to begin the read operation.</param>
        /// <param name="buffer">The buffer into which to read the stream of bytes.</param>
        /// <param name="bufferoffset">The index for buffer to begin the read operation.</param>
        /// <param name="length">The number of bytes to read.</param>
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            if (HasPreviousValues)
            {
                throw new NotImplementedException();
            }
            return InternalDataReader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        }

        /// <summary>
        /// Gets the value of the specified column as a single character.
        /// </summary>
        /// <param name="i">The column.</param>
        public char GetChar(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (char)GetValue(i);
            }
            return InternalDataReader.GetChar(i);
        }

        /// <summary>
        /// Reads a stream of characters from the specified column, starting at location indicated by dataIndex, into the buffer, starting at the location indicated by bufferIndex.
        /// </summary>
        /// <param name="i">The column.</param>
        /// <param name="fieldoffset">The index within the field from which to start the read operation.</param>
        /// <param name="buffer">The buffer into which to read the stream of bytes.</param>
        /// <param name="bufferoffset">The index for buffer to begin the read operation.</param>
        /// <param name="length">The maximum length to copy into the buffer.</param>
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            if (HasPreviousValues)
            {
                throw new NotImplementedException();
            }
            return InternalDataReader.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        }

        /// <summary>
        /// Returns the SlaveDataReader for the specified column index.
        /// </summary>
        /// <param name="i">The index of the SlaveDataReader Column</param>
        /// <returns>The SlaveDataReader located for the i index.</returns>
        public IDataReader GetData(int i)
        {
            if (i == IndexColumnSlaveDescription && _slaveDataReader != null)
            {
                return _slaveDataReader;
            }

            throw new IndexOutOfRangeException("Column Slave " + i.ToString(CultureInfo.InvariantCulture) + " doesn't exist");
        }

        /// <summary>
        /// Gets the data type information for the specified field.
        /// </summary>
        /// <param name="i">The column.</param>
        public string GetDataTypeName(int i)
        {
            return InternalDataReader.GetDataTypeName(i);
        }

        /// <summary>
        /// Gets the value of the specified column as a DateTime object.
        /// </summary>
        /// <param name="i">The column.</param>
        public DateTime GetDateTime(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (DateTime)GetValue(i);
            }
            return InternalDataReader.GetDateTime(i);
        }

        /// <summary>
        /// Gets the value of the specified column as a Decimal object.
        /// </summary>
        /// <param name="i">The column.</param>
        public decimal GetDecimal(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (decimal)GetValue(i);
            }
            return InternalDataReader.GetDecimal(i);
        }

        /// <summary>
        /// Gets the value of the specified column as a double-precision floating point number.
        /// </summary>
        /// <param name="i">The column.</param>
        public double GetDouble(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (double)GetValue(i);
            }
            return InternalDataReader.GetDouble(i);
        }

        /// <summary>
        /// Gets the Type information corresponding to the type of Object that would be returned from GetValue.
        /// </summary>
        /// <param name="i">The column.</param>
        public Type GetFieldType(int i)
        {
            return InternalDataReader.GetFieldType(i);
        }

        /// <summary>
        /// Gets the value of the specified column as a single-precision floating point number.
        /// </summary>
        /// <param name="i">The column.</param>
        public float GetFloat(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (float)GetValue(i);
            }
            return InternalDataReader.GetFloat(i);
        }

        /// <summary>
        /// Returns the GUID value of the specified field.
        /// </summary>
        /// <param name="i">The column.</param>
        public Guid GetGuid(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (Guid)GetValue(i);
            }
            return InternalDataReader.GetGuid(i);
        }

        /// <summary>
        /// Gets the value of the specified column as a 16-bit signed integer.
        /// </summary>
        /// <param name="i">The column.</param>
        public short GetInt16(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (short)GetValue(i);
            }
            return InternalDataReader.GetInt16(i);
        }

        /// <summary>
        /// Gets the value of the specified column as a 32-bit signed integer.
        /// </summary>
        /// <param name="i">The column.</param>
        public int GetInt32(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (int)GetValue(i);
            }
            return InternalDataReader.GetInt32(i);
        }

        /// <summary>
        /// Gets the value of the specified column as a 64-bit signed integer.
        /// </summary>
        /// <param name="i">The column.</param>
        public long GetInt64(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (long)GetValue(i);
            }
            return InternalDataReader.GetInt64(i);
        }
        
        /// <summary>
        /// Gets the name for the field to find.
        /// </summary>
        /// <param name="i">contexte</param>
        public string GetName(int i)
        {
            return InternalDataReader.GetName(i);
        }

        /// <summary>
        /// Return the index of the named field.
        /// </summary>
        /// <param name="name">The name of the field to find.</param>
        /// <returns>number corresponding to the field.</returns>
        public int GetOrdinal(string name)
        {
            if (_slaveDataReader != null && string.Equals(name, _slaveDataReader.MasterVirtualColumnName, StringComparison.Ordinal))
            {
                return IndexColumnSlaveDescription;
            }

            if (InternalDataReader != null)
            {
                return InternalDataReader.GetOrdinal(name);
            }

            return -1;
        }

        /// <summary>
        /// Gets the value of the specified column as an instance of string.
        /// </summary>
        /// <param name="i">The column.</param>
        public string GetString(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return (string)GetValue(i);
            }
            return InternalDataReader.GetString(i);
        }

        /// <summary>
        /// Return the value of the specified field.
        /// </summary>
        /// <param name="i">contexte</param>
        public object GetValue(int i)
        {
            if (i < 0)
            {
                return null;
            }

            if (i == IndexColumnSlaveDescription)
            {
                return GetData(i);
            }

            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return _previousValues[i];
            }

            if (InternalDataReader != null)
            {
                return InternalDataReader.GetValue(i);
            }

            return null;
        }

        /// <summary>
        /// Gets all the attribute fields in the collection for the current record.
        /// </summary>
        /// <param name="values">Values to populate with the value of the fields.</param>
        /// <returns>Number of instances of Object in the array.</returns>
        public int GetValues(object[] values)
        {
            if (HasPreviousValues)
            {
                int i = 0;
                while (i < values.GetLength(0) && i < _previousValues.GetLength(0))
                {
                    values[i] = _previousValues[i];
                    i++;
                }
                return i;
            }

            if (InternalDataReader != null)
            {
                return InternalDataReader.GetValues(values);
            }

            return 0;
        }

        /// <summary>
        /// Gets a value that indicates whether the field contains non-existant or missing values.
        /// </summary>
        /// <param name="i">contexte</param>
        public bool IsDBNull(int i)
        {
            if (HasPreviousValues)
            {
                CheckPreviousValuesIndexRange(i);
                return _previousValues[i] == null || _previousValues[i] is DBNull;
            }
            return InternalDataReader.IsDBNull(i);
        }

        public object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Constant value that will be placed into the corresponding column in the GetSchemaTable method. Used to identify that the column is the description for the slave.
        /// </summary>
        private const int IndexColumnSlaveDescription = 100000;
        private object[] _previousValues;
        private bool _readNextRecord;
        private Collection<string> _keyFields;

        private SlaveDataReader _slaveDataReader;
        private bool _hasRecord = true;

        internal bool HasRecord
        {
            get { return _hasRecord; }
            set
            {
                _hasRecord = value;
                if (_slaveDataReader != null)
                {
                    _slaveDataReader.HasRecord = value;
                }
            }
        }

        private bool HasPreviousValues
        {
            get { return _previousValues != null && (Slave == null || !Slave.IsSlaveRead) && !HasRecord; }
        }

        protected IDataReader InternalDataReader
        {
            get;
            set;
        }

        private bool InternalDataReadedNext
        {
            get;
            set;
        }

        internal bool ReadNextRecord
        {
            get
            {
                if (_slaveDataReader != null)
                {
                    return _slaveDataReader.ReadNextRecord;
                }
                return _readNextRecord;
            }
            set
            {
                _readNextRecord = value;
                if (_slaveDataReader != null)
                {
                    _slaveDataReader.ReadNextRecord = value;
                }
            }
        }

        public Collection<string> KeyFields
        {
            get
            {
                if (_keyFields == null)
                {
                    _keyFields = new Collection<string>();
                }
                return _keyFields;
            }
        }

        public MasterDataReader(IDataReader dataReader)
        {
            if (dataReader == null)
            {
                Trace.Write(new ArgumentNullException("dataReader", "MasterDataReader initialize without internal DataReader !"), TraceLevel.Error, ExceptionUserImpact.Unknown);
                Requires.NotNull(dataReader, "dataReader");
            }

            InternalDataReader = dataReader;
            ReadNextRecord = true;
            InternalDataReadedNext = false;
        }

        public SlaveDataReader Slave
        {
            get
            {
                if (_slaveDataReader == null)
                {
                    _slaveDataReader = new SlaveDataReader(this);
                }
                return _slaveDataReader;
            }
        }

        protected bool IsSlaveRead { get; set; }
        #endregion
        #region Function
        private void CheckPreviousValuesIndexRange(int i)
        {
            if (i < 0 || i >= _previousValues.GetLength(0))
            {
                throw new IndexOutOfRangeException();
            }
        }

        protected void InitSlave()
        {
            if (_slaveDataReader != null)
            {
                _slaveDataReader.Init();
            }
        }
        #endregion
    }
}
