using System;
using System.Globalization;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Description d'une table ou d'une vue : son schéma et son nom.
    /// </summary>
    [Serializable]
    public abstract class DataAccessTableDescriptionBase : IDataAccessDBElementDescription
    {
        private readonly string _schema;
        private readonly string _name;

        protected DataAccessTableDescriptionBase(string schema, string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            _schema = schema;
            _name = name;
        }

        public string Schema
        {
            get { return _schema; }
        }

        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Nom SQL de la table, qualifié par son schéma : <c>[Schema].[Nom]</c>.
        /// </summary>
        public string SqlName
        {
            get
            {
                return string.IsNullOrEmpty(_schema)
                    ? string.Format(CultureInfo.InvariantCulture, "[{0}]", _name)
                    : string.Format(CultureInfo.InvariantCulture, "[{0}].[{1}]", _schema, _name);
            }
        }

        public override string ToString()
        {
            return SqlName;
        }
    }
}
