using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Marque un proxy ou un adaptateur généré pour une extension de contrat de service
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false, AllowMultiple = false)]
	public sealed class ServiceContractExtensionAttribute : Attribute
	{
	}
}
