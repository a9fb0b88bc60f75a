using System;
using System.Linq;
using System.Text;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.Data
{
	/// <summary>
	/// Classe statique permettant de générer des requêtes pour l'accès SQL
	/// </summary>
	public static class DeleteQueryHelper
	{
		/// <summary>
		/// Cette méthode permet de créer automatiquement une requête de delete
		/// </summary>
		/// <param name="table">Table à utiliser</param>
		/// <param name="whereClause">Clause WHERE</param>
		/// <returns>Requête SQL</returns>
		public static string CreateDeleteQuery(DataAccessTableDescriptionBase table, string whereClause)
		{
			// A WHERE clause is required so this overload never emits an unfiltered delete.
			if (string.IsNullOrEmpty(whereClause))
			{
				throw new ArgumentNullException("whereClause", "Le paramètre de la clause where est invalide.");
			}

			StringBuilder query = new StringBuilder();

			// The empty field list yields only "DELETE FROM table"; whereClause is appended after
			// a space and must include the WHERE keyword itself.
			query.Append(CreateDeleteQuery(table, new DataAccessFieldDescription[] { }));
			query.Append(" ");
			query.Append(whereClause);

			return query.ToString();
		}

		/// <summary>
		/// Cette méthode permet de créer automatiquement une requête de delete
		/// </summary>
		/// <param name="fields">Champs à utiliser</param>
		/// <returns>Requête SQL</returns>
		public static string CreateDeleteQuery(DataAccessTableDescriptionBase table, params DataAccessFieldDescription[] fields)
		{
			if (table == null)
			{
				throw new ArgumentNullException("table", "Le paramètre de la table est invalide.");
			}

			StringBuilder query = new StringBuilder();

			query.Append(CreateDeleteClause(table));

			// With no fields the statement has no WHERE and removes every row of the table.
			if (fields.Length > 0)
			{
				string whereClause = string.Empty;

				// Each field adds an equality on its parameter, combined by WhereQueryHelper.
				foreach (DataAccessFieldDescription field in fields)
				{
					whereClause = WhereQueryHelper.AddParamConditionToWhereClause(whereClause, field, Lanlavik.Data.SqlClient.SQLComparisonOperator.Equal);
				}

				query.Append(whereClause);
			}

			return query.ToString();
		}

		private static string CreateDeleteClause(DataAccessTableDescriptionBase table)
		{
			StringBuilder query = new StringBuilder();

			query.Append("DELETE FROM ");
			query.Append(table.SqlName);

			return query.ToString();
		}
	}
}
