using Lanlavik.Data.Xml;
using System;
using System.Data;
using System.Xml;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Ixm
{
    /// <summary>
    /// XmlDataReader Wrapper pour le tretraitement du xml servant à importer un fichier IXM
    /// </summary>
    public sealed class XmlDataReaderIxmWrapper : IDataReader
    {
        /// <summary>
        /// Représente le xmlReader
        /// </summary>
        private readonly XmlReader _xmlReader;

        /// <summary>
        /// Représente le xmlDataReader sur le xmlReader
        /// </summary>
        private readonly XmlDataReader _xmlDataReader;

        /// <summary>
        /// Représente le schéma
        /// </summary>
        private readonly DataTable _schemaTable;

        /// <summary>
        /// Retourne la profondeur
        /// </summary>
        public int Depth
        {
            get { return _xmlDataReader.Depth; }
        }

        /// <summary>
        /// Retourne si le lecteur est fermé
        /// </summary>
        public bool IsClosed
        {
            get { return _xmlDataReader.IsClosed; }
        }

        /// <summary>
        /// Retourne le nombre de lignes affectées
        /// </summary>
        public int RecordsAffected
        {
            get { return _xmlDataReader.RecordsAffected; }
        }

        /// <summary>
        /// Retourne le nombre de colonnes
        /// </summary>
        public int FieldCount
        {
            get { return _xmlDataReader.FieldCount; }
        }

        /// <summary>
        /// Accesseur sur la valeur d'une colonne en fonction de son nom dans le reader
        /// </summary>
        /// <param name="name">Nom de la colonne</param>
        /// <returns>Valeur de la colonne, sous le nom passé en argument</returns>
        public object this[string name]
        {
            get { return _xmlDataReader[name]; }
        }

        /// <summary>
        /// Accesseur sur la valeur d'une colonne en fonction de son index dans le reader
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne, à l'indice passé en argument</returns>
        public object this[int i]
        {
            get { return ((IDataRecord)_xmlDataReader)[i]; }
        }

        /// <summary>
        /// Crée un wrapper pour le XmlDataReader afin de prendre en compte la valeur "NULL" dans le xml
        /// </summary>
        /// <param name="xmlReader">L'instance XmlReader</param>
        public XmlDataReaderIxmWrapper(XmlReader xmlReader)
        {
            _xmlReader = xmlReader;
            _xmlDataReader = new XmlDataReader(xmlReader);
            _schemaTable = _xmlDataReader.GetSchemaTable();
            // Completed once, at construction, so every GetSchemaTable call returns the same
            // amended table.
            CompleteSchemaTable();
        }

        /// <summary>
        /// Cette méthode permet de compléter la schemaTable pour l'integration, car le schema de la fonction SQL ne
        /// permet pas de récupérer les champs ColumnSize et isReadOnly nécessaire pour le bulkcopy
        /// </summary>
        private void CompleteSchemaTable()
        {
            // The column is added empty, with no per-row sizes, only when the source schema lacks
            // it.
            if (!_schemaTable.Columns.Contains("ColumnSize"))
            {
                _schemaTable.Columns.Add("ColumnSize", typeof(int));
            }
        }

        /// <summary>
        /// Retourne la DataTable de l'XmlDataReader
        /// </summary>
        /// <returns>SchemaTable du reader</returns>
        public DataTable GetSchemaTable()
        {
            return _schemaTable;
        }

        /// <summary>
        /// Permet de remplir un tableau d'objet avec les valeurs du reader
        /// </summary>
        /// <param name="values">Tableau d'objet</param>
        /// <returns>Nombre d'objets renseignés</returns>
        public int GetValues(object[] values)
        {
            int valuesFilled = 0;
            // Fills at most the smaller of the array length and FieldCount; for example a 3-slot
            // array over 5 fields fills 3 and returns 3.
            for (int i = 0; i < values.Length && i < FieldCount; i++)
            {
                // A null from GetValue, including the literal "NULL", is turned into DBNull for
                // the consumer.
                values[i] = GetValue(i) ?? DBNull.Value;
                valuesFilled++;
            }

            return valuesFilled;
        }

        /// <summary>
        /// Ferme le lecteur en cours
        /// </summary>
        public void Close()
        {
            _xmlDataReader.Close();
        }

        /// <summary>
        /// Process les ResultSets du lecteur
        /// </summary>
        /// <returns>Valeur indiquant si il reste des résultats à parcourir sur ce reader</returns>
        public bool NextResult()
        {
            return _xmlDataReader.NextResult();
        }

        /// <summary>
        /// Incrémente d'une ligne la lecture du reader
        /// </summary>
        /// <returns>Valeur indiquant si il reste des résultats à parcourir sur ce reader</returns>
        public bool Read()
        {
            return _xmlDataReader.Read();
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public bool GetBoolean(int i)
        {
            return _xmlDataReader.GetBoolean(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public byte GetByte(int i)
        {
            return _xmlDataReader.GetByte(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <param name="fieldOffset">Décalage du champ</param>
        /// <param name="buffer">Espace memoire pour stocker les données lues</param>
        /// <param name="bufferoffset">décalage du champ écrit dans buffer</param>
        /// <param name="length">Taille des données non null à retourner</param>
        /// <returns>Valeur de la colonne</returns>
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            return _xmlDataReader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        }

        /// <summary>
        /// Retourne la charactére à la position indiquée en paramètre
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public char GetChar(int i)
        {
            return _xmlDataReader.GetChar(i);
        }

        /// <summary>
        /// Retourne le nombre de caractères
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <param name="fieldoffset">Décalage du champ</param>
        /// <param name="buffer">Espace memoire pour stocker les données lues</param>
        /// <param name="bufferoffset">décalage du champ écrit dans buffer</param>
        /// <param name="length">Taille des données non null à retourner</param>
        /// <returns>Nombre de caractères</returns>
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            return _xmlDataReader.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        }

        /// <summary>
        /// Retourne le lecteur de données 
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>le lecteur de données</returns>
        public IDataReader GetData(int i)
        {
            return _xmlDataReader.GetData(i);
        }

        /// <summary>
        /// Retourne le type de données de la colonne
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Le type de donnée</returns>
        public string GetDataTypeName(int i)
        {
            return _xmlDataReader.GetDataTypeName(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public DateTime GetDateTime(int i)
        {
            return _xmlDataReader.GetDateTime(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public decimal GetDecimal(int i)
        {
            return _xmlDataReader.GetDecimal(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public double GetDouble(int i)
        {
            return _xmlDataReader.GetDouble(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public Type GetFieldType(int i)
        {
            return _xmlDataReader.GetFieldType(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public float GetFloat(int i)
        {
            return _xmlDataReader.GetFloat(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public Guid GetGuid(int i)
        {
            return _xmlDataReader.GetGuid(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public short GetInt16(int i)
        {
            return _xmlDataReader.GetInt16(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public int GetInt32(int i)
        {
            return _xmlDataReader.GetInt32(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public long GetInt64(int i)
        {
            return _xmlDataReader.GetInt64(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public string GetName(int i)
        {
            // Names come from the schema table, not from the wrapped reader.
            return _schemaTable.Rows[i]["ColumnName"].ToString();
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="name">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public int GetOrdinal(string name)
        {
            return _xmlDataReader.GetOrdinal(name);
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public string GetString(int i)
        {
            return _xmlDataReader.GetString(i);
        }

        /// <summary>
        /// Retourne la valeur lue dans le Reader à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public object GetValue(int i)
        {
            // Values are read as raw attribute strings by position on the current element,
            // bypassing the wrapped reader's typing.
            string att = _xmlReader.GetAttribute(i);
            // Only the exact, case-sensitive text "NULL" maps to null; "null" or an empty string
            // stays a value.
            return string.Equals(_xmlReader.GetAttribute(i), "NULL", StringComparison.Ordinal) ? null : att;
        }

        /// <summary>
        /// Retourne la valeur lue dans le xml à la colonne critére
        /// </summary>
        /// <param name="i">Indice de la colonne</param>
        /// <returns>Valeur de la colonne</returns>
        public bool IsDBNull(int i)
        {
            // Delegated, and also true for the "NULL" text that GetValue maps to null.
            return _xmlDataReader.IsDBNull(i) || GetValue(i) == null;
        }

        /// <summary>
        /// Dispose de l'objet creer dans le wrapper
        /// </summary>
        public void Dispose()
        {
            // Only the inner data reader is disposed; the XmlReader passed in stays with the
            // caller.
            _xmlDataReader.Dispose();
        }
    }
}
