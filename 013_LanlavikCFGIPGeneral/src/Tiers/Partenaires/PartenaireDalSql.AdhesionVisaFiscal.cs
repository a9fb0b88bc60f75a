/*
 * Reads visa-fiscal adhesion data from the VuePartenaireTiersCECVisaFiscal view and checks
 * registre numbers that a partner has given to clients. Each method opens a CFGIPDataAccessSession
 * tied to its BusinessResult, builds SQL text from DbDescription field descriptors and binds the
 * domain id from the ambient ServiceContext. It then maps the rows read into the result and calls
 * Complete only when the result still reports success. The two
 * LireListeAdhesionVisaFiscalPourTiers overloads load adhesion records, one for a set of tiers ids
 * passed as a table-valued parameter and one for a single tiers id. The two registre methods join
 * VueClient to the view on domain and tiers id to look up the client code tied to a given registre
 * number, or to a higher one.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
	using Lanlavik.CFGIP.Common;
	using Lanlavik.CFGIP.Common.DbDescription;
	using Lanlavik.Data;
	using Lanlavik.Data.SqlClient;
	using Lanlavik.Progiciel.ServiceModel;
	using Microsoft.SqlServer.Server;
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Globalization;
	using System.Text;
	using Lanlavik.Data.SqlClient;

	internal static partial class PartenaireDalSql
	{
		/// <summary>
		/// Loads adhesions for several tiers in the current domain. When derniereAdhesionClient is
		/// true, rows are kept only when their DateSignature equals the latest signature date for
		/// the same domain, tiers and partner. If two rows share that latest date, both are
		/// returned.
		/// </summary>
		internal static BusinessResult<List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(Lanlavik.Data.ConnectBase connexion, IList<Guid> listeTiersId, bool derniereAdhesionClient = false)
		{
			BusinessResult<List<AdhesionVisaFiscal>> result = new BusinessResult<List<AdhesionVisaFiscal>>
			{
				Value = new List<AdhesionVisaFiscal>()
			};

			// An empty id list returns the empty, successful result without opening a session.
			// This early return also guarantees that the structured parameter built below has at
			// least one record, which SqlClient requires of a record enumeration.
			if (listeTiersId.Count == 0)
			{
				return result;
			}

			using (var dataAccessSession = new CFGIPDataAccessSession(connexion, result))
			{
				var query = new StringBuilder();
				// {0} is the view and {1} to {8} are the selected columns. The view is aliased
				// Table1 so the optional join and the final WHERE can qualify their columns
				// against it.
				query.AppendLine(String.Format(
					CultureInfo.CurrentCulture,
					@"SELECT Table1.{1}, 
						Table1.{2}, 
						Table1.{3}, 
						Table1.{4}, 
						Table1.{5}, 
						Table1.{6},
						Table1.{7},
						Table1.{8}
						FROM {0} Table1",
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.SqlName,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId.Name,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId.Name,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateResiliation.Name,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature.Name,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetResiliation.Name,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetSignature.Name,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.Name,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.Valide.Name));

				// A derived table Table2 groups the view by domain, tiers and partner and keeps
				// Max(DateSignature) as dateMax. Joining back on all three keys and on
				// DateSignature = dateMax drops older rows. For example, a tiers that signed twice
				// with the same partner keeps only its row with the later signature date.
				if (derniereAdhesionClient)
				{
					query.AppendLine(" JOIN (");
					query.AppendLine(SelectQueryHelper.CreateSelectClause(
						DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId,
						DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId,
						DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId));
					query.AppendLine(String.Format(CultureInfo.CurrentCulture, ", Max({0}) dateMax", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature.SqlName));
					query.AppendLine(String.Format(CultureInfo.CurrentCulture, " FROM {0}", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.SqlName));
					// The subquery is limited to the current domain with the same parameter name
					// as the outer WHERE, so the single value bound at execution covers both.
					query.AppendLine(String.Format(CultureInfo.CurrentCulture, " WHERE {0} = {1}", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId.SqlName, DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId.ParameterName));
					query.AppendLine(String.Format(CultureInfo.CurrentCulture, " GROUP BY {0}, {1}, {2}) Table2", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId.SqlName, DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId.SqlName, DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId.SqlName));
					query.AppendLine(String.Format(CultureInfo.CurrentCulture, " ON Table1.{0} = Table2.{0}", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId.Name));
					query.AppendLine(String.Format(CultureInfo.CurrentCulture, " AND Table1.{0} = Table2.{0}", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId.Name));
					query.AppendLine(String.Format(CultureInfo.CurrentCulture, " AND Table1.{0} = Table2.{0}", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId.Name));
					query.AppendLine(String.Format(CultureInfo.CurrentCulture, " AND Table1.{0} = Table2.dateMax", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature.Name));
				}
				// The inner join on the @ListeTiersId table parameter is what limits the rows to
				// the requested tiers. It comes after the optional Table2 join so that it follows
				// that join's ON conditions in the SQL text.
				query.AppendLine(String.Format(CultureInfo.CurrentCulture, "INNER JOIN @ListeTiersId lti ON lti.Id = Table1.{0}", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId.Name));
				query.AppendLine(String.Format(CultureInfo.CurrentCulture, "WHERE Table1.{0} = {1}", DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId.Name, DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId.ParameterName));

				// The name must match @ListeTiersId in the query text, and TypeName must name the
				// server-side table type the parameter is sent as.
				var paramTable = new SqlParameter("ListeTiersId", SqlDbType.Structured)
				{
					Direction = ParameterDirection.Input,
					TypeName = "CFGIP.GuidList"
				};

				// One single-column SqlDataRecord is built per requested id. All the records share
				// the same metadata array.
				var listeTiersParam = new List<SqlDataRecord>();
				var metarecord = new[] { new SqlMetaData("TiersId", SqlDbType.UniqueIdentifier) };
				foreach (var tierElement in listeTiersId)
				{
					var record = new SqlDataRecord(metarecord);
					record.SetGuid(0, tierElement);
					listeTiersParam.Add(record);
				}
				paramTable.Value = listeTiersParam;

				using (var command = dataAccessSession.CreateSqlCommand(query.ToString()))
				{
					// The domain id comes from the current service context, not from the caller.
					// It fills the DomaineId parameter used in both the outer WHERE and the
					// subquery.
					var context = Lanlavik.Progiciel.ServiceModel.ServiceContext.Current;
					command.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId, context.DomainId);
					command.Parameters.Add(paramTable);
					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// The resiliation dates are read as nullable, while the signature
							// dates, registre number and validity flag are read as required
							// values.
							result.Value.Add(new AdhesionVisaFiscal
							{
								PartenaireCECTiersId = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId),
								DateResiliation = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateResiliation),
								DateSignature = reader.GetValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature),
								DateEffetResiliation = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetResiliation),
								DateEffetSignature = reader.GetValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetSignature),
								NumeroRegistre = reader.GetValue<int>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre),
								TiersId = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId),
								Valide = reader.GetValue<bool>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.Valide)
							});
						}
					}
				}

				// Complete is reached only if no failure was recorded on result during the
				// session. Otherwise the session is disposed without being completed.
				if (result.IsSuccess)
				{
					dataAccessSession.Complete();
				}
			}

			return result;
		}

		/// <summary>
		/// Single-tiers variant with no latest-only option, so every adhesion row of that tiers in
		/// the current domain is returned. Its select list omits TiersId, so each record takes
		/// TiersId from the argument instead.
		/// </summary>
		internal static BusinessResult<List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(Lanlavik.Data.ConnectBase connexion, Guid tiersId)
		{
			BusinessResult<List<AdhesionVisaFiscal>> result = new BusinessResult<List<AdhesionVisaFiscal>>
			{
				Value = new List<AdhesionVisaFiscal>()
			};

			using (var dataAccessSession = new CFGIPDataAccessSession(connexion, result))
			{
				var query = new StringBuilder();
				query.AppendLine(
					SelectQueryHelper.CreateSelectQuery(
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateResiliation,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetResiliation,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetSignature,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.Valide));
				// Both DomaineId and TiersId become parameterized conditions, and the values are
				// bound by name just below.
				query.AppendLine(
					WhereQueryHelper.CreateParamConditionWhereClause(
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId));
				using (var command = dataAccessSession.CreateSqlCommand(query.ToString()))
				{
					var context = ServiceContext.Current;
					command.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId, context.DomainId);
					command.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId, tiersId);
					using (var reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							// TiersId is copied from the method argument because the query does
							// not return that column.
							result.Value.Add(new AdhesionVisaFiscal
							{
								PartenaireCECTiersId = reader.GetGuidValue(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId),
								DateResiliation = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateResiliation),
								DateSignature = reader.GetValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateSignature),
								DateEffetResiliation = reader.GetNullableValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetResiliation),
								DateEffetSignature = reader.GetValue<DateTime>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DateEffetSignature),
								NumeroRegistre = reader.GetValue<int>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre),
								TiersId = tiersId,
								Valide = reader.GetValue<bool>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.Valide)
							});
						}
					}
				}

				if (result.IsSuccess)
				{
					dataAccessSession.Complete();
				}
			}

			return result;
		}

		/// <summary>
		/// Returns the code of a client whose adhesion with the given partner, in the current
		/// domain, carries exactly numeroRegistre. Value stays null when no row matches. If several
		/// rows match, only the first row read is used. The session is opened without an explicit
		/// connection.
		/// </summary>
		internal static BusinessResult<string> EstNumeroRegistreUtilise(Guid partenaireId, int numeroRegistre)
		{
			BusinessResult<string> result = new BusinessResult<string>();

			using (var dataAccessSession = new CFGIPDataAccessSession(result))
			{
				string clientQuery = SelectQueryHelper.CreateSelectQuery(
					DbDescription.CFGIP.VueClient,
					DbDescription.CFGIP.VueClient.Code);
				// The inner join on domain and tiers id keeps only tiers that appear both as
				// clients and in the adhesion view, which is where the client code comes from.
				clientQuery = JoinQueryHelper.AddJoinToQuery(
					clientQuery,
					JoinType.InnerJoin,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal,
					new List<DataAccessFieldDescription>
					{
						DbDescription.CFGIP.VueClient.DomaineId,
						DbDescription.CFGIP.VueClient.TiersId
					},
					new List<DataAccessFieldDescription>
					{
						DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId,
						DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId
					});

				// The conditions cover domain, partner and registre number, so a match means this
				// partner has already given that number to some client.
				string clientWhereQuery = WhereQueryHelper.CreateParamConditionWhereClause(
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre);

				using (var command = dataAccessSession.CreateSqlCommand(clientQuery + clientWhereQuery))
				{
					command.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId, ServiceContext.Current.DomainId);
					command.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId, partenaireId);
					command.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre, numeroRegistre);

					using (var reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							result.Value = reader.GetStringValue(DbDescription.CFGIP.VueClient.Code);
						}
					}
				}
				if (result.IsSuccess)
				{
					dataAccessSession.Complete();
				}
			}

			return result;
		}

		/// <summary>
		/// Finds the highest registre number above numeroRegistre that the partner has given to a
		/// client in the current domain, along with that client's code. When nothing is found, the
		/// result keeps a freshly built value whose fields are left at their defaults.
		/// </summary>
		internal static BusinessResult<ResultatVerificationNumeroRegistreSuperieur> ExisteNumeroRegistreSuperieur(Guid partenaireId, int numeroRegistre)
		{
			BusinessResult<ResultatVerificationNumeroRegistreSuperieur> result = new BusinessResult<ResultatVerificationNumeroRegistreSuperieur> { Value = new ResultatVerificationNumeroRegistreSuperieur() };

			using (var dataAccessSession = new CFGIPDataAccessSession(result))
			{
				string clientQuery = SelectQueryHelper.CreateSelectQuery(
					DbDescription.CFGIP.VueClient,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre,
					DbDescription.CFGIP.VueClient.Code);
				clientQuery = JoinQueryHelper.AddJoinToQuery(
					clientQuery,
					JoinType.InnerJoin,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal,
					new List<DataAccessFieldDescription>
					{
						DbDescription.CFGIP.VueClient.DomaineId,
						DbDescription.CFGIP.VueClient.TiersId
					},
					new List<DataAccessFieldDescription>
					{
						DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId,
						DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.TiersId
					});

				string clientWhereQuery = WhereQueryHelper.CreateParamConditionWhereClause(
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId);
				// The strict greater-than condition is appended with AND after the helper's
				// clause, so the helper's output must end in a condition that can be extended this
				// way.
				clientWhereQuery += String.Format(
					CultureInfo.InvariantCulture,
					" AND {0} > {1} ",
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.SqlName,
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.ParameterName);
				// Sorting in descending order makes the first row read the maximum. For example,
				// with numbers 5, 8 and 12 and numeroRegistre 7, the rows come back as 12 then 8,
				// and 12 is reported.
				clientWhereQuery += String.Format(
					CultureInfo.InvariantCulture,
					" ORDER BY {0} DESC",
					DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre.SqlName);

				using (var command = dataAccessSession.CreateSqlCommand(clientQuery + clientWhereQuery))
				{
					// Parameters are bound by descriptor, so the order of these calls does not
					// have to follow the order of the conditions in the SQL.
					command.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre, numeroRegistre);
					command.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.PartenaireEntrepriseTiersId, partenaireId);
					command.SetParam(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.DomaineId, ServiceContext.Current.DomainId);

					using (var reader = command.ExecuteReader())
					{
						// Only the first, highest row is read. The flag is set together with the
						// code and the number, so a caller can rely on those two only when the
						// flag is true.
						if (reader.Read())
						{
							result.Value.ExisteNumeroRegistreSuperieur = true;
							result.Value.CodeClientConcerne = reader.GetStringValue(DbDescription.CFGIP.VueClient.Code);
							result.Value.NumeroRegistreSuperieur = reader.GetValue<int>(DbDescription.CFGIP.VuePartenaireTiersCECVisaFiscal.NumeroRegistre);
						}
					}
				}
				if (result.IsSuccess)
				{
					dataAccessSession.Complete();
				}
			}

			return result;
		}
	}
}
