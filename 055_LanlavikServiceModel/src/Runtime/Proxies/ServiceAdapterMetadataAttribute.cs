using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Désigne le contrat WCF dynamique qu'un adaptateur généré côté service expose
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ServiceAdapterMetadataAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="wcfContractType">Contrat WCF dynamique exposé</param>
		public ServiceAdapterMetadataAttribute(Type wcfContractType)
		{
			WcfContractType = wcfContractType;
		}

		/// <summary>
		/// Contrat WCF dynamique exposé
		/// </summary>
		public Type WcfContractType { get; private set; }
	}
}
