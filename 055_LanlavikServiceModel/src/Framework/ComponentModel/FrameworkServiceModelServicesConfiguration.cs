using Lanlavik.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;

namespace Lanlavik.ServiceModel.Framework.ComponentModel
{
	/// <summary>
	/// Configuration des services du framework côté client (niveau Service Model).
	/// </summary>
	public static class FrameworkServiceModelServicesConfiguration
	{
		/// <summary>
		/// Enregistre dans le conteneur partagé les services du Service Model dont le framework client a besoin.
		/// </summary>
		public static void RegisterServices()
		{
			ServiceCollection services = new ServiceCollection();
			StandardServiceModelServicesConfiguration.ConfigureServices(services);
			ServicesContainer.Instance.RegisterServices(services);
		}
	}
}
