using System;
using Lanlavik.Data.SqlClient;

namespace Lanlavik.CFGIP.Common.CafilContentCompat
{
	/// <summary>
	/// Accès à la session d'accès aux données ouverte sur le thread (la plus récente), pour le code qui ne
	/// garde pas la session qu'il ouvre.
	/// </summary>
	public static class CurrentDataAccessSession
	{
		/// <summary>
		/// Crée une commande texte dans la session en cours.
		/// </summary>
		public static DataAccessCommand CreateSqlCommand(string commandText)
		{
			return Session.CreateSqlCommand(commandText);
		}

		/// <summary>
		/// Valide la transaction de la session en cours.
		/// </summary>
		public static void Complete()
		{
			Session.Complete();
		}

		private static DataAccessSessionBase Session
		{
			get
			{
				DataAccessSessionBase session = DataAccessSessionBase.Current;
				if (session == null)
				{
					throw new InvalidOperationException("No data access session is open on this thread.");
				}
				return session;
			}
		}
	}
}
