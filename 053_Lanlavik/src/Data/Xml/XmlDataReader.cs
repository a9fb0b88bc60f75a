/*
 * Presents an XML stream as a forward-only IDataReader in which every element directly under the
 * root is a row and its attributes are the column values, all typed as strings. The constructor
 * moves to the root, steps to its first child element, takes that element's attribute names as the
 * column list, and leaves that row pending so the first Read returns it without moving. Later
 * Reads skip the whole current row element and scan forward to the next element at row depth.
 * Every getter reads an attribute of the element the XmlReader sits on, by column name, and parses
 * it with the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Xml;

namespace Lanlavik.Data.Xml
{
    /// <summary>
    /// Lecteur de données sur un flux XML : chaque élément fils de la racine est une ligne, ses attributs sont
    /// les colonnes. Les colonnes sont celles de la première ligne ; le lecteur XML reste placé sur l'élément de
    /// la ligne courante.
    /// </summary>
    public class XmlDataReader : IDataReader
    {
        private readonly XmlReader _xmlReader;
        private readonly List<string> _columns = new List<string>();
        /// <summary>
        /// Lookup by name ignores case, while _columns keeps the names as spelled in the first row.
        /// </summary>
        private readonly Dictionary<string, int> _ordinals = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Rows are found by depth alone: with the root at depth 0, only elements at depth 1 are
        /// rows, and deeper elements are never taken as rows.
        /// </summary>
        private readonly int _rowDepth;
        /// <summary>
        /// Set when the constructor has already positioned the reader on the first row; the first
        /// Read clears it instead of advancing.
        /// </summary>
        private bool _hasPendingRow;
        private bool _isClosed;

        public XmlDataReader(XmlReader xmlReader)
        {
            if (xmlReader == null)
            {
                throw new ArgumentNullException(nameof(xmlReader));
            }
            _xmlReader = xmlReader;

            // Racine, puis première ligne : ses attributs donnent les colonnes.
            if (_xmlReader.MoveToContent() == XmlNodeType.Element)
            {
                _rowDepth = _xmlReader.Depth + 1;
                bool isEmptyRoot = _xmlReader.IsEmptyElement;
                // An empty root such as <rows/> has no child to read, so the reader gets no
                // columns and no pending row.
                if (!isEmptyRoot && _xmlReader.Read())
                {
                    // MoveToRow passes over whitespace, comments or other nodes that come before
                    // the first row element.
                    _hasPendingRow = MoveToRow();
                    if (_hasPendingRow)
                    {
                        // Column order is the attribute order of the first row; an attribute that
                        // appears only on later rows has no ordinal and cannot be read.
                        for (int index = 0; index < _xmlReader.AttributeCount; index++)
                        {
                            _xmlReader.MoveToAttribute(index);
                            _ordinals[_xmlReader.Name] = _columns.Count;
                            _columns.Add(_xmlReader.Name);
                        }
                        // Moving back from the last attribute to the element matters, because
                        // GetAttribute and the depth checks in Read work from the element node.
                        _xmlReader.MoveToElement();
                    }
                }
            }
        }

        /// <summary>
        /// Avance jusqu'au prochain élément de ligne, à partir de la position courante.
        /// </summary>
        private bool MoveToRow()
        {
            // Scans forward from the current node and stops on the first element at row depth
            // (true), on an end tag above row depth, such as the root's closing tag (false), or at
            // the end of the stream (false).
            while (!_xmlReader.EOF)
            {
                if (_xmlReader.NodeType == XmlNodeType.Element && _xmlReader.Depth == _rowDepth)
                {
                    return true;
                }
                if (_xmlReader.Depth < _rowDepth && _xmlReader.NodeType == XmlNodeType.EndElement)
                {
                    return false;
                }
                if (!_xmlReader.Read())
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns null when the current row has no attribute for this column; the index check runs
        /// first, so a bad ordinal fails before the XML is touched.
        /// </summary>
        private string GetRawValue(int i)
        {
            if (i < 0 || i >= _columns.Count)
            {
                throw new IndexOutOfRangeException(i.ToString(CultureInfo.InvariantCulture));
            }
            return _xmlReader.GetAttribute(_columns[i]);
        }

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
            get { return -1; }
        }

        /// <summary>
        /// A second Close does nothing, which lets Dispose run after an explicit Close.
        /// </summary>
        public void Close()
        {
            if (!_isClosed)
            {
                _xmlReader.Close();
                _isClosed = true;
            }
        }

        /// <summary>
        /// Each column is described as a nullable string whose ordinal is its position in the first
        /// row.
        /// </summary>
        public DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable("SchemaTable") { Locale = CultureInfo.InvariantCulture };
            schema.Columns.Add("ColumnName", typeof(string));
            schema.Columns.Add("ColumnOrdinal", typeof(int));
            schema.Columns.Add("DataType", typeof(Type));
            schema.Columns.Add("AllowDBNull", typeof(bool));
            for (int index = 0; index < _columns.Count; index++)
            {
                schema.Rows.Add(_columns[index], index, typeof(string), true);
            }
            return schema;
        }

        public bool NextResult()
        {
            return false;
        }

        public bool Read()
        {
            if (_isClosed)
            {
                return false;
            }
            if (_hasPendingRow)
            {
                _hasPendingRow = false;
                return true;
            }
            // Skip moves past the row element together with any child elements, so MoveToRow
            // starts its search after the row; it is skipped when the reader is not on a row, for
            // example when nothing follows the empty root.
            if (_xmlReader.NodeType == XmlNodeType.Element && _xmlReader.Depth == _rowDepth)
            {
                _xmlReader.Skip();
            }
            return MoveToRow();
        }

        #endregion

        #region IDataRecord

        public int FieldCount
        {
            get { return _columns.Count; }
        }

        public object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        public bool GetBoolean(int i)
        {
            string value = GetRawValue(i);
            // Accepts "1", or else any XML boolean after lowercasing, so "TRUE", "false" and "0"
            // are all read.
            return value == "1" || XmlConvert.ToBoolean(value.ToLowerInvariant());
        }

        public byte GetByte(int i)
        {
            return byte.Parse(GetRawValue(i), CultureInfo.InvariantCulture);
        }

        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            // The base64 value is decoded again on each call; with a null buffer only the decoded
            // length is returned.
            byte[] bytes = Convert.FromBase64String(GetRawValue(i));
            if (buffer == null)
            {
                return bytes.Length;
            }
            // With 10 decoded bytes, fieldOffset 8 and length 4, count is min(4, 2) = 2; an offset
            // past the end gives 0.
            long count = Math.Max(0, Math.Min(length, bytes.Length - fieldOffset));
            Array.Copy(bytes, fieldOffset, buffer, bufferoffset, count);
            return count;
        }

        public char GetChar(int i)
        {
            return GetRawValue(i)[0];
        }

        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            string value = GetRawValue(i);
            if (buffer == null)
            {
                return value.Length;
            }
            // For "abcdef" with fieldoffset 4 and length 10, count is min(10, 2) = 2, so "ef" is
            // copied.
            int count = (int)Math.Max(0, Math.Min(length, value.Length - fieldoffset));
            value.CopyTo((int)fieldoffset, buffer, bufferoffset, count);
            return count;
        }

        public IDataReader GetData(int i)
        {
            throw new NotSupportedException("Un flux XML de lignes ne contient pas de données imbriquées.");
        }

        public string GetDataTypeName(int i)
        {
            return GetFieldType(i).Name;
        }

        public DateTime GetDateTime(int i)
        {
            // RoundtripKind keeps the kind set by the text: a trailing Z gives UTC, an offset
            // gives local time, and no zone gives Unspecified.
            return XmlConvert.ToDateTime(GetRawValue(i), XmlDateTimeSerializationMode.RoundtripKind);
        }

        public decimal GetDecimal(int i)
        {
            return decimal.Parse(GetRawValue(i), NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        public double GetDouble(int i)
        {
            return double.Parse(GetRawValue(i), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public Type GetFieldType(int i)
        {
            if (i < 0 || i >= _columns.Count)
            {
                throw new IndexOutOfRangeException(i.ToString(CultureInfo.InvariantCulture));
            }
            return typeof(string);
        }

        public float GetFloat(int i)
        {
            return float.Parse(GetRawValue(i), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        public Guid GetGuid(int i)
        {
            return new Guid(GetRawValue(i));
        }

        public short GetInt16(int i)
        {
            return short.Parse(GetRawValue(i), CultureInfo.InvariantCulture);
        }

        public int GetInt32(int i)
        {
            return int.Parse(GetRawValue(i), CultureInfo.InvariantCulture);
        }

        public long GetInt64(int i)
        {
            return long.Parse(GetRawValue(i), CultureInfo.InvariantCulture);
        }

        public string GetName(int i)
        {
            // Called only for its range check, so a bad index throws IndexOutOfRangeException
            // before _columns is indexed.
            GetFieldType(i);
            return _columns[i];
        }

        public int GetOrdinal(string name)
        {
            int ordinal;
            if (!_ordinals.TryGetValue(name, out ordinal))
            {
                throw new IndexOutOfRangeException(name);
            }
            return ordinal;
        }

        public string GetString(int i)
        {
            return GetRawValue(i);
        }

        /// <summary>
        /// Valeur de la colonne ; <see cref="DBNull.Value"/> quand la ligne n'a pas l'attribut.
        /// </summary>
        public object GetValue(int i)
        {
            // A missing attribute comes back as DBNull, which matches IsDBNull.
            return (object)GetRawValue(i) ?? DBNull.Value;
        }

        public int GetValues(object[] values)
        {
            // Fills at most the smaller of the array length and the column count, and returns that
            // number.
            int count = Math.Min(values.Length, _columns.Count);
            for (int index = 0; index < count; index++)
            {
                values[index] = GetValue(index);
            }
            return count;
        }

        public bool IsDBNull(int i)
        {
            return GetRawValue(i) == null;
        }

        #endregion

        public void Dispose()
        {
            // Dispose closes the wrapped XmlReader too, so the caller must not keep using that
            // reader.
            Close();
            System.GC.SuppressFinalize(this);
        }
    }
}
