using Lanlavik.Progiciel.Data;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Lanlavik.Data;

namespace Lanlavik.Data
{
    /// <summary>
    /// Helpers that build SQL text by concatenation; condition, field and value strings are
    /// inserted verbatim, so values should go through parameters.
    /// </summary>
    public static class FonctionsBaseSQL
    {
        #region Méthodes VerifierValiditeConnexion
        /// <summary>
        /// Vérifie la validité de la connexion passée en paramètre.
        /// </summary>
        /// <param name="connexion">Connexion à vérifier.</param>
        /// <exception cref="ArgumentException">
        /// <para>Levée si une ou plusieurs conditions sont relevées :</para>
        /// <para>La connexion est nulle.</para>
        /// <para>La connexion est fermée.</para>
        /// </exception>
        public static void VerifierValiditeConnexion(Connect connexion)
        {
            if (connexion == null)
            {
                throw new ArgumentNullException("connexion", "connexion == null");
            }

            // A connection that exists but is not Open is rejected like a missing one.
            if (connexion.CurrentConnection == null || connexion.CurrentConnection.State != ConnectionState.Open)
            {
                throw new ArgumentException("connexion.CurrentConnection.State != System.Data.ConnectionState.Open");
            }
        }
        #endregion

        /// <summary>
        /// Ajoute une condition à une clause WHERE.
        /// </summary>
        /// <param name="clauseWhere">Clause WHERE de la commande SQL</param>
        /// <param name="condition">Condition ajoutée à la clause WHERE de la commande SQL.</param>
        /// <remarks>Met la condition entre parenthèses.</remarks>
        public static string AjoutConditionClauseWhere(string clauseWhere, string condition)
        {
            if (string.IsNullOrEmpty(condition))
                return clauseWhere;

            if (string.IsNullOrEmpty(clauseWhere))
                return " WHERE (" + condition + ")";
            
            // For example, " WHERE (A=1)" plus "B=2" gives " WHERE (A=1) AND (B=2)".
            return clauseWhere + " AND (" + condition + ")";
        }

        /// <summary>
        /// Ajoute une condition à une clause WHERE.
        /// </summary>
        /// <param name="commandeSQL">Commande SQL</param>
        /// <param name="sqlCondition">Condition ajoutée à la clause WHERE de la commande SQL.</param>
        /// <param name="sqlParameter">Paramètre</param>
        /// <param name="sqlValue">Valeur de la méthode</param>
        public static void AjoutConditionClauseWhere(SqlCommand commandeSQL, string sqlCondition, SqlParameter sqlParameter, object sqlValue)
        {
            // The condition must end just before the parameter, e.g. "Id = " with @Id gives "(Id =
            // @Id)".
            commandeSQL.CommandText = AjoutConditionClauseWhere(commandeSQL.CommandText, sqlCondition + sqlParameter.ParameterName);
            sqlParameter.Value = sqlValue;
            commandeSQL.Parameters.Add(sqlParameter);
        }

        /// <summary>
        /// Ajoute une condition à une clause WHERE.
        /// </summary>
        /// <param name="commandeSQL">Commande SQL</param>
        /// <param name="sqlCondition">Condition ajoutée à la clause WHERE de la commande SQL.</param>
        /// <param name="sqlParameter">Paramètre</param>
        /// <param name="sqlValue">Valeur de la méthode</param>
        public static void AjoutConditionClauseWhereDebut(SqlCommand commandeSQL, string sqlCondition, SqlParameter sqlParameter, object sqlValue)
        {
            // Appends a new WHERE to the command text, whatever it already contains; meant for a
            // command that has no WHERE yet.
            commandeSQL.CommandText += AjoutConditionClauseWhere(string.Empty, sqlCondition + sqlParameter.ParameterName);
            sqlParameter.Value = sqlValue;
            commandeSQL.Parameters.Add(sqlParameter);
        }

        /// <summary>
        /// Ajoute une condition à une clause WHERE.
        /// </summary>
        /// <param name="condition">Condition ajoutée à la clause WHERE de la commande SQL.</param>
        /// <remarks>
        /// Met la condition entre parenthèses.
        /// </remarks>
        public static string AjoutConditionClauseWhere(string condition)
        {
            return AjoutConditionClauseWhere(string.Empty, condition);
        }

        /// <summary>
        /// Ajoute une condition à une clause WHERE.
        /// </summary>
        /// <param name="clauseWhere">Clause WHERE de la commande SQL</param>
        /// <param name="condition">Condition ajoutée à la clause WHERE de la commande SQL.</param>
        /// <remarks>Met la condition entre parenthèses.</remarks>
        /// <seealso cref="AjoutConditionClauseWhere(string, string)"/>
        public static void AjoutConditionClauseWhere(StringBuilder clauseWhere, string condition)
        {
            if (string.IsNullOrEmpty(condition))
                return;
            
            // An empty builder receives the WHERE keyword; any other content is taken to be a
            // WHERE clause already.
            if (clauseWhere.IsEmpty())
            {
                clauseWhere.Append(" WHERE (");
                clauseWhere.Append(condition);
                clauseWhere.Append(")");
            }
            else
            {
                clauseWhere.Append(" AND (");
                clauseWhere.Append(condition);
                clauseWhere.Append(")");
            }
        }

