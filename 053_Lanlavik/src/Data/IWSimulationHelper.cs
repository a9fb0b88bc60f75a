using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Lanlavik.Data.SqlClient;
using System.Data.Common;
using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data;

namespace Lanlavik.Data
{
    /// <summary>
    /// Helper permettant de préparer les requêtes SQL.
    /// </summary>
    public static class JoinQueryHelper
    {



        #region CreeRequeteJoinSimple

        /// <summary>
        /// Ajoute une jointure à une requête simple existante.
        /// </summary>
        /// <param name="query">Requête sans le join qui sera complté.</param>
        /// <param name="join">Jointure créée sur la table.</param>
        /// <param name="table">Table qui va être jointe à la requête.</param>
        /// <param name="leftTableJoinField">Champ de la table à gauche renseignée dans la jointure.</param>
        /// <param name="rightTableJoinField">Champ de la table jointe.</param>
        /// <returns>Nouvelle chaîne de requête SQL.</returns>
        public static string AddJoinToQuery(string query,
                                                JoinType join,
                                                DataAccessTableDescriptionBase table,
                                                DataAccessFieldDescription[] leftTableJoinField,
                                                DataAccessFieldDescription[] rightTableJoinField)
        {
            // Uses the array overload with an empty right alias, so every field is written by its
            // SqlName unless a left alias applies.
            return AddJoinToQuery(query, join, table, string.Empty, leftTableJoinField, rightTableJoinField);
        }



        /// <summary>
        /// Ajoute une jointure à une requête simple existante.
        /// </summary>
        /// <param name="query">Requête simple sans jointure.</param>
        /// <param name="join">Jointure créée sur la table.</param>
        /// <param name="table">Table qui va être jointe à la requête.</param>
        /// <param name="leftTableJoinField">Champ de la table à gauche renseignée dans la jointure.</param>
        /// <param name="rightTableJoinField">Champ de la table jointe.</param>
        /// <returns>Nouvelle chaîne de requête SQL.</returns>
        public static string AddJoinToQuery(string query,
                                                JoinType join,
                                                DataAccessTableDescriptionBase table,
                                                DataAccessFieldDescription leftTableJoinField,
                                                DataAccessFieldDescription rightTableJoinField)
        {
            // Each single field is wrapped in a one-element list so that all overloads share the
            // same builder.
            return AddJoinToQuery(query, join, table, string.Empty, new List<DataAccessFieldDescription> { leftTableJoinField },
                new List<DataAccessFieldDescription> { rightTableJoinField });
        }



        /// <summary>
        /// Ajoute une jointure a une requête simple existante plus un alias.
        /// </summary>
        /// <param name="query">Requête simple sans jointure.</param>
        /// <param name="join">Jointure créée sur la table.</param>
        /// <param name="table">Table qui va être jointe à la requête.</param>
        /// <param name="aliasName">Alias de la table.</param>
        /// <param name="leftTableJoinField">Champ de la table à gauche renseignée dans la jointure.</param>
        /// <param name="rightTableJoinField">Champ de la table jointe.</param>
        /// <returns>Nouvelle chaîne de requête SQL.</returns>
        public static string AddJoinToQuery(string query,
                                                JoinType join,
                                                DataAccessTableDescriptionBase table,
                                                string aliasName,
                                                DataAccessFieldDescription leftTableJoinField,
                                                DataAccessFieldDescription rightTableJoinField)
        {
            return AddJoinToQuery(query, join, table, aliasName, new List<DataAccessFieldDescription> { leftTableJoinField },
                new List<DataAccessFieldDescription> { rightTableJoinField });
        }



