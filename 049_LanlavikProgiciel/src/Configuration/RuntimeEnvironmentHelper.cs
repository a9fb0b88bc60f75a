using System;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Environnement d'exécution de l'application, lu dans la variable d'environnement IP.Test.RuntimeEnvironment :
	/// absente, vide ou PROD pour la production, PREPROD pour la préproduction, DEV pour le développement ; toute
	/// autre valeur désigne un environnement de test (la règle que suit aussi <c>ApplicationBase</c>).
	/// </summary>
	public static class RuntimeEnvironmentHelper
	{
		/// <summary>
		/// Nom de la variable d'environnement.
		/// </summary>
		public const string VariableName = "IP.Test.RuntimeEnvironment";

		private static string RuntimeEnvironment
		{
			get { return EnvironmentVariableHelper.Get(VariableName); }
		}

		private static bool Is(string environment)
		{
			return string.Equals(RuntimeEnvironment, environment, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Vrai en production.
		/// </summary>
		public static bool IsProductionEnvironment
		{
			get { return string.IsNullOrEmpty(RuntimeEnvironment) || Is("PROD"); }
		}

		/// <summary>
		/// Vrai en préproduction.
		/// </summary>
		public static bool IsPreProductionEnvironment
		{
			get { return Is("PREPROD"); }
		}

		/// <summary>
		/// Vrai en développement.
		/// </summary>
		public static bool IsDevEnvironment
		{
			get { return Is("DEV"); }
		}

		/// <summary>
		/// Vrai en test : tout autre environnement que la production, la préproduction et le développement.
		/// </summary>
		public static bool IsTestEnvironment
		{
			get { return !IsProductionEnvironment && !IsPreProductionEnvironment && !IsDevEnvironment; }
		}
	}
}
