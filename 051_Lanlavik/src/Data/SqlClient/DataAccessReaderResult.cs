using System;
using System.Data.SqlClient;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Résultat d'une commande de lecture : parcourt les lignes rendues et lit leurs colonnes par nom ou par
    /// description de champ. Après une erreur SQL, il ne rend aucune ligne.
    /// </summary>
    public class DataAccessReaderResult : DataAccessResultBase
    {
        private SqlDataReader _reader;

        public DataAccessReaderResult(SqlDataReader reader, BusinessResult businessResult)
            : base(businessResult)
        {
            _reader = reader;
        }

        /// <summary>
        /// Passe à la ligne suivante ; faux quand il n'y en a plus.
        /// </summary>
        public bool Read()
        {
            return _reader != null && _reader.Read();
        }

        /// <summary>
        /// Passe au jeu de résultats suivant ; faux quand il n'y en a plus.
        /// </summary>
        public bool NextResult()
        {
            return _reader != null && _reader.NextResult();
        }

        public object this[string fieldName]
        {
            get { return Reader[fieldName]; }
        }

        public object this[int ordinal]
        {
            get { return Reader[ordinal]; }
        }

        public int GetOrdinal(string fieldName)
        {
            return Reader.GetOrdinal(fieldName);
        }

        public bool IsDBNull(int ordinal)
        {
            return Reader.IsDBNull(ordinal);
        }

        public bool IsDBNull(string fieldName)
        {
            return Reader.IsDBNull(Reader.GetOrdinal(fieldName));
        }

        public string GetString(int ordinal)
        {
            return Reader.GetString(ordinal);
        }

        public Guid GetGuid(int ordinal)
        {
            return Reader.GetGuid(ordinal);
        }

        public string GetStringValue(string fieldName)
        {
            return DataReaderHelper.GetStringValue(Reader, fieldName);
        }

        public string GetStringValue(DataAccessFieldDescription field)
        {
            return GetStringValue(field.Name);
        }

        public Guid GetGuidValue(string fieldName)
        {
            return DataReaderHelper.GetGuidValue(Reader, fieldName);
        }

        public Guid GetGuidValue(DataAccessFieldDescription field)
        {
            return GetGuidValue(field.Name);
        }

        public T GetValue<T>(string fieldName)
        {
            return DataReaderHelper.GetValue<T>(Reader, fieldName);
        }

        public T GetValue<T>(DataAccessFieldDescription field)
        {
            return GetValue<T>(field.Name);
        }

        /// <summary>
        /// Valeur de la colonne, ou <paramref name="defaultValue"/> quand elle est NULL.
        /// </summary>
        public T GetValue<T>(string fieldName, T defaultValue)
        {
            return DataReaderHelper.GetValue(Reader, fieldName, defaultValue);
        }

        public T GetValue<T>(DataAccessFieldDescription field, T defaultValue)
        {
            return GetValue(field.Name, defaultValue);
        }

        public T? GetNullableValue<T>(string fieldName) where T : struct
        {
            return DataReaderHelper.GetNullableValue<T>(Reader, fieldName);
        }

        public T? GetNullableValue<T>(DataAccessFieldDescription field) where T : struct
        {
            return GetNullableValue<T>(field.Name);
        }

        /// <summary>
        /// Valeur d'énumération de la colonne, lue par sa valeur de donnée.
        /// </summary>
        public T GetEnumValue<T>(string fieldName)
        {
            return EnumHelper.GetValueOfEnum<T>(Reader[fieldName]);
        }

        public T GetEnumValue<T>(DataAccessFieldDescription field)
        {
            return GetEnumValue<T>(field.Name);
        }

        private SqlDataReader Reader
        {
            get
            {
                if (_reader == null)
                {
                    throw new InvalidOperationException("No row was read: the command failed.");
                }
                return _reader;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _reader != null)
            {
                _reader.Dispose();
                _reader = null;
            }
            base.Dispose(disposing);
        }
    }
}