        /// <summary>
        /// Ajoute deux jointures à une requête simple existante.
        /// </summary>
        /// <param name="query">Requête simple sans jointure.</param>
        /// <param name="join">Jointure créée sur la table.</param>
        /// <param name="table">Table qui va être jointe à la requête.</param>
        /// <param name="aliasName">Alias de la table.</param>
        /// <param name="leftTableJoinField">Champ de la table à gauche renseignée dans la jointure.</param>
        /// <param name="rightTableJoinField">Champ de la table jointe.</param>
        /// <param name="secondLeftTableJoinField">Deuxième champ de la table à gauche renseignée dans la jointure.</param>
        /// <param name="secondRightTableJoinField">Deuxième champ de la table jointe.</param>
        /// <returns>Nouvelle chaîne de requête SQL.</returns>
        public static string AddJoinToQuery(string query,
                                                JoinType join,
                                                DataAccessTableDescriptionBase table,
                                                string aliasName,
                                                DataAccessFieldDescription leftTableJoinField,
                                                DataAccessFieldDescription rightTableJoinField,
                                                DataAccessFieldDescription secondLeftTableJoinField,
                                                DataAccessFieldDescription secondRightTableJoinField)
        {
            // Order matters: the first left field is paired with the first right field and the
            // second with the second.
            return AddJoinToQuery(query, join, table, aliasName, new List<DataAccessFieldDescription> { leftTableJoinField, secondLeftTableJoinField }, new List<DataAccessFieldDescription> { rightTableJoinField, secondRightTableJoinField });
        }


        public static string AddJoinToQuery(string query,
                                                JoinType join,
                                                DataAccessTableDescriptionBase rightTable,
                                                string rightTableAliasName,
                                                DataAccessFieldDescription[] listLeftTableJoinFields,
                                                DataAccessFieldDescription[] listRightTableJoinFields)
        {
            // Passing a null left alias means left fields fall back to their SqlName, except in
            // the self-join case handled in the loop.
            return AddJoinToQuery(query, join, rightTable, null, rightTableAliasName, listLeftTableJoinFields, listRightTableJoinFields);
        }

        public static string AddJoinToQuery(string query,
                                                JoinType join,
                                                DataAccessTableDescriptionBase rightTable,
                                                string leftTableAliasName,
                                                string rightTableAliasName,
                                                DataAccessFieldDescription[] listLeftTableJoinFields,
                                                DataAccessFieldDescription[] listRightTableJoinFields)
        {
            // Contrôle des paramètres
            CheckAddJoinToQueryParameters(query, rightTable, listLeftTableJoinFields, listRightTableJoinFields);

            StringBuilder queryBuilder = new StringBuilder(query);
            // No space is added between the incoming query, the join text and the table name, so
            // the text returned by GetDataValue must carry its own separating spaces.
            queryBuilder.Append(join.GetDataValue());
            queryBuilder.Append(rightTable.SqlName);
            if (!String.IsNullOrEmpty(rightTableAliasName))
            {
                queryBuilder.Append(" AS ");
                queryBuilder.Append(rightTableAliasName);
            }

            queryBuilder.Append(" ON ");
            // Left and right fields are paired by index. The loop reads
            // listRightTableJoinFields[i] for every left index, so the two arrays must have the
            // same length, which the parameter check enforces.
            for (int i = 0; i < listLeftTableJoinFields.Length; i++)
            {
                // When the right table is aliased and no left alias is given, a left field that
                // belongs to the right table itself, paired with a right field of another table,
                // is written with the right alias. For example, joining T AS T2 with left field T.Id
                // gives "T2.Id" instead of the full SqlName. The comparison ignores case and uses
                // the current culture.
                if (!string.IsNullOrEmpty(rightTableAliasName)
                    && string.IsNullOrEmpty(leftTableAliasName)
                    && listLeftTableJoinFields[i].Table != null
                    && listLeftTableJoinFields[i].Table.SqlName.Equals(rightTable.SqlName, StringComparison.CurrentCultureIgnoreCase)
                    && !(listRightTableJoinFields[i].Table != null
                         && listRightTableJoinFields[i].Table.SqlName.Equals(rightTable.SqlName, StringComparison.CurrentCultureIgnoreCase)))
                {
                    queryBuilder.Append(rightTableAliasName);
                    queryBuilder.Append(".");
                    queryBuilder.Append(listLeftTableJoinFields[i].Name);
                }
                else if (!string.IsNullOrEmpty(leftTableAliasName))
                {
                    queryBuilder.Append(leftTableAliasName);
                    queryBuilder.Append(".");
                    queryBuilder.Append(listLeftTableJoinFields[i].Name);
                }
                else
                {
                    queryBuilder.Append(listLeftTableJoinFields[i].SqlName);
                }

                queryBuilder.Append("=");

                // A right field is qualified with the right alias only if its own Table matches
                // the right table by SqlName. Otherwise its full SqlName is written, so a
                // right-side field from another table keeps its own qualifier.
                if (!string.IsNullOrEmpty(rightTableAliasName)
                    && listRightTableJoinFields[i].Table != null
                    && listRightTableJoinFields[i].Table.SqlName.Equals(rightTable.SqlName, StringComparison.CurrentCultureIgnoreCase))
                {
                    queryBuilder.Append(rightTableAliasName);
                    queryBuilder.Append(".");
                    queryBuilder.Append(listRightTableJoinFields[i].Name);
                }
                else
                {
                    queryBuilder.Append(listRightTableJoinFields[i].SqlName);
                }



                // " AND " goes only between pairs, never after the last one. Two pairs give "a=b
                // AND c=d"; one pair gives "a=b".
                if (i < (listLeftTableJoinFields.Length - 1))
                {
                    queryBuilder.Append(" AND ");
                }
            }

            return queryBuilder.ToString();


        }

