/*
 * Reads the table name and contents of each meta table row that is not obsolete and is visible,
 * and returns them in a BusinessResult. The SQL text is built from the DbDescription column
 * definitions, and the filter values are passed as command parameters. The data access session
 * opened on the result is completed only while the result is still successful.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.Common.CafilContentCompat;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Production
{
	/// <summary>
	/// Classe de persistance des metabase
	/// </summary>
	internal class MetaBaseDalSql
	{
		#region méthodes de lecture

		public BusinessResult<List<MetaTable>> LireListeMetaTable()
		{
			// The loop adds straight into result.Value, so this helper must return a result whose
			// list already exists.
			var result = DalHelper.GetInstanceList<MetaTable>();

			string select = SelectQueryHelper.CreateSelectClause(DbDescription.CFGIP_MTB.MetaTable.Contents, DbDescription.CFGIP_MTB.MetaTable.TableName);
			select = SelectQueryHelper.AddFromClauseToSelectClause(select, DbDescription.CFGIP_MTB.MetaTable);
			// Both conditions are parameter placeholders. Their values, 0 for Obsolescence and 1
			// for Visible, are set on the command below, so the parameters set there must match
			// these columns.
			string where = WhereQueryHelper.CreateParamConditionWhereClause(DbDescription.CFGIP_MTB.MetaTable.Obsolescence);
			where = WhereQueryHelper.AddParamConditionToWhereClause(where, DbDescription.CFGIP_MTB.MetaTable.Visible);

			using (new CFGIPDataAccessSession(result))
			{
				using (DataAccessCommand cmd = CurrentDataAccessSession.CreateSqlCommand(select + where))
				{
					cmd.SetParam(DbDescription.CFGIP_MTB.MetaTable.Obsolescence, 0);
					cmd.SetParam(DbDescription.CFGIP_MTB.MetaTable.Visible, 1);
					using (var reader = cmd.ExecuteReader())
					{
						while (reader.Read())
						{
							result.Value.Add(new MetaTable
							{
								TableName = reader.GetStringValue(DbDescription.CFGIP_MTB.MetaTable.TableName),
								Contents = reader.GetStringValue(DbDescription.CFGIP_MTB.MetaTable.Contents),
							});
						}
					}
				}

				if (result.IsSuccess)
					CurrentDataAccessSession.Complete();
			}
			return result;
		}

		#endregion 
	}
}
