using System;
using System.Globalization;

namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Description d'une colonne d'une table ou d'une vue.
    /// </summary>
    [Serializable]
    public class DataAccessFieldDescription : IDataAccessDBElementDescription
    {
        private readonly DataAccessTableDescriptionBase _table;
        private readonly string _name;

        public DataAccessFieldDescription(DataAccessTableDescriptionBase table, string name)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            _table = table;
            _name = name;
        }

        /// <summary>
        /// Table ou vue de la colonne.
        /// </summary>
        public DataAccessTableDescriptionBase Table
        {
            get { return _table; }
        }

        /// <summary>
        /// Nom de la colonne.
        /// </summary>
        public string Name
        {
            get { return _name; }
        }

        /// <summary>
        /// Nom SQL de la colonne : <c>[Nom]</c>.
        /// </summary>
        public string SqlName
        {
            get { return string.Format(CultureInfo.InvariantCulture, "[{0}]", _name); }
        }

        /// <summary>
        /// Nom du paramètre SQL qui porte la valeur de la colonne : <c>@Nom</c>.
        /// </summary>
        public string ParameterName
        {
            get { return "@" + _name; }
        }

        /// <summary>
        /// Nom SQL de la colonne préfixé par l'alias de sa table, s'il est donné.
        /// </summary>
        public string GetSqlName(string tableAlias)
        {
            return string.IsNullOrEmpty(tableAlias) ? SqlName : tableAlias + "." + SqlName;
        }

        public override string ToString()
        {
            return _name;
        }
    }
}
