using System;

using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.ServiceModel.Activation
{
	/// <summary>
	/// <see cref="IServiceProviderForServiceResolver"/> qui s'occupe d'instancier les services attacher à cet applicatif
	/// </summary>
	public class DefaultServiceProvider : IServiceProviderForServiceResolver
	{
		/// <summary>
		/// Return an instance of a service requested
		/// </summary>
		/// <param name="serviceType">Interface of the Service to maintain</param>
		/// <returns>service ready to use</returns>
		public object GetService(Type serviceType)
		{
			// Requires a public parameterless constructor; an interface or abstract type throws
			// here instead of resolving an implementation.
			return Activator.CreateInstance(serviceType);
		}
	}
}
