using Lanlavik.DependencyInjection;
using Microsoft.Extensions.DependencyInjection;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Utility class to configure the current Service Model environment
	/// </summary>
	public static class StandardServiceModelServicesConfiguration
	{
		/// <summary>
		/// Configure the current environment to be ready to use Service Level entities.
		/// </summary>
		/// <remarks>
		/// Use this extension method instead of <see cref="RegisterServices"/> if your project need to customize
		/// services registration. Beware that this method use <see cref="IServiceCollection"/> instead of <see cref="IServicesContainer"/> !
		/// </remarks>
		/// <param name="services">Actual services collection.</param>
		public static IServiceCollection ConfigureServices(this IServiceCollection services)
		{
			// Registers nothing and returns the same collection, so calls can be chained;
			// RegisterServices relies on this as its only configuration step.
			return services;
		}

		/// <summary>
		/// Configure the current environment to be ready to use Service Level entities.
		/// </summary>
		/// <remarks>
		/// If your project need to customize
		/// services registration, please use the <see cref="ConfigureServices"/> method !
		/// </remarks>
		public static void RegisterServices()
		{
			// A fresh collection each call, so anything registered through ConfigureServices
			// elsewhere is not included here.
			ServiceCollection services = new ServiceCollection();
			ConfigureServices(services);
			// Hands the collection to the shared container; calling RegisterServices twice
			// registers the same set twice.
			ServicesContainer.Instance.RegisterServices(services);
		}
	}
}
