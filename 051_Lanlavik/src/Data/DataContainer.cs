using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Lanlavik.Data
{
    /// <summary>
    /// A container of DataRecord
    /// </summary>
    public class DataContainer : IDisposable
    {
        private bool _isEditMode = false;

        private BinaryWriter _binaryWriter;

        /// <summary>
        /// La signature standard des fichiers DataContainer
        /// </summary>
        public static readonly string Signature = "DC";

        /// <summary>
        /// Written right after the signature as a 2-byte value, so readers can tell which header
        /// layout follows.
        /// </summary>
        private const UInt16 _currentVersion = 1;

        /// <summary>
        /// Decides whether Dispose closes the writer, and with it the stream.
        /// </summary>
        private readonly bool _leaveOpen = false;
        private readonly Stream _stream = null;

        private Record _currentRecord = null;

        /// <summary>
        /// Obtient le flux de données encapsulé
        /// </summary>
        internal Stream StreamData
        {
            get
            {
                return _stream;
            }
        }

        /// <summary>
        /// Returns a new DataContainer from any Datareader
        /// </summary>
        /// <param name="dataReader"></param>
        /// <param name="streamData"></param>
        /// <returns></returns>
        public static DataContainer CreateFrom(IDataReader dataReader, Stream streamData)
        {
            // The column descriptions come from the reader's own schema.
            var columnsDescriptions = ColumnDescription.CreateColumnsDescription(dataReader);
            // leaveOpen is true, so the caller's stream is still open after this container is
            // disposed.
            var dataContainer = new DataContainer(streamData, columnsDescriptions, true);

            dataContainer.LoadReaderData(dataReader);

            return dataContainer;
        }

        /// <summary>
        /// Append all records from dataReader
        /// </summary>
        /// <param name="sourceDataReader"></param>
        private void LoadReaderData(IDataReader sourceDataReader)
        {
            // Shares the edit flag with Append, so a bulk copy cannot start while a record is
            // being edited.
            if (_isEditMode)
            {
                throw new InvalidOperationException("The DataContainer is already in append mode");
            }

            _isEditMode = true;
            try
            {
                _currentRecord.CopyRecords(sourceDataReader, _binaryWriter);
            }
            finally
            {
                // Reset in finally, so a failed copy does not leave the container stuck in edit
                // mode.
                _isEditMode = false;
            }
        }

        /// <summary>
        /// Returns a new DataContainer from any DataTable
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="streamData"></param>
        /// <returns></returns>
        public static DataContainer CreateFrom(DataTable dataTable, Stream streamData)
        {
            // The DataTableReader is not disposed here, and its stream stays open.
            var dataTableReader = new DataTableReader(dataTable);
            return CreateFrom(dataTableReader, streamData);
        }

        /// <summary>
        /// Creates a new instance of DataContainer
        /// </summary>
        /// <param name="streamData">A stream in input of in input-output depending of the direction of the communication</param>
        /// <param name="columnsDescriptions">The columns descriptions</param>
        public DataContainer(Stream streamData, IList<ColumnDescription> columnsDescriptions)
            : this(streamData, columnsDescriptions, false)
        {
        }

        /// <summary>
        /// Creates a new instance of DataContainer
        /// </summary>
        /// <param name="streamData">A stream in input of in input-output depending of the direction of the communication</param>
        /// <param name="columnsDescriptions">The columns descriptions</param>
        /// <param name="leaveOpen">true to leave the stream open</param>
        public DataContainer(Stream streamData, IList<ColumnDescription> columnsDescriptions, bool leaveOpen)
        {
            _leaveOpen = leaveOpen;
            _stream = streamData;
            // The header is written right away, so the stream must be writable and must be at the
            // position where the header should start.
            _binaryWriter = new BinaryWriter(_stream);
            // Writing a byte array writes only the raw bytes, with no length prefix, so the header
            // starts with exactly two ASCII bytes.
            _binaryWriter.Write(Encoding.ASCII.GetBytes(Signature));
            _binaryWriter.Write(_currentVersion);

            using (var ms = new MemoryStream())
            {
                IFormatter formatter = new BinaryFormatter();
                // BinaryFormatter needs every column description in the list to be [Serializable].
                formatter.Serialize(ms, columnsDescriptions);
                // Rewinding the stream has no effect on what is written, because ToArray always
                // returns the whole buffer.
                ms.Position = 0;
                // The schema is written with a 4-byte length prefix, so a reader can skip it or
                // read it whole. Header layout: 2 signature bytes, 2 version bytes, 4 length
                // bytes, then the schema bytes.
                _binaryWriter.Write((int)ms.Length);
                _binaryWriter.Write(ms.ToArray());
            }

            // The working record is created only after the header is fully written, so records
            // always come after the schema.
            _currentRecord = new Record(columnsDescriptions);
        }

        /// <summary>
        /// Opens the DataContainer in edit mode
        /// </summary>
        public void Append()
        {
            if (_isEditMode)
            {
                throw new InvalidOperationException("The DataContainer is already in append mode");
            }

            _isEditMode = true;
            // Every Append starts from an empty record, so values left from the previous Post are
            // never carried over.
            _currentRecord.Clear();
        }

        /// <summary>
        /// Post the current record in the DataContainer
        /// </summary>
        public void Post()
        {
            if (!_isEditMode)
            {
                throw new InvalidOperationException("The DataContainer is not in edit mode");
            }

            // The edit flag is cleared only after a successful write. If the write throws, the
            // container stays in edit mode and Post can be retried.
            _currentRecord.Write(_binaryWriter);
            _isEditMode = false;
        }

        /// <summary>
        /// Gets or sets an item of the current record
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public object this[int i]
        {
            get
            {
                // Works on the current record whether or not edit mode is on. The index or name is
                // resolved by Record.
                return _currentRecord[i];
            }
            set
            {
                _currentRecord[i] = value;
            }
        }

        /// <summary>
        /// Gets or sets an item of the current record
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public object this[string name]
        {
            get
            {
                return _currentRecord[name];
            }
            set
            {
                _currentRecord[name] = value;
            }
        }

        /// <summary>
        /// Réalise les tâches définies par l'application associées à la libération ou à la redéfinition des ressources non managées.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The current record is cleared even when the stream stays open.
                _currentRecord.Clear();
                if ((_binaryWriter != null) && !_leaveOpen)
                {
                    // Closing the BinaryWriter also closes the stream under it.
                    _binaryWriter.Close();
                }
            }
        }
    }
}
