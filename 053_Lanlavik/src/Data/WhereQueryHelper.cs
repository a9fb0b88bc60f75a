using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Lanlavik.Data.SqlClient;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.Data
{
    /// <summary>
    /// Création de clause where avec des conditions paramétrées
    /// </summary>
    public static class WhereQueryHelper
    {
        #region With desavec

        /// <summary>
        /// Création d'une clause where
        /// </summary>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <returns>La clause where</returns>
        public static string CreateParamConditionWhereClause(DataAccessFieldDescription field)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "Paramètre de DataAccessFieldDescription invalide.");
            }
            return CreateParamConditionWhereClause(field, SQLComparisonOperator.Equal);
        }

        /// <summary>
        /// Création d'une clause where
        /// </summary>
        /// <param name="champs">Liste des champs de recherche</param>
        /// <returns>La clause where</returns>
        public static string CreateParamConditionWhereClause(List<DataAccessFieldDescription> champs)
        {
            return CreateParamConditionWhereClause(champs.ToArray());
        }

        /// <summary>
        /// Création d'une clause where
        /// </summary>
        /// <param name="arrayFields">Tableau des champs de recherche</param>
        /// <returns>La clause where</returns>
        public static string CreateParamConditionWhereClause(params DataAccessFieldDescription[] arrayFields)
        {
            if (arrayFields == null || arrayFields.Length == 0)
            {
                throw new ArgumentNullException("arrayFields", "Paramètre de DataAccessFieldDescription[] invalide.");
            }
            string whereClause = CreateParamConditionWhereClause(arrayFields[0]);
            for (int i = 1; i < arrayFields.Length; i++)
            {
                whereClause = AddParamConditionToWhereClause(whereClause, arrayFields[i]);
            }
            return whereClause;
        }

        /// <summary>
        /// Création d'une clause where
        /// </summary>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <param name="op">L'opérateur d'opération</param>
        /// <returns>La clause where</returns>
        public static string CreateParamConditionWhereClause(DataAccessFieldDescription field, SQLComparisonOperator op)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "Paramètre de DataAccessFieldDescription invalide.");
            }
            return AddParamConditionToWhereClause(string.Empty, field, op);
        }

        /// <summary>
        /// Ajoute une condition à la clause where
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <returns>La clause where</returns>
        public static string AddParamConditionToWhereClause(this string whereClause, DataAccessFieldDescription field)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "Paramètre de DataAccessFieldDescription invalide.");
            }
            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }
            return AddParamConditionToWhereClause(whereClause, field, SQLComparisonOperator.Equal);
        }

        /// <summary>
        /// Ajoute une condition à la clause where  
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <param name="op">L'opérateur d'opération</param>
        /// <returns>La clause where</returns>
        public static string AddParamConditionToWhereClause(string whereClause, DataAccessFieldDescription field, SQLComparisonOperator op)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "Paramètre de DataAccessFieldDescription invalide.");
            }
            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }
            return AddParamConditionToWhereClause(whereClause, field, op, field.ParameterName);
        }

        public static string AddParamConditionToWhereClause(string whereClause, DataAccessFieldDescription field, SQLComparisonOperator op, string value)
        {
            if (field == null)
            {
                return whereClause;
            }
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException("value", "La valeur du paramètre value est nulle.");
            }
            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }
            return AddConditionToWhereClause(whereClause, CreateParamCondition(field, op, value));
        }

        public static string CreateParamConditionForLike(DataAccessFieldDescription field, string value)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "La valeur du paramètre field est nulle.");
            }
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException("value", "La valeur du paramètre value est nulle.");
            }

            return new StringBuilder(field.SqlName).Append(" ")
                .Append(EnumHelper.GetDataValue<SQLComparisonOperator>(SQLComparisonOperator.Like))
                .Append(" '%").Append(value.Replace("'", "''")).Append("%'").ToString();
        }

        /// <summary>
        /// Créer une condition simple à appliquer avec le paramètre du même nom que le champ 
        /// </summary>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <param name="op">L'opérateur d'opération</param>
        /// <param name="parameterName">Le nom du paramètre</param>
        /// <returns>La condition simple à appliquer avec le paramètre</returns>
        public static string CreateParamCondition(DataAccessFieldDescription field, SQLComparisonOperator op, string parameterName)
        {
            if (field == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentNullException("parameterName", "La valeur du paramètre value est nulle.");
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(field.SqlName);
            sb.Append(" ");
            sb.Append(EnumHelper.GetDataValue<SQLComparisonOperator>(op));
            sb.Append(" ");
            sb.Append(parameterName);
            return sb.ToString();
        }

        /// <summary>
        /// Ajoute une condition à la clause where
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="condition">Le champ sur lequel porte l'opérateur</param>
        /// <param name="operateur">Operateur de liaison</param>
        /// <returns>La clause where</returns>
        public static string AddConditionToWhereClause(string whereClause, string condition, Operateur operateur = Operateur.AND)
        {
            if (string.IsNullOrEmpty(condition))
            {
                return whereClause;
            }
            StringBuilder sb = new StringBuilder(whereClause);
            if (string.IsNullOrEmpty(whereClause))
            {
                sb.Append(" WHERE (");
            }
            else
            {
                sb.Append(" ").Append(EnumHelper.GetDataValue<Operateur>(operateur)).Append(" (");
            }
            sb.Append(condition);
            sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// Ajoute à la clause where une condition is null
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ sur le champ is null s'applique</param>
        /// <param name="op">Opérateur de liaison</param>
        /// <returns>La clause where</returns>
        public static string AddIsNullConditionToWhereClause(string whereClause, DataAccessFieldDescription field, Operateur op = Operateur.AND)
        {
            if (field == null)
            {
                return whereClause;
            }
            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(field.SqlName);
            sb.Append(" IS NULL");
            return AddConditionToWhereClause(whereClause, sb.ToString(), op);
        }

        /// <summary>
        /// Ajoute à la clause where une condition is not null
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ sur le champ is null s'applique</param>
        /// <returns>La clause where</returns>
        public static string AddIsNotNullConditionToWhereClause(string whereClause, DataAccessFieldDescription field)
        {
            if (field == null)
            {
                return whereClause;
            }
            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(field.SqlName);
            sb.Append(" IS NOT NULL");
            return AddConditionToWhereClause(whereClause, sb.ToString());
        }

        public static string AjouteConditionInAClauseWhere(string clauseWhere, IDataAccessDBElementDescription champ, IList<Guid> listeValeurs)
        {
            if (listeValeurs.Count == 0)
            {
                return clauseWhere;
            }
            StringBuilder valeurs = new StringBuilder();
            foreach (Guid id in listeValeurs)
            {
                if (valeurs.Length > 0)
                {
                    valeurs.Append(",");
                }
                valeurs.Append("'").Append(id.ToString("D", CultureInfo.InvariantCulture)).Append("'");
            }
            return AjouteConditionInAClauseWhere(clauseWhere, champ, valeurs.ToString());
        }

        public static string AjouteConditionInAClauseWhere(string clauseWhere, IDataAccessDBElementDescription champ, string listeValeurs)
        {
            if (string.IsNullOrEmpty(listeValeurs))
            {
                return clauseWhere;
            }
            StringBuilder condition = new StringBuilder();
            condition.Append(champ.SqlName);
            condition.Append(" IN (");
            condition.Append(listeValeurs.ToString());
            condition.Append(")");
            return AddConditionToWhereClause(clauseWhere, condition.ToString());
        }

        /// <summary>
        /// Ajoute une condition à la clause where
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="condition">Le champ sur lequel porte l'opérateur</param>
        /// <returns>La clause where</returns>
        public static string AddConditionToWhereClause(string whereClause, string condition)
        {
            if (string.IsNullOrEmpty(condition))
            {
                return whereClause;
            }
            StringBuilder sb = new StringBuilder(whereClause);
            if (string.IsNullOrEmpty(whereClause))
            {
                sb.Append(" WHERE (");
            }
            else
            {
                sb.Append(" AND (");
            }
            sb.Append(condition);
            sb.Append(")");
            return sb.ToString();
        }
        #endregion
        #region With alias name et with desavec
        /// <summary>
        /// Création d'une clause where
        /// </summary>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <param name="prefixeTableAliasName">Le prefixe du nom de la table</param>
        /// <returns>La clause where</returns>
        public static string CreateParamConditionWhereClause(DataAccessFieldDescription field, string prefixeTableAliasName)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "Paramètre de DataAccessFieldDescription invalide.");
            }
            return CreateParamConditionWhereClause(field, prefixeTableAliasName, SQLComparisonOperator.Equal);
        }

        /// <summary>
        /// Création d'une clause where
        /// </summary>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <param name="prefixeTableAliasName">Le prefixe du nom de la table</param>
        /// <param name="op">L'opérateur d'opération</param>
        /// <returns>La clause where</returns>
        public static string CreateParamConditionWhereClause(DataAccessFieldDescription field, string prefixeTableAliasName, SQLComparisonOperator op)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "Paramètre de DataAccessFieldDescription invalide.");
            }
            return AddParamConditionToWhereClause(string.Empty, field, prefixeTableAliasName, op);
        }

        /// <summary>
        /// Ajoute une condition à la clause where
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <param name="prefixeTableAliasName">Le prefixe du nom de la table</param>
        /// <returns>La clause where</returns>
        public static string AddParamConditionToWhereClause(string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "Paramètre de DataAccessFieldDescription invalide.");
            }
            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }
            return AddParamConditionToWhereClause(whereClause, field, prefixeTableAliasName, SQLComparisonOperator.Equal);
        }

        /// <summary>
        /// Ajoute une condition à la clause where
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <param name="prefixeTableAliasName">Le prefixe du nom de la table</param>
        /// <param name="op">L'opérateur d'opération</param>
        /// <returns>La clause where</returns>
        public static string AddParamConditionToWhereClause(string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName, SQLComparisonOperator op)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "Paramètre de DataAccessFieldDescription invalide.");
            }
            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }
            return AddParamConditionToWhereClause(whereClause, field, prefixeTableAliasName, op, field.ParameterName);
        }

        /// <summary>
        /// Ajoute une condition à la clause where
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <param name="prefixeTableAliasName">Le préfixe de l'alias de la table du champ</param>
        /// <param name="op">L'opérateur d'opération</param>
        /// <param name="value">La valeur</param>
        /// <returns>La clause where</returns>
        private static string AddParamConditionToWhereClause(string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName, SQLComparisonOperator op, string value)
        {
            return AddConditionToWhereClause(whereClause, CreateParamCondition(field, prefixeTableAliasName, op, value));
        }

        /// <summary>
        /// Créer une condition simple à appliquer avec le paramètre du même nom que le champ 
        /// </summary>
        /// <param name="field">Le champ sur lequel porte l'opérateur</param>
        /// <param name="prefixeTableAliasName">Le préfixe de l'alias de la table du champ</param>
        /// <param name="op">L'opérateur d'opération</param>
        /// <param name="parameterName">Le nom du paramètre</param>
        /// <returns>La condition simple à appliquer avec le paramètre</returns>
        public static string CreateParamCondition(DataAccessFieldDescription field, string prefixeTableAliasName, SQLComparisonOperator op, string parameterName)
        {
            if (field == null)
            {
                return null;
            }
            if (string.IsNullOrEmpty(parameterName))
            {
                throw new ArgumentNullException("parameterName", "La valeur du paramètre value est nulle.");
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(field.GetSqlName(prefixeTableAliasName));
            sb.Append(" ");
            sb.Append(EnumHelper.GetDataValue<SQLComparisonOperator>(op));
            sb.Append(" ");
            sb.Append(parameterName);
            return sb.ToString();
        }

        /// <summary>
        /// Créer la condition pour le like
        /// </summary>
        /// <param name="field">Le champ sur la condition est appliqué</param>
        /// <param name="prefixeTableAliasName">Le préfixe de l'alias de la table du champ</param>
        /// <param name="value">La valeur à rechercher</param>
        /// <returns>La condition avec le</returns>
        public static string CreateParamConditionForLike(DataAccessFieldDescription field, string prefixeTableAliasName, string value)
        {
            if (field == null)
            {
                throw new ArgumentNullException("field", "La valeur du paramètre field est nulle.");
            }
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentNullException("value", "La valeur du paramètre value est nulle.");
            }
            return new StringBuilder(field.GetSqlName(prefixeTableAliasName)).Append(" ")
                .Append(EnumHelper.GetDataValue<SQLComparisonOperator>(SQLComparisonOperator.Like))
                .Append(" ").Append(value).ToString();
        }

        public static string AddParamConditionWithParameterNameToWhereClause(string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName, SQLComparisonOperator op, string parameterName)
        {
            return AddConditionToWhereClause(whereClause, CreateParamCondition(field, prefixeTableAliasName, op, parameterName));
        }

        /// <summary>
        /// Ajoute à la clause where une condition is null
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ sur le champ is null s'applique</param>
        /// <param name="prefixeTableAliasName">Le préfixe de l'alias de la table du champ</param>
        /// <returns>La clause where</returns>
        public static string AddIsNullConditionToWhereClause(string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName)
        {
            if (field == null)
            {
                return whereClause;
            }
            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }
            StringBuilder sb = new StringBuilder();
            sb.Append(field.GetSqlName(prefixeTableAliasName));
            sb.Append(" IS NULL");
            return AddConditionToWhereClause(whereClause, sb.ToString());
        }

        /// <summary>
        /// Ajoute à la clause where une condition is not null
        /// </summary>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ sur le champ is null s'applique</param>
        /// <param name="prefixeTableAliasName">Le préfixe de l'alias de la table du champ</param>
        /// <returns>La clause where</returns>
        public static string AddIsNotNullConditionToWhereClause(string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName)
        {
            if (field == null)
            {
                return whereClause;
            }
            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }
            StringBuilder sb = new StringBuilder();
            if (!string.IsNullOrEmpty(prefixeTableAliasName))
            {
                sb.Append(field.GetSqlName(prefixeTableAliasName));
            }
            else
            {
                sb.Append(field.SqlName);
            }
            sb.Append(" IS NOT NULL");
            return AddConditionToWhereClause(whereClause, sb.ToString());
        }

        public static string AddInEnumereConditionToWhereClause<T>(string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName, List<T> listeEnumere)
        {
            return InternalAddInEnumereConditionToWhereClause<T>(false, whereClause, field, prefixeTableAliasName, listeEnumere);
        }

        public static string AddInListeCodeConditionToWhereClause(string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName, List<string> listeCode)
        {
            return InternalAddInListeCodeConditionToWhereClause(false, whereClause, field, prefixeTableAliasName, listeCode);
        }

        public static string AddNotInListeCodeConditionToWhereClause(string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName, List<string> listeCode)
        {
            return InternalAddInListeCodeConditionToWhereClause(true, whereClause, field, prefixeTableAliasName, listeCode);
        }

        /// <summary>
        /// Ajoute un In au where
        /// </summary>
        /// <typeparam name="T">Le type de l'enum</typeparam>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ du where à appliquer</param>
        /// <param name="listeEnumere">La liste d'enumeré</param>
        /// <returns>La clause de where</returns>
        public static string AddInEnumereConditionToWhereClause<T>(string whereClause, DataAccessFieldDescription field, List<T> listeEnumere)
        {
            return InternalAddInEnumereConditionToWhereClause<T>(false, whereClause, field, listeEnumere);
        }

        /// <summary>
        /// Ajoute un notIn au where
        /// </summary>
        /// <typeparam name="T">Le type de l'enum</typeparam>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ du where à appliquer</param>
        /// <param name="listeEnumere">La liste d'enumeré</param>
        /// <returns>La clause de where</returns>
        public static string AddNotInEnumereConditionToWhereClause<T>(string whereClause, DataAccessFieldDescription field, List<T> listeEnumere)
        {
            return InternalAddInEnumereConditionToWhereClause<T>(true, whereClause, field, listeEnumere);
        }

        private static string InternalAddInEnumereConditionToWhereClause<T>(bool notIn, string whereClause, DataAccessFieldDescription field, List<T> listeEnumere)
        {
            return InternalAddInEnumereConditionToWhereClause<T>(notIn, whereClause, field, null, listeEnumere);
        }

        /// <summary>
        /// Méthhode générique permettant de créer une clause where avec un in ou un notIn
        /// La méthode prends en compte les listes vides et null pour la liste d'énuméré
        /// </summary>
        /// <typeparam name="T">Le type de l'enum</typeparam>
        /// <param name="notIn">notIn</param>
        /// <param name="whereClause">La clause where</param>
        /// <param name="field">Le champ du where à appliquer</param>
        /// <param name="prefixeTableAliasName">Le préfixe de l'alias de la table du champ</param>
        /// <param name="listeEnumere">La liste d'enumeré</param>
        /// <returns>Une clause where avec in ou notIn</returns>
        private static string InternalAddInEnumereConditionToWhereClause<T>(bool notIn, string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName, List<T> listeEnumere)
        {
            if (field == null)
            {
                return whereClause;
            }

            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }

            if (listeEnumere != null && listeEnumere.Count > 0)
            {
                string condition = null;

                condition = field.GetSqlName(prefixeTableAliasName);

                if (!notIn)
                {
                    condition = condition + " IN (";
                }
                else
                {
                    condition = condition + " NOT IN (";
                }

                List<string> listeParameter = new List<string>();

                for (int i = 0; i < listeEnumere.Count; i++)
                {
                    listeParameter.Add(field.ParameterName + "_" + listeEnumere[i].ToString());

                    if (i != 0)
                    {
                        condition = condition + ", ";
                    }
                    condition = condition + listeParameter[i];
                }
                condition = condition + ") ";
                return AddConditionToWhereClause(whereClause, condition);
            }
            return whereClause;
        }

        private static string InternalAddInListeCodeConditionToWhereClause(bool notIn, string whereClause, DataAccessFieldDescription field, string prefixeTableAliasName, List<string> listeCode)
        {
            if (field == null)
            {
                return whereClause;
            }

            if (whereClause == null)
            {
                throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
            }

            if (listeCode != null && listeCode.Count > 0)
            {
                string condition = null;

                condition = field.GetSqlName(prefixeTableAliasName);

                if (!notIn)
                {
                    condition = condition + " IN (";
                }
                else
                {
                    condition = condition + " NOT IN (";
                }

                List<string> listeCodeInterne = new List<string>();

                for (int i = 0; i < listeCode.Count; i++)
                {
                    listeCodeInterne.Add("'" + listeCode[i].ToString().Replace("'", "''") + "'");

                    if (i != 0)
                    {
                        condition = condition + ", ";
                    }
                    condition = condition + listeCodeInterne[i];
                }
                condition = condition + ") ";
                return AddConditionToWhereClause(whereClause, condition);
            }
            return whereClause;
        }

        private static string GetSqlName(this DataAccessFieldDescription field, string prefixeTableAliasName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(prefixeTableAliasName);
            sb.Append(field.Table.Name);
            sb.Append(".");
            sb.Append(field.Name);
            return sb.ToString();
        }
        #endregion
    }
}
