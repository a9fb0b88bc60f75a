using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Data.Authentication;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Progiciel.Startup.CommandLineInputProviders
{
	/// <summary>
	/// Entrées de l'initialisation d'un domaine au démarrage en ligne de commande : sans saisie, comme
	/// <see cref="ByCodeInitializationInputProvider"/>. La ligne de commande ne donnant ni licence ni instance
	/// SQL Server, aucun domaine n'est créé : sans domaine, le démarrage s'arrête.
	/// </summary>
	public class CommandLineInitializationInputProvider : IInitializationInputProvider
	{
		public static ObjectDescription<CommandLineInitializationInputProvider> Description = new
			ObjectDescription<CommandLineInitializationInputProvider>(ObjectScope.Application);

		public DomainCreationResponse GetDomainCreationMode(out BusinessResult br)
		{
			br = new BusinessResult();
			return DomainCreationResponse.Empty;
		}

		public DomainInitializationInfo GetDomainInitializationInfo(UsersManagementMode usersManagementMode, out BusinessResult br)
		{
			br = new BusinessResult();
			return null;
		}

		public string GetCurrentSqlServerInstance(IEnumerable<SqlServerInstance> sqlServerInstanceList, out BusinessResult br)
		{
			br = new BusinessResult();
			return null;
		}

		public void ActivateFunctions(UserDirectoryInfo userDirectoryInfo)
		{
		}
	}
}