        #region Méthode AjoutConditionClauseSet
        /// <summary>
        /// Ajoute une condition à une clause SET.
        /// </summary>
        /// <param name="champ">Nom du champ</param>
        /// <param name="valeur">Valeur insérée dans le champ</param>
        /// <param name="clauseSet">Clause SET de la commande SQL</param>
        public static void AjoutConditionClauseSet(string champ, string valeur, string clauseSet)
        {
            if (string.IsNullOrEmpty(champ) || string.IsNullOrEmpty(valeur))
                return;

            // The string is a by-value copy, so this overload's result never reaches the caller.
            if (string.IsNullOrEmpty(clauseSet))
                clauseSet = " SET " + champ + "=" + valeur;
            else
                clauseSet = clauseSet.Replace("SET ", "SET " + champ + "=" + valeur + ",");
        }

        /// <summary>
        /// Ajoute une condition à une clause SET.
        /// </summary>
        /// <param name="champ">Nom du champ</param>
        /// <param name="valeur">Valeur insérée dans le champ</param>
        /// <param name="clauseSet">Clause SET de la commande SQL</param>
        public static void AjoutConditionClauseSet(string champ, string valeur, StringBuilder clauseSet)
        {
            if (string.IsNullOrEmpty(champ) || string.IsNullOrEmpty(valeur))
                return;

            if (clauseSet.IsEmpty())
            {
                clauseSet.Append(" SET ");
                clauseSet.Append(champ);
                clauseSet.Append("=");
                clauseSet.Append(valeur);
            }
            else
            {
                // New fields go right after "SET ", so the last field added comes first: adding A
                // then B gives " SET B=@B,A=@A".
                clauseSet.Replace("SET ", "SET " + champ + "=" + valeur + ",");
            }
        }
        #endregion

        #region Méthodes AjouterChampDansClauseValue
        /// <summary>
        /// Ajoute un champ à la clause VALUES
        /// </summary>
        /// <param name="valeur">Valeur de la clause</param>
        /// <param name="clauseValues">Clause VALUES</param>
        public static void AjouterChampDansClauseValue(string valeur, StringBuilder clauseValues)
        {
            //Génération du paramètre d'insertion de la propriété si elle est renseignée
            if (string.IsNullOrEmpty(valeur))
                return;

            if (clauseValues.IsEmpty())
            {
                clauseValues.Append(" VALUES (");
                clauseValues.Append(valeur);
                clauseValues.Append(")");
            }
            else
            {
                // Inserts before the closing parenthesis: " VALUES (@A)" becomes " VALUES (@A,
                // @B)".
                clauseValues.Insert(clauseValues.Length - 1, ", " + valeur);
            }
        }
        #endregion

        #region Methode AjouterChampDansClauseChamps
        public static void AjouterChampDansClauseChamps(string champ, StringBuilder clauseChamps)
        {
            //Génération des noms des champs insérés si une propriété a une valeur
            if (string.IsNullOrEmpty(champ))
                return;

            if (clauseChamps.IsEmpty())
            {
                clauseChamps.AppendFormat(" ({0})", champ);
            }
            else
            {
                // Same insertion before ")": " (A)" becomes " (A, B)", which keeps the field order
                // in step with the values.
                clauseChamps.Insert(clauseChamps.Length - 1, ", " + champ);
            }
        }
        #endregion


        /// <summary>
        /// Ajoute un champ dans une requête d'insertion
        /// </summary>
        /// <param name="nomChamp">Nom du champ</param>
        /// <param name="valeur">Valeur du champ</param>
        /// <param name="parametre">Paramètre</param>
        /// <param name="sqlParameters">Collection de paramètres pour une requête SQL</param>
        /// <param name="clauseChamps">Clause chame d'une requête ou les champs vont être rajoutés</param>
        /// <param name="clauseValues">Clause de valeurs d'une requête ou les valeurs vont être rajoutés</param>
        public static void AjouterChampDansRequeteInsert(string nomChamp, object valeur, SqlParameter parametre,
            SqlParameterCollection sqlParameters, StringBuilder clauseChamps, StringBuilder clauseValues)
        {
            // Null and Guid.Empty fields are left out, so the column takes its database default.
            if (valeur != null && !valeur.Equals(Guid.Empty))
            {
                FonctionsBaseSQL.AjouterChampDansClauseChamps(nomChamp, clauseChamps);
                FonctionsBaseSQL.AjouterChampDansClauseValue(parametre.ParameterName, clauseValues);
                // A new parameter is built from the template's name and type, so the same template
                // can be reused across commands.
                var sqlparametre = new SqlParameter(parametre.ParameterName, parametre.SqlDbType) { Value = valeur };

                sqlParameters.Add(sqlparametre);
            }
        }

        /// <summary>
        /// Ajoute un champ dans une requête d'update
        /// </summary>
        /// <param name="nomChamp">Nom du champ</param>
        /// <param name="valeur">Valeur du champ</param>
        /// <param name="parametre">Paramètre</param>
        /// <param name="sqlParameters">Collection de paramètres pour une requête SQL</param>
        /// <param name="clauseSet">Clause SET de la commande SQL</param>
        public static void AjouterChampDansRequeteUpdate(string nomChamp, object valeur, SqlParameter parametre,
            SqlParameterCollection sqlParameters, StringBuilder clauseSet)
        {
            // Guid.Empty is written as NULL on update, while an insert would skip it.
            if (valeur != null && valeur.Equals(Guid.Empty))
            {
                valeur = null;
            }

            // Unlike insert, the field is always set, and a null value writes DBNull.
            FonctionsBaseSQL.AjoutConditionClauseSet(nomChamp, parametre.ParameterName, clauseSet);
            var sqlparametre = new SqlParameter(parametre.ParameterName, parametre.SqlDbType);

            if (valeur != null)
                sqlparametre.Value = valeur;
            else
                sqlparametre.Value = DBNull.Value;

            sqlParameters.Add(sqlparametre);
        }
    }
}
