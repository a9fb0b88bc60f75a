using System;

namespace Lanlavik.ServiceModel.Runtime.Proxies
{
	/// <summary>
	/// Désigne l'interface qu'un proxy ou un adaptateur généré implémente
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
	public sealed class ProxyInterfaceAttribute : Attribute
	{
		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="interfaceType">Interface implémentée</param>
		/// <param name="serviceType">Nature de l'interface</param>
		public ProxyInterfaceAttribute(Type interfaceType, ServiceType serviceType)
		{
			InterfaceType = interfaceType;
			ServiceType = serviceType;
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="interfaceType">Interface de contrat de service implémentée</param>
		/// <param name="isCallback">true pour une interface de rappel (callback) du contrat</param>
		public ProxyInterfaceAttribute(Type interfaceType, bool isCallback)
			: this(interfaceType, ServiceType.Service)
		{
			IsCallback = isCallback;
		}

		/// <summary>
		/// Interface implémentée
		/// </summary>
		public Type InterfaceType { get; private set; }

		/// <summary>
		/// Nature de l'interface
		/// </summary>
		public ServiceType ServiceType { get; private set; }

		/// <summary>
		/// Indique une interface de rappel (callback) du contrat
		/// </summary>
		public bool IsCallback { get; private set; }
	}
}
