using System;
using System.Linq;
using System.Text;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.Data
{
	/// <summary>
	/// Classe statique permettant de générer des requêtes pour l'accès SQL
	/// </summary>
	public static class InsertQueryHelper
	{
        /// <summary>
        /// Cette méthode permet de créer automatiquement une requête d'insert sur ds champs spécifiés
        /// </summary>
        /// <param name="table">Table à utiliser</param>
        /// <param name="fields">Champs à utiliser</param>
        /// <returns>Requête SQL</returns>
        public static string CreateInsertQuery(this DataAccessTableDescriptionBase table, params DataAccessFieldDescription[] fields)
        {
			// Default form lists the parameter names in a VALUES clause.
			return CreateInsertQuery(table,true, fields);			
        }

		/// <summary>
		/// Cette méthode permet de créer automatiquement une requête d'insert sans les valeurs sur les champs spécifiés
		/// </summary>
		/// <param name="table">Table à utiliser</param>
		/// <param name="fields">Champs à utiliser</param>
		/// <returns>Requête SQL</returns>
		public static string CreateInsertQueryWithoutValues(DataAccessTableDescriptionBase table, params DataAccessFieldDescription[] fields)
		{
			// Emits only the column list, e.g. for a following SELECT.
			return CreateInsertQuery(table, false,fields);
		}

		private static string CreateInsertQuery(DataAccessTableDescriptionBase table,bool withValues, params DataAccessFieldDescription[] fields)
		{
			if (table == null)
			{
				throw new ArgumentNullException("table", "Le paramètre de la table est invalide.");
			}

			// At least one field is required, since "INSERT INTO t ()" is invalid SQL.
			if (fields.Length == 0)
			{
				throw new ArgumentNullException("fields", "Il faut au moins un champ pour l’insertion.");
			}

			StringBuilder query = new StringBuilder();
			StringBuilder fieldsPart = new StringBuilder();
			StringBuilder parametersPart = new StringBuilder();

			// Columns and parameters are built in the same order, so each value matches its
			// column.
			foreach (DataAccessFieldDescription field in fields)
			{
				if (fieldsPart.Length != 0)
				{
					fieldsPart.Append(", ");
				}
				fieldsPart.Append(field.SqlName);

				if (withValues)
				{
					if (parametersPart.Length != 0)
					{
						parametersPart.Append(", ");
					}
					parametersPart.Append(field.ParameterName);
				}
			}

			query.Append("INSERT INTO ");
			query.Append(table.SqlName);
			query.Append(" (");
			query.Append(fieldsPart.ToString());
			query.Append(")");

			if (withValues)
			{
				// Example: fields A and B give "INSERT INTO T (A, B) VALUES (@A, @B)", depending
				// on each field's names.
				query.Append(" VALUES (");
				query.Append(parametersPart.ToString());
				query.Append(")");
			}

			return query.ToString();
		}
	}
}
