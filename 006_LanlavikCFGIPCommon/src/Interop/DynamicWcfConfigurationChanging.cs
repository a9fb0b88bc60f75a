using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Lanlavik.Runtime.InteropServices.Serialization;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.Common.Interop
{
	/// <summary>
	/// Classe gérant les changements de configuration des services WCF
	/// </summary>
	public class DynamicWcfConfigurationChanging : IServiceProviderManagementWcfEvents
	{
		/// <summary>
		/// Verrou de synchronisation
		/// </summary>
		private static object _lock = new object();

		/// <summary>
		/// Contexte de Configuration actuel du WCF\BLService\IHM
		/// </summary>
		public ConfigurationType CurrentConfigurationType
		{
			get;
			set;
		}

		/// <summary>
		/// Actualisation de l'adresse Ip
		/// </summary>
		public string SocketReseau
		{
			get;
			set;
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="currentConfigurationType"></param>
		/// <param name="socketReseau"></param>
		public DynamicWcfConfigurationChanging(ConfigurationType currentConfigurationType, string socketReseau)
		{
			CurrentConfigurationType = currentConfigurationType;
			SocketReseau = socketReseau;
		}

		/// <summary>
		/// Methode de rappel appelé lorsque le chargement de la configuration est démarré.
		/// </summary>
		/// <param name="deploymentGroupConfiguration"></param>
		public void ClientConfigurationConfigLoading(IEnumerable<DeploymentGroupConfig> deploymentGroupConfiguration)
		{
			
			// With no address given, the loaded configuration is left as it is.
			if (!string.IsNullOrEmpty(SocketReseau))
			{
				// The lock is static, so every instance shares it and concurrent configuration
				// loads rewrite addresses one at a time.
				lock (_lock)
				{
					// Only the WAN client configuration is redirected; any other type keeps the
					// addresses from its configuration file.
					if (CurrentConfigurationType == ConfigurationType.WindowsWcfClientWan)
					{
						foreach (DeploymentGroupConfig item in deploymentGroupConfiguration)
						{
							// Every deployment group gets the same address, overwriting whatever
							// each one had.
							item.MachineAddress = SocketReseau;
						}
					}
				}				
			}
		}

		/// <summary>
		/// Methode de rappel appelé en cas de erreur non gérée lors de l'appelle d'un service WCF.
		/// </summary>
		/// <param name="ex"></param>
		public void UnhandledServiceException(UnhandledServiceException ex)
		{
		}
	}
}
