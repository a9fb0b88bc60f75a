using System;
using System.Collections.Generic;
using System.Data;

using Lanlavik.Data.SqlClient;
using Lanlavik.Progiciel.Data.SqlClient;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Data
{
	public static class ParameterStorageAccessor
	{
		/// <summary>
		/// Crée un parametre avec ses propriétés
		/// </summary>
		/// <param name="concept">Clé du paramètre</param>
		/// <param name="conceptValue">Valeur du paramètre</param>
		/// <param name="properties">Propriétés à ajouter</param>
		/// <returns>Resultat de la création</returns>
		public static BusinessResult<Guid> CreateParameter(string concept, string conceptValue, Dictionary<string, string> properties)
		{
			// Errors are recorded in result by the session; the transaction is completed only on
			// success.
			var result = new BusinessResult<Guid>();

			using (var session = new DataAccessSession(result))
			{
				using (DataTable tableValues = new DataTable("tableValues"))
				{
					tableValues.Locale = System.Globalization.CultureInfo.InvariantCulture;

					tableValues.Columns.Add("DomainId", typeof(long));
					tableValues.Columns.Add("PropertyId", typeof(Guid));
					tableValues.Columns.Add("Id", typeof(Guid));
					tableValues.Columns.Add("Key", typeof(string));
					tableValues.Columns.Add("Value", typeof(string));

					var conceptId = Guid.NewGuid();

					// Ajout du concept
					tableValues.Rows.Add(ServiceContext.Current.DomainId, conceptId, conceptId, concept, conceptValue);
					
					// Ajout des propriétés
					foreach (var item in properties)
					{
						var id = Guid.NewGuid();
						tableValues.Rows.Add(ServiceContext.Current.DomainId, id, conceptId, item.Key, item.Value);
					}

					using (var query = session.CreateStoredProcCommand("[IP].[PSInsertParameter]"))
					{
						// The table is passed as a table-valued parameter of type
						// IP.TypeTableParameterValues; its columns must keep this order and type.
						query.SetParam("@etValues", tableValues, "IP.TypeTableParameterValues");
						query.ExecuteNonQuery();

						// On failure Guid.Empty is returned and the session is left incomplete.
						if (result.IsSuccess)
							result.Value = conceptId;
						else
							result.Value = Guid.Empty;
					}

					if (result.IsSuccess)
						session.Complete();
				}
			}
			return result;
		}

		/// <summary>
		/// Récupère les parametres via l'id
		/// </summary>
		/// <param name="id">Guid du paramètre</param>
		/// <returns>Resultat du contenu du paramètre</returns>
		public static BusinessResult<ParametersIP> GetParameters(string concept, Guid id)
		{
			var result = new BusinessResult<ParametersIP>();
			
			using (var session = new DataAccessSession(result))
			{
			// Returns the concept row and its property rows for the given parent id in the current
			// domain.
			const string query = @"SELECT Code, Value from IP.FTParameterAllParameters(@eDomainId, @eParentId)";

				using (DataAccessCommand command = session.CreateSqlCommand(query))
				{
				command.SetParam("@eDomainId", ServiceContext.Current.DomainId.ToString(System.Globalization.CultureInfo.InvariantCulture));
				command.SetParam("@eParentId", id.ToString());

					using (var reader = command.ExecuteReader())
					{
					ParametersIP parameters = new ParametersIP();
						while (reader.Read())
						{
							var conceptProperty = reader.IsDBNull(0) ? (string)null : reader.GetString(0);
							var conceptValue = reader.IsDBNull(1) ? (string)null : reader.GetString(1);

							// On vérifie que l'on a bien un code
							if (!string.IsNullOrEmpty(conceptProperty))
							{
								// Ordinal match: the row whose code equals concept is the concept
								// itself; any other code is a property.
								if (string.Equals(conceptProperty, concept, StringComparison.Ordinal))
								{
									parameters.ConceptProperty = conceptProperty;
									parameters.ConceptValue = conceptValue;
								}
								else
								{
									// Dictionary.Add throws when two rows share a property code.
									parameters.Properties.Add(conceptProperty, conceptValue);
								}
							}
						}

					// Il faut vérifier que l'on a bien récupérer le conceptKey et que c'est bien celui qui est en cours demandé car il peut retourner null
					if (!string.IsNullOrEmpty(parameters.ConceptProperty) && string.Equals(parameters.ConceptProperty, concept, StringComparison.Ordinal))
						result.Value = parameters;		
					}
				}
				if (result.IsSuccess)
					session.Complete();
			}
			return result;
		}


		/// <summary>
		/// Récupérer les ids d'un parametre de ce domaine
		/// </summary>
		/// <param name="concept">Clé du paramètre</param>
		/// <returns>Resultat  dul'id d'un paramètre</returns>
		public static BusinessResult<List<Guid>> GetParametersId(string concept)
		{
			BusinessResult<List<Guid>> result = new BusinessResult<List<Guid>>();

			// Starts with an empty list so a missing concept returns no ids rather than null.
			result.Value = new List<Guid>();

			using (var session = new DataAccessSession(result))
			{
				const string query = @"SELECT Id from IP.FTParameterID (@eDomainId, @eCode)";

				using (DataAccessCommand command = session.CreateSqlCommand(query))
				{
					command.SetParam("@eDomainId", ServiceContext.Current.DomainId.ToString(System.Globalization.CultureInfo.InvariantCulture));
					command.SetParam("@eCode", concept);

					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// Throws when the Id column is NULL.
							result.Value.Add(reader.GetGuid(0));
						}
					}
				}
				if (result.IsSuccess)
					session.Complete();
			}
			return result;
		}

		/// <summary>
		/// Suppression d'un parametre IP
		/// </summary>
		/// <param name="conceptId"> Id du concept</param>
		/// <returns>Resultat de la suppression</returns>
		public static BusinessResult Delete(Guid conceptId)
		{
			var result = new BusinessResult();

			using (var session = new DataAccessSession(result))
			{
				using (var query = session.CreateStoredProcCommand("[IP].[PSDeleteParameter]"))
				{
					// Deletes the parameter whose parent id is conceptId in the current domain.
					query.SetParam("@eDomainId", ServiceContext.Current.DomainId);
					query.SetParam("@eParentId", conceptId);
					query.ExecuteNonQuery();
				}

				if (result.IsSuccess)
					session.Complete();
			}
			return result;
		}
	}
}
