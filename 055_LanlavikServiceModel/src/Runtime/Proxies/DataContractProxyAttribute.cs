using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Marque un adaptateur généré dont les opérations échangent des contrats de données requête/réponse
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class DataContractProxyAttribute : Attribute
	{
	}
}
