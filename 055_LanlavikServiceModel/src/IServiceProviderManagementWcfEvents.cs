using System.Collections.Generic;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Observateur du chargement de la configuration WCF d'un <see cref="ServiceProvider"/>
	/// </summary>
	public interface IServiceProviderManagementWcfEvents : IServiceProviderManagementEvents
	{
		/// <summary>
		/// Appelé pendant le chargement de la configuration cliente : l'observateur peut changer l'adresse
		/// des groupes de déploiement avant la création des canaux.
		/// </summary>
		/// <param name="deploymentGroupConfiguration">Groupes de déploiement de la configuration</param>
		void ClientConfigurationConfigLoading(IEnumerable<DeploymentGroupConfig> deploymentGroupConfiguration);
	}
}
