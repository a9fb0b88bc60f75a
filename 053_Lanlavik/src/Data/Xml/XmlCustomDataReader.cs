using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml;

namespace Lanlavik.Data.Xml
{
    /// <summary>
    /// Wraps an XmlDataReader and forwards every member to it unchanged. Only GetValue checks for
    /// "@" markers; the indexers, GetValues and GetString return raw values.
    /// </summary>
    public class XmlCustomDataReader : IDataReader
    {
        private XmlDataReader _internalXmlDataReader;

        public XmlCustomDataReader(XmlReader xmlReader)
        {
            // This wrapper takes charge of the inner reader: closing or disposing it closes the
            // inner one.
            _internalXmlDataReader = new XmlDataReader(xmlReader);
        }

        #region IDisposable Membres

        /// <summary>
        /// Boolean pour la méthode Dispose
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Libère les ressources utilisée par
        /// </summary>
        public void Dispose()
        {
            // Ne pas modifier ce code. Placer le code net privé de nettoyage dans
            // la méthode Dispose(bool).
            this.Dispose(true);
            // Stops the finalizer from running after an explicit Dispose, which has already
            // released the inner reader.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructeur
        /// </summary>
        ~XmlCustomDataReader()
        {
            // Passing false keeps cleanup from touching the managed inner reader during
            // finalization.
            this.Dispose(false);
        }

        /// <summary>
        /// Libaire les ressources/contenus utilisée par le DataReader
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Close is skipped on a second call, so calling Dispose more than once is harmless.
            if (!this.disposed)
            {
                // Close runs only on an explicit Dispose. From the finalizer, the inner reader may
                // already have been finalized and must not be touched.
                if (disposing)
                {
                    Close();
                }
            }

            // This is set on every path, including the finalizer path, so later Dispose calls do
            // nothing.
            this.disposed = true;
        }

        #endregion IDisposable Membres

        #region IDataRecord Membres

        /// <summary>
        /// Représente la valeur de la colonne nommée
        /// </summary>
        /// <param name="name">Indique le nom du champs</param>
        /// <returns>La valeur</returns>
        public object this[string name]
        {
            // Reads by name from the inner reader, so no marker replacement happens here.
            get { return _internalXmlDataReader[name]; }
        }

        /// <summary>
        /// Représente la valeur de la colonne à l'index spécifié
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>La valeur</returns>
        public object this[int i]
        {
            // Reads the inner reader directly, so marked values come back unreplaced. This differs
            // from GetValue(i).
            get { return _internalXmlDataReader.GetValue(i); }
        }

        /// <summary>
        /// Indique la hauteur ue l'imbrication d'une ligne.
        /// </summary>
        public int Depth
        {
            get { return _internalXmlDataReader.Depth; }
        }

        /// <summary>
        /// Indique le nombre de champs dans le jeux de résultat.
        /// </summary>
        public int FieldCount
        {
            get { return _internalXmlDataReader.FieldCount; }
        }

        /// <summary>
        /// Indique si le data reader est fermé ou non
        /// </summary>
        public bool IsClosed
        {
            get { return _internalXmlDataReader.IsClosed; }
        }

        /// <summary>
        /// Indique le nombre de lignes supprimées, mises à jour ou insérées
        /// </summary>
        public int RecordsAffected
        {
            get { return _internalXmlDataReader.RecordsAffected; }
        }

        /// <summary>
        /// Libère/Ferme le datareader
        /// </summary>
        public void Close()
        {
            _internalXmlDataReader.Close();
        }

        /// <summary>
        /// Retourne le champs de type booleen spécifier 
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le booléen</returns>
        public bool GetBoolean(int i)
        {
            return _internalXmlDataReader.GetBoolean(i);
        }

        /// <summary>
        /// Retourne le champs byte
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le byte</returns>
        public byte GetByte(int i)
        {
            return _internalXmlDataReader.GetByte(i);
        }

