using System;

namespace Lanlavik.Configuration
{
	/// <summary>
	/// Paramètres d'installation des tests : un test (un utilisateur d'un test de charge) lit son propre
	/// fichier de paramètres d'installation au lieu de <see cref="SetupParametersProvider.FileName"/>.
	/// </summary>
	public static class UnitTestSetupParametersHelper
	{
		/// <summary>
		/// Exécute <paramref name="action"/> avec les paramètres d'installation lus dans le fichier
		/// <paramref name="fileName"/> du répertoire <see cref="SetupInformations.SetupConfigDirectory"/> ;
		/// le fichier lu auparavant est repris ensuite, même si l'action échoue.
		/// </summary>
		public static void ChangeSetupParametersConfigFileName(string fileName, Action action)
		{
			if (action == null)
			{
				throw new ArgumentNullException("action");
			}

			string previousFileName = SetupParametersProvider.CurrentFileName;
			SetupParametersProvider.CurrentFileName = fileName;
			ReloadSetupParameters();
			try
			{
				action();
			}
			finally
			{
				SetupParametersProvider.CurrentFileName = previousFileName;
				ReloadSetupParameters();
			}
		}

		/// <summary>
		/// Oublie les valeurs déjà lues : elles sont relues dans le fichier courant au prochain accès.
		/// </summary>
		private static void ReloadSetupParameters()
		{
			SetupParameters.Default.Reload();
			SetupParameters.Default.Client.Reload();
			SetupParameters.Default.Service.Reload();
			SetupParameters.Default.Diagnostic.Reload();
		}
	}
}
