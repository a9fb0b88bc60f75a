using System.Collections.ObjectModel;
using System.ServiceModel;

using Lanlavik.Data;
using Lanlavik.ServiceModel.Cartography;

namespace Lanlavik.ServiceModel.ApplicationDirectory
{
	/// <summary>
	/// Annuaire des applications : les hôtes de services et les applications qu'ils hébergent
	/// </summary>
	[ServiceContract]
	public interface IApplicationDirectoryServiceV1
	{
		/// <summary>
		/// Renvoie les applications enregistrées auprès des hôtes de services
		/// </summary>
		/// <param name="applicationName">Nom de l'application recherchée, vide pour toutes</param>
		[OperationContract]
		SimpleBusinessResult<Collection<ServiceHostApplicationInfosV1>> GetRegisteredServiceHostApplications(string applicationName);

		/// <summary>
		/// Renvoie la cartographie complète : les postes et les applications qu'ils hébergent
		/// </summary>
		[OperationContract]
		SimpleBusinessResult<CartographyV1> GetFullCartography();
	}
}
