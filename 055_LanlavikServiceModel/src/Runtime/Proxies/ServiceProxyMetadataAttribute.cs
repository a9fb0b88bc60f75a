using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Décrit le contrat WCF dynamique qu'un adaptateur client généré appelle
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ServiceProxyMetadataAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="contractDescriptor">Contrat décrit sous la forme "Interface#Assembly#NomComplet"</param>
		public ServiceProxyMetadataAttribute(string contractDescriptor)
		{
			ContractDescriptor = contractDescriptor;
		}

		/// <summary>
		/// Contrat décrit sous la forme "Interface#Assembly#NomComplet"
		/// </summary>
		public string ContractDescriptor { get; private set; }
	}
}