        /// <summary>
        /// Retourne un stream de bytes
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <param name="fieldOffset">Indique le bytes zero-based dans le champs</param>
        /// <param name="buffer">Le buffer où copié les bytes, null si tailles uniquement</param>
        /// <param name="bufferoffset">Index dans le buffer où copié les données</param>
        /// <param name="length">Nombre maximum de bytes copié dans le buffer</param>
        /// <returns>Le nombre de byte lu</returns>
        public long GetBytes(int i, long fieldOffset, byte[] buffer, int bufferoffset, int length)
        {
            return _internalXmlDataReader.GetBytes(i, fieldOffset, buffer, bufferoffset, length);
        }

        /// <summary>
        /// Retourne le champs de type caractère
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le caractère</returns>
        public char GetChar(int i)
        {
            return _internalXmlDataReader.GetChar(i);
        }

        /// <summary>
        /// Retourne un stream de caractères
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <param name="fieldoffset">Indique le caractère zero-based dans le champs</param>
        /// <param name="buffer">Le buffer où copié les données hors null si tailles uniquement</param>
        /// <param name="bufferoffset">Indique l'index zero-based dans le buffer où copié les données</param>
        /// <param name="length">Le nombre maximum de caractère à lire</param>
        /// <returns>Retourne le nombre de caractères réels lus</returns>
        public long GetChars(int i, long fieldoffset, char[] buffer, int bufferoffset, int length)
        {
            return _internalXmlDataReader.GetChars(i, fieldoffset, buffer, bufferoffset, length);
        }

        /// <summary>
        /// Retourne un data reader imbriqué 
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>IDataReader imbriqué</returns>
        public IDataReader GetData(int i)
        {
            return _internalXmlDataReader.GetData(i);
        }

        /// <summary>
        /// Retourne le nom du type de donnée du champs specifié
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le nom du type de donnée</returns>
        public string GetDataTypeName(int i)
        {
            return _internalXmlDataReader.GetDataTypeName(i);
        }

        /// <summary>
        /// Retourne le type dateTime
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>La date/time</returns>
        public DateTime GetDateTime(int i)
        {
            return _internalXmlDataReader.GetDateTime(i);
        }

        /// <summary>
        /// Retourne le type decimal
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le decimal</returns>
        public decimal GetDecimal(int i)
        {
            return _internalXmlDataReader.GetDecimal(i);
        }

        /// <summary>
        /// Retourne le type double
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le double</returns>
        public double GetDouble(int i)
        {
            return _internalXmlDataReader.GetDouble(i);
        }

        /// <summary>
        /// Retourne le type .Net du champs specifié 
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le type</returns>
        public Type GetFieldType(int i)
        {
            return _internalXmlDataReader.GetFieldType(i);
        }

        /// <summary>
        /// Retourne le type float
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le float</returns>
        public float GetFloat(int i)
        {
            return _internalXmlDataReader.GetFloat(i);
        }

        /// <summary>
        /// Retourne le type guid
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le guid</returns>
        public Guid GetGuid(int i)
        {
            return _internalXmlDataReader.GetGuid(i);
        }

        /// <summary>
        /// Retourne le type int16
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le int16</returns>
        public Int16 GetInt16(int i)
        {
            return _internalXmlDataReader.GetInt16(i);
        }

        /// <summary>
        /// Retourne le type int32
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Int32</returns>
        public Int32 GetInt32(int i)
        {
            return _internalXmlDataReader.GetInt32(i);
        }

        /// <summary>
        /// Retourne le type int64
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le int64</returns>
        public Int64 GetInt64(int i)
        {
            return _internalXmlDataReader.GetInt64(i);
        }

        /// <summary>
        /// Retourne le nom du champs spécifié par son index
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le nom du champs</returns>
        public string GetName(int i)
        {
            return _internalXmlDataReader.GetName(i);
        }

