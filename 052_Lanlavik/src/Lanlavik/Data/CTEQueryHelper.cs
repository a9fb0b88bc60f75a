/*
 * Builds the text of a SQL WITH clause from plain strings. CreateCTEQuery opens the clause with
 * one named expression and its column list. AppendCTEQuery takes a string built that way and adds
 * more expressions, so calls start with CreateCTEQuery and chain through AppendCTEQuery. The
 * caller appends the main query after the returned text.
 */
using System;
using System.Text;

namespace Lanlavik.Data
{
    public static class CTEQueryHelper
    {
        /// <param name="cteName">Nom de la CTE</param>
        /// <param name="selectQuery">Requête de sélection de la CTE</param>
        /// <param name="arrayFields">Nom des champs (alias)</param>
        public static string CreateCTEQuery(string cteName, string selectQuery, params string[] arrayFields)
        {
            // Empty strings are rejected just like null ones, each with an ArgumentNullException
            // that names the parameter.
            if (string.IsNullOrEmpty(cteName))
            {
                throw new ArgumentNullException("cteName", "Nom de la CTE vide.");
            }
            if (string.IsNullOrEmpty(selectQuery))
            {
                throw new ArgumentNullException("selectQuery", "Requête de sélection de la CTE vide.");
            }
            if (arrayFields.Length == 0)
            {
                throw new ArgumentNullException("arrayFields", "Liste des champs vide.");
            }

            StringBuilder cteQuery = new StringBuilder();
            // Example: name T, query SELECT 1,2 and fields a and b give WITH T(a,b) AS (, then a
            // line break, then SELECT 1,2).
            cteQuery.AppendFormat("WITH {0}(", cteName);
            cteQuery.Append(string.Join(",", arrayFields));
            cteQuery.AppendLine(") AS (");
            cteQuery.AppendFormat("{0})", selectQuery);
            return cteQuery.ToString();
        }

        public static string AppendCTEQuery(string cteQuery, string cteName, string selectQuery, params string[] arrayFields)
        {
            if (string.IsNullOrEmpty(cteName))
            {
                throw new ArgumentNullException("cteName", "Nom de la CTE vide.");
            }
            if (string.IsNullOrEmpty(selectQuery))
            {
                throw new ArgumentNullException("selectQuery", "Requête de sélection de la CTE vide.");
            }
            if (arrayFields.Length == 0)
            {
                throw new ArgumentNullException("arrayFields", "Liste des champs vide.");
            }

            StringBuilder queryBuilder = new StringBuilder(cteQuery);
            // The comma and line break separate this expression from the previous one. No WITH is
            // written, since cteQuery already opens with it.
            queryBuilder.AppendLine(",");
            queryBuilder.AppendFormat("{0}(", cteName);
            queryBuilder.Append(string.Join(",", arrayFields));
            queryBuilder.AppendLine(") AS (");
            queryBuilder.AppendFormat("{0})", selectQuery);
            return queryBuilder.ToString();
        }
    }
}
