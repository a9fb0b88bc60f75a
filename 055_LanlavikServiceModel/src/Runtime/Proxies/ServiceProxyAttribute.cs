using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Marque un proxy client généré qui appelle un service au travers de son contrat WCF
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ServiceProxyAttribute : Attribute
	{
	}
}