        /// <summary>
        /// Retourne l'index du champs spécifié par le nom
        /// </summary>
        /// <param name="name">Indique le nom du champs</param>
        /// <returns>L'index zero-based du champs</returns>
        public int GetOrdinal(string name)
        {
            return _internalXmlDataReader.GetOrdinal(name);
        }

        /// <summary>
        /// Retourne une table représnetant le scehincé interne du JDD
        /// </summary>
        /// <returns>Le schéma</returns>
        public DataTable GetSchemaTable()
        {
            return _internalXmlDataReader.GetSchemaTable();
        }

        /// <summary>
        /// Retrouve le champs de type string spécifier 
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>Le champs</returns>
        public string GetString(int i)
        {
            return _internalXmlDataReader.GetString(i);
        }

        /// <summary>
        /// Retrouve la valeur du du champs spécifier dans son type natf
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>La valeur</returns>
        public object GetValue(int i)
        {
            // This is the only read path that raises GettedValue. The value is fetched from the
            // inner reader first, so the event fires once per GetValue call.
            return DoGettedValue(_internalXmlDataReader.GetValue(i));
        }

        /// <summary>
        /// Retourne toute les champs de la ligne actuelle dans leur type natf
        /// </summary>
        /// <param name="values">Le tableau pour contenir les valeurs des champs</param>
        /// <returns>Le nombre de champs</returns>
        public int GetValues(object[] values)
        {
            // Fills the array from the inner reader without marker replacement. The count returned
            // is the inner reader's.
            return _internalXmlDataReader.GetValues(values);
        }

        /// <summary>
        /// Retourne si le champs spécifier est null
        /// </summary>
        /// <param name="i">Indique le champs zero-based</param>
        /// <returns>null ou non</returns>
        public bool IsDBNull(int i)
        {
            return _internalXmlDataReader.IsDBNull(i);
        }

        /// <summary>
        /// Retourne le curseur sur le prochain jeux de résultat
        /// </summary>
        /// <returns>Vrai si un prochain jeu de résultat dispo, faux il n y a plus de jeu de résultats</returns>
        public bool NextResult()
        {
            return _internalXmlDataReader.NextResult();
        }

        /// <summary>
        /// Aller au champs suivant dans la collection
        /// </summary>
        /// <returns>Vrai si champs suivant existe</returns>
        public bool Read()
        {
            // Périmètré sur le XmlDataReader uniquement
            return _internalXmlDataReader.Read();
        }

        #endregion IDataRecord Membres

        #region Privées

        private object DoGettedValue(object currentValue)
        {
            object newValue;
            if (currentValue is IConvertible)
            {
                newValue = (currentValue as IConvertible).ToString(CultureInfo.CurrentCulture);
            }
            else
            {
                newValue = currentValue;
            }

            // The check is ordinal, so culture never affects marker detection. A lone "@" also
            // passes, because it both starts and ends with "@". The markers stay in the string
            // handed to the event; they are not stripped.
            if (newValue != null && newValue.ToString().StartsWith("@", StringComparison.OrdinalIgnoreCase) && newValue.ToString().EndsWith("@", StringComparison.OrdinalIgnoreCase))
            {
                // With no subscriber, a marked value is returned as its string form, markers
                // included, rather than the original object.
                if (GettedValue != null)
                {
                    // All subscribers receive this same args instance. After they have all run,
                    // the value held in NewValue is returned, whatever its type.
                    XmlCustomDataReaderEventArgs eventArgs = new XmlCustomDataReaderEventArgs(newValue);
                    GettedValue(this, eventArgs);
                    newValue = eventArgs.NewValue;
                }

                return newValue;
            }
            else
            {
                return currentValue;
            }
        }

        /// <summary>
        /// Raised only from GetValue, and only for values in "@...@" form. The sender is this
        /// reader.
        /// </summary>
        public event EventHandler<XmlCustomDataReaderEventArgs> GettedValue;

        #endregion Privées
    }
}