        public static string AddJoinToQuery(string query,
                                        JoinType join,
                                        DataAccessTableDescriptionBase rightTable,
                                        string rightTableAliasName,
                                        IList<DataAccessFieldDescription> listLeftTableJoinFields,
                                        IList<DataAccessFieldDescription> listRightTableJoinFields
                                        )
        {
            // ToArray is called before the parameter check, so a null list throws here rather than
            // in CheckAddJoinToQueryParameters.
            return AddJoinToQuery(query, join, rightTable, rightTableAliasName, listLeftTableJoinFields.ToArray(), listRightTableJoinFields.ToArray());
        }

        public static string AddJoinToQuery(this string query,
                                        JoinType join,
                                        DataAccessTableDescriptionBase rightTable,
                                        IList<DataAccessFieldDescription> listLeftTableJoinFields,
                                        IList<DataAccessFieldDescription> listRightTableJoinFields
                                        )
        {
            return AddJoinToQuery(query, join, rightTable, string.Empty, listLeftTableJoinFields.ToArray(), listRightTableJoinFields.ToArray());
        }


        private static void CheckAddJoinToQueryParameters(string query,
                                                          DataAccessTableDescriptionBase rightTable,
                                                          IList<DataAccessFieldDescription> listLeftTableJoinFields,
                                                          IList<DataAccessFieldDescription> listRightTableJoinFields)
        {
            // An empty query is rejected as well as a null one, since a join cannot be appended to
            // nothing.
            if (String.IsNullOrEmpty(query))
            {
                throw new ArgumentNullException("query", "Le paramètre de la requête est invalide.");
            }

            if (rightTable == null)
            {
                throw new ArgumentNullException("rightTable", "Le paramètre de DataAccessTableDescriptionBase de la table est invalide.");
            }

            // An empty list of join fields would leave a bare " ON " with no condition, so it is
            // refused here.
            if (listLeftTableJoinFields.Count == 0)
            {
                throw new ArgumentNullException("listLeftTableJoinFields", "Le paramètre du champ de jointure de la table à gauche de la jointure est invalide.");
            }

            if (listRightTableJoinFields.Count == 0)
            {
                throw new ArgumentNullException("listRightTableJoinFields", "Le paramètre du champ de jointure de la table à droite de la jointure est invalide.");
            }

            // The counts must match because the loop indexes the right list with the left list's
            // index.
            if (listRightTableJoinFields.Count != listLeftTableJoinFields.Count)
            {
                throw new NotSupportedException("QueryHelper.AddJoinToQuery : listLeftTableJoinFields et listLeftTableJoinFields doivent contenir le même nombre d'éléments");
            }

            listLeftTableJoinFields.GroupBy(item => item.Table.SqlName);
            listRightTableJoinFields.GroupBy(item => item.Table.SqlName);
        }
        #endregion
    }

    /// <summary>
    /// Fonctions pour fabriquer les requetes SQL
    /// </summary>
    public static class SelectQueryHelper
    {
        #region CreeRequeteSelectMultipleEtWhere

