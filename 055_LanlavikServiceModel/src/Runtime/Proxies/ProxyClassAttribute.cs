using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Désigne le contrat de service qu'un proxy ou un adaptateur généré implémente
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ProxyClassAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="contractType">Interface du contrat de service</param>
		public ProxyClassAttribute(Type contractType)
		{
			ContractType = contractType;
		}

		/// <summary>
		/// Interface du contrat de service
		/// </summary>
		public Type ContractType { get; private set; }
	}
}
