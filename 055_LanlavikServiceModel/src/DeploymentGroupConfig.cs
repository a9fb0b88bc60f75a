using System.Collections.Generic;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Groupe de déploiement d'une configuration cliente : les contrats servis à une même adresse machine
	/// </summary>
	public class DeploymentGroupConfig
	{
		/// <summary>
		/// Construit un groupe de déploiement
		/// </summary>
		/// <param name="name">Nom du groupe</param>
		/// <param name="machineAddress">Adresse machine (hôte, ou hôte:port) du groupe</param>
		/// <param name="contracts">Noms des contrats servis par le groupe</param>
		public DeploymentGroupConfig(string name, string machineAddress, IEnumerable<string> contracts)
		{
			Name = name;
			MachineAddress = machineAddress;
			Contracts = new List<string>(contracts);
		}

		/// <summary>
		/// Nom du groupe
		/// </summary>
		public string Name { get; private set; }

		/// <summary>
		/// Adresse machine (hôte, ou hôte:port) à laquelle les contrats du groupe sont appelés
		/// </summary>
		public string MachineAddress { get; set; }

		/// <summary>
		/// Version de l'applicatif visée sur la machine ; null pour celle de la configuration
		/// </summary>
		public string Version { get; set; }

		/// <summary>
		/// Noms des contrats servis par le groupe
		/// </summary>
		public List<string> Contracts { get; private set; }
	}
}