        /// <summary>
        /// Crée une requête SELECT SQL
        /// </summary>
        /// <param name="table">table</param>
        /// <param name="fields">Tableau de champs a sélectionner</param>
        /// <returns>requête select</returns>
        public static string CreateSelectQuery(this DataAccessTableDescriptionBase table, params DataAccessFieldDescription[] fields)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table", "Le paramètre de la table est invalide.");
            }

            // With params, a call with no fields produces an empty array, not null, which is why
            // Length is tested.
            if (fields.Length == 0)
            {
                throw new ArgumentNullException("fields", "Paramètre de DataAccessFieldDescription invalide.");
            }

            return AddFromClauseToSelectClause(CreateSelectClause(true, fields), table);
        }

        /// <summary>
        /// Crée une requête SELECT SQL selon une where clause
        /// </summary>
        /// <param name="table">table</param>
        /// <param name="fields">Tableau de champs a sélectionner</param>
        /// <returns>requête select</returns>
        public static string CreateSelectQuery(DataAccessTableDescriptionBase table, string whereClause, params DataAccessFieldDescription[] fields)
        {
            if (string.IsNullOrEmpty(whereClause))
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }

            // The where clause is appended verbatim after one space. No WHERE keyword is added
            // here, so the caller's text must include it.
            return new StringBuilder(CreateSelectQuery(table, fields)).Append(" ").Append(whereClause).ToString();
        }

        /// <summary>
        /// Crée la clause SELECT SQL
        /// </summary>
        /// <param name="addSelectKeyword">true si on ajoute le mot cléf SELECT</param>
        /// <param name="arrayFields">Tableau de champs a sélectionner</param>
        /// <returns>clause select</returns>
		public static string CreateSelectClause(bool addSelectKeyword, params DataAccessFieldDescription[] arrayFields)
        {
            // Each field is written by its SqlName, in the order given.
            return CreateSelectClause(addSelectKeyword, arrayFields.Select(item => item.SqlName).ToArray());
        }

        /// <summary>
        /// Crée la clause SELECT SQL
        /// </summary>
        /// <param name="arrayFields">Tableau de champs a sélectionner</param>
        /// <returns>clause select</returns>
		public static string CreateSelectClause(params DataAccessFieldDescription[] arrayFields)
        {
            return CreateSelectClause(true, arrayFields);
        }

        /// <summary>
        /// Crée une requête SELECT SQL
        /// </summary>
        /// <param name="table">table</param>
        /// <param name="arrayfields">Tableau de champs a sélectionner</param>
        /// <returns>requête select</returns>
        public static string CreateSelectQuery(DataAccessTableDescriptionBase table, params string[] arrayfields)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table", "Le paramètre de la table est invalide.");
            }

            if (arrayfields.Length == 0)
            {
                throw new ArgumentNullException("arrayfields", "Paramètre de string invalide.");
            }

            return AddFromClauseToSelectClause(CreateSelectClause(true, arrayfields), table);
        }

        /// <summary>
        /// Crée la clause SELECT SQL
        /// </summary>
        /// <param name="addSelectKeyword">true si on ajoute le mot cléf SELECT</param>
        /// <param name="arrayFields">Tableau de champs à sélectionner</param>
        /// <returns>clause select</returns>
        public static string CreateSelectClause(bool addSelectKeyword, params string[] arrayFields)
        {
            // Construction de la clause select
            StringBuilder selectClause = new StringBuilder(String.Join(",", arrayFields));

            // Ajout du mot clef SELECT à la clause si demandé
            if (addSelectKeyword)
            {
                // "SELECT " is inserted in front after the join. An empty array would give "SELECT
                // " with no column.
                selectClause.Insert(0, "SELECT ");
            }

            return selectClause.ToString();
        }


        /// <summary>
        /// Ajoute une clause FROM à une clause SELECT.
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="selectClause">Clause SELECT</param>
        /// <returns>Requête SQL avec clause FROM et la table.</returns>
        public static string AddFromClauseToSelectClause(string selectClause, DataAccessTableDescriptionBase table)
        {
            // No alias is added here. Table columns are used by their SqlName as given.
            return new StringBuilder(selectClause).Append(" FROM ").Append(table.SqlName).ToString();
        }

        /// <summary>
        /// Ajoute une clause FROM à une clause SELECT.
        /// </summary>
        /// <param name="table">Table</param>
        /// <param name="selectClause">Clause SELECT</param>
        /// <returns>Requête SQL avec clause FROM et la table.</returns>
        public static string AddFromClauseToSelectClause(string selectClause, DataAccessTableDescriptionBase table, string prefixeTableAliasName)
        {
            // Création de la requête
            StringBuilder query = new StringBuilder(selectClause);
            query.Append(" FROM ");
            query.Append(table.SqlName);
            // The alias is the prefix followed by the table's Name, with a space on each side. For
            // example, prefix "t_" and Name "Client" give " t_Client ", so clauses can be appended
            // directly afterwards.
            query.Append(String.Format(CultureInfo.InvariantCulture, " {0}{1} ", prefixeTableAliasName, table.Name));

            return query.ToString();
        }


        /// <summary>
        /// Crée la clause SELECT SQL
        /// </summary>
        public static string CreateSelectClause(List<string> listFields)
        {

            // An empty list is refused here, though the params overload would accept it.
            if (listFields.Count == 0)
            {
                throw new ArgumentNullException("listFields", "Liste des champs vide.");
            }

            return CreateSelectClause(true, listFields.ToArray());
        }

        /// <summary>
        /// Crée la clause SELECT SQL
        /// </summary>
        public static string CreateSelectClause(List<DataAccessFieldDescription> listFields)
        {

            if (listFields.Count == 0)
            {
                throw new ArgumentNullException("listFields", "Liste des champs vide.");
            }

            // Field descriptions are turned into their SqlName before the shared string overload
            // is reused.
            return CreateSelectClause(true, listFields.Select(field => field.SqlName).ToArray());
        }
        #endregion


        #region Requetes Count
        /// <summary>
        /// The table is taken from the field itself, so the field must carry its Table. A null
        /// field fails when Table is read, before the check in the called overload.
        /// </summary>
        public static string CreeRequeteSelectCountSimple(DataAccessFieldDescription champAggregat)
        {
            return CreeRequeteSelectCountSimple(champAggregat.Table, champAggregat);
        }

        public static string CreeRequeteSelectCountSimple(this DataAccessTableDescriptionBase table, DataAccessFieldDescription champAggregat)
        {
            // Both the table and the counted field are required. Either being null raises
            // ApplicationException, not an argument exception.
            if (table == null || champAggregat == null)
            {
                throw new ApplicationException("CreeClauseSelectCountSimple : paramètre incorrect");
            }

            // Counts only the non-null values of the chosen column, as SQL COUNT does on a column.
            StringBuilder sRequete = new StringBuilder("SELECT COUNT(");
            sRequete.Append(champAggregat.SqlName);
            sRequete.Append(") FROM ");
            sRequete.Append(table.SqlName);
            return sRequete.ToString();
        }


        #endregion

        #region Changement de schéma d'un champ

        public static string DonneNomChampSurTableRenommee(DataAccessFieldDescription field, string nouveauNomTable, string nouveauNomChamp)
        {
            // The field's bare Name is used, not its SqlName, so its qualifier is replaced by the
            // new table name. For example, field Id with table name "X" and new name "XId" gives
            // "X.Id AS XId".
            return new StringBuilder(nouveauNomTable).Append(".").Append(field.Name).Append(" AS ").Append(nouveauNomChamp).ToString();
        }

        public static string DonneNomChampRenomme(DataAccessFieldDescription field, string nouveauNomChamp)
        {
            // Keeps the full SqlName of the field and only adds an output alias.
            return new StringBuilder(field.SqlName).Append(" AS ").Append(nouveauNomChamp).ToString();
        }
        #endregion
    }

    public static class SqlFieldHelper
    {
        public static BusinessResult<bool> ExistsFieldOnTable(string fieldName, string tableName, string schemaName, ConnectBase connexion = null)
        {
            BusinessResult<bool> result = new BusinessResult<bool>();
            // The same result object is handed to the session, so the session and this method work
            // on one BusinessResult.
            using (var session = new DataAccessSession(connexion,result))
            {
                // If the table does not exist, Object_ID returns NULL and the equality matches no
                // row. A missing table therefore reads as false, not as an error.
                var query = @"SELECT 1 FROM sys.columns
WHERE Name = @fieldName
AND Object_ID = Object_ID(@fullTableName)";
                using (var command = session.CreateSqlCommand(query))
                {
                    command.SetParam("@fieldName", fieldName);
                    // Schema and table are joined as "schema.table" and sent as a parameter value,
                    // not written into the query text. Object_ID then resolves that name on the
                    // server. For example, "dbo" and "Client" give "dbo.Client".
                    command.SetParam("@fullTableName", schemaName + "." + tableName);
                    using (var reader = command.ExecuteReader())
                    {
                        // Read returns true as soon as one row exists, so the value only says
                        // whether the column is present.
                        result.Value = reader.Read();
                    }
                }
                // The session is completed only when the result reports success. Otherwise it is
                // disposed without Complete.
                if (result.IsSuccess)
                {
                    session.Complete();
                }
            }
            return result;
        }
    }
    
    /// <summary>
	/// Fonctions pour fabriquer les requetes SQL.
    /// </summary>
    public static class UpdateQueryHelper
    {

        public static string CreateUpdateQuery(this DataAccessTableDescriptionBase table, params DataAccessFieldDescription[] fields)
        {
            if (table == null)
            {
                throw new ArgumentNullException("table", "Le paramètre de la table est invalide.");
            }

            // A call with no fields gives an empty params array, which would leave an UPDATE
            // without a SET list, so it is refused.
            if (fields.Length == 0)
            {
                throw new ArgumentNullException("fields", "Paramètre de DataAccessFieldDescription invalide.");
            }

            StringBuilder query = new StringBuilder();
            // The UPDATE clause comes first and the SET list is appended right after it with no
            // space, relying on the leading space of " SET ".
            query.Append(CreateUpdateClause(table));
            query.Append(AddParameterToSetClause(fields));

            return query.ToString();
        }

        public static string CreateUpdateQuery(DataAccessTableDescriptionBase table, string whereClause, params DataAccessFieldDescription[] fields)
        {
            if (string.IsNullOrEmpty(whereClause))
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }

            StringBuilder returnTextValue = new StringBuilder();
            // The where clause follows the SET list and is appended as given, so it must start
            // with its own keyword.
            returnTextValue.Append(CreateUpdateQuery(table, fields));
            returnTextValue.Append(" ");
            returnTextValue.Append(whereClause);

            return returnTextValue.ToString();
        }

        private static string CreateUpdateClause(DataAccessTableDescriptionBase table)
        {
            StringBuilder query = new StringBuilder();
            query.Append("UPDATE ");
            query.Append(table.SqlName);

            return query.ToString();
        }
        private static string AddParameterToSetClause(string setClause, DataAccessFieldDescription field)
        {
            // The value written is the field's ParameterName, so the actual values must be bound
            // on the command under those names.
            return AddToSetClause(setClause, field, field.ParameterName);
        }

        private static string AddParameterToSetClause(params DataAccessFieldDescription[] fields)
        {
            // Starts empty so that the first field gets " SET " and each later field gets ", ".
            // For fields a and b this builds " SET a<op>pa, b<op>pb", where op is the EqualTo text
            // and pa, pb are their parameter names.
            String setClause = string.Empty;
            foreach (DataAccessFieldDescription field in fields)
            {
               setClause = AddParameterToSetClause(setClause, field);
            }

			return setClause;
        }

		private static string AddToSetClause(string setClause, DataAccessFieldDescription field, string value)
        {
            StringBuilder setClauseBuilder = new StringBuilder(setClause);
            // An empty accumulated clause is what marks the first field, so a caller must not pass
            // in non-empty text for a new clause.
            if (string.IsNullOrEmpty(setClause))
            {
                setClauseBuilder.Append(" SET ");
            }
            else
            {
                setClauseBuilder.Append(", ");
            }

            setClauseBuilder.Append(field.SqlName);
            // The equality text comes from SQLComparisonOperator.Equal, so any spacing around it
            // is set there.
            setClauseBuilder.Append(SQLComparisonOperator.Equal.GetDataValue());
            setClauseBuilder.Append(value);

            return setClauseBuilder.ToString();
        }
    }
}
