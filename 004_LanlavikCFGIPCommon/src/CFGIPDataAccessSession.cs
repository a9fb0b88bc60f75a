using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Transactions;
using Lanlavik.CFGIP.Common.DbDescription;
using Lanlavik.Data;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.Common
{
	/// <summary>
	/// Session d'accès aux données CFGIP : la base de la plateforme du contexte courant, dont les erreurs SQL
	/// sont traduites en erreurs CFGIP.
	/// </summary>
	public class CFGIPDataAccessSession : DataAccessSessionBase
	{
		public CFGIPDataAccessSession(BusinessResult businessResult)
			: base(businessResult)
		{
		}

		public CFGIPDataAccessSession(ConnectBase connection, BusinessResult businessResult)
			: base(connection, businessResult)
		{
		}

		public CFGIPDataAccessSession(TransactionScopeOption transactionScopeOption, BusinessResult businessResult)
			: base(transactionScopeOption, businessResult)
		{
		}

		/// <summary>
		/// Crée une commande texte dont les marques {n} reçoivent les noms de colonnes et de paramètres donnés.
		/// Sans nom, le texte est pris tel quel.
		/// </summary>
		public DataAccessCommand CreateSqlCommand(string commandText, params string[] noms)
		{
			if (noms == null || noms.Length == 0)
			{
				return base.CreateSqlCommand(commandText);
			}
			return base.CreateSqlCommand(string.Format(CultureInfo.InvariantCulture, commandText, noms));
		}

		/// <summary>
		/// Connexion à la base de la plateforme du contexte courant.
		/// </summary>
		protected override ConnectBase CreateConnection()
		{
			return ConnectBase.Create();
		}

		protected override void AnalyzeSqlException(SqlException exception, BusinessResult result)
		{
			CFGIPSqlExceptionHandler.Analyze(GetType(), exception, result);
		}
	}
}
