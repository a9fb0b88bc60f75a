using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Décrit le proxy généré d'un contrat de service et les adaptateurs qui l'accompagnent
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ServiceMetadataAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="contractDescriptor">Contrat décrit sous la forme "Interface#Assembly#NomComplet"</param>
		/// <param name="proxyAdapterType">Adaptateur client qui appelle le contrat WCF dynamique</param>
		/// <param name="serviceAdapterType">Adaptateur côté service qui expose l'implémentation sous le contrat WCF dynamique</param>
		/// <param name="callbackType">Interface de rappel du contrat, null s'il n'en a pas</param>
		/// <param name="serviceAdapterTypeName">Nom complet de l'adaptateur côté service</param>
		public ServiceMetadataAttribute(string contractDescriptor, Type proxyAdapterType, Type serviceAdapterType, Type callbackType, string serviceAdapterTypeName)
		{
			ContractDescriptor = contractDescriptor;
			ProxyAdapterType = proxyAdapterType;
			ServiceAdapterType = serviceAdapterType;
			CallbackType = callbackType;
			ServiceAdapterTypeName = serviceAdapterTypeName;
		}

		/// <summary>
		/// Contrat décrit sous la forme "Interface#Assembly#NomComplet"
		/// </summary>
		public string ContractDescriptor { get; private set; }

		/// <summary>
		/// Adaptateur client qui appelle le contrat WCF dynamique
		/// </summary>
		public Type ProxyAdapterType { get; private set; }

		/// <summary>
		/// Adaptateur côté service qui expose l'implémentation sous le contrat WCF dynamique
		/// </summary>
		public Type ServiceAdapterType { get; private set; }

		/// <summary>
		/// Interface de rappel du contrat, null s'il n'en a pas
		/// </summary>
		public Type CallbackType { get; private set; }

		/// <summary>
		/// Nom complet de l'adaptateur côté service
		/// </summary>
		public string ServiceAdapterTypeName { get; private set; }
	}
}
