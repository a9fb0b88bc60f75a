using System;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Marque l'adaptateur côté service qui expose une implémentation de contrat sous son contrat WCF dynamique (_ForWCF)
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ProxyAdapterForDynamicWcfImplementationAttribute : Attribute
	{
	}
}
