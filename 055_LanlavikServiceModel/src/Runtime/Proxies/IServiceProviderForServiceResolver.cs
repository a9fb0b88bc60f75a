using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
    /// <summary>
    /// Interface utilisé par l'inner Runtime d'Lanlavik pour pouvoir récupérer des instanciations de services sur votre coté client
    /// </summary>
    /// <remarks>
    /// Cette interface est à utiliser à 99% par le Runtime
    /// </remarks>
	public interface IServiceProviderForServiceResolver
	{
		/// <summary>
		/// Renvoi le service demandé
		/// </summary>
		object GetService(Type serviceType);
	}
}
