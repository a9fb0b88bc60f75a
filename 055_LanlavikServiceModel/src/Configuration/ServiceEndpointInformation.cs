using System;

namespace Lanlavik.ServiceModel.Configuration
{
	/// <summary>
	/// Description de l'adresse d'un point de terminaison appelé, pour les traces d'appels
	/// </summary>
	public class ServiceEndpointInformation
	{
		/// <summary>
		/// Construit la description d'une adresse ; une adresse nulle décrit un appel local
		/// </summary>
		/// <param name="address">Adresse du point de terminaison</param>
		public ServiceEndpointInformation(Uri address)
		{
			if (address == null)
			{
				UriSchemeInformation = string.Empty;
				UriHostInformation = string.Empty;
				UriPort = -1;
				UriAddressInformation = string.Empty;
				AddressInformation = string.Empty;
			}
			else
			{
				UriSchemeInformation = address.Scheme;
				UriHostInformation = address.Host;
				UriPort = address.IsDefaultPort ? -1 : address.Port;
				UriAddressInformation = address.AbsolutePath;
				AddressInformation = address.AbsoluteUri;
			}
		}

		/// <summary>
		/// Protocole de l'adresse (http, net.tcp...)
		/// </summary>
		public string UriSchemeInformation { get; private set; }

		/// <summary>
		/// Machine de l'adresse
		/// </summary>
		public string UriHostInformation { get; private set; }

		/// <summary>
		/// Port de l'adresse, -1 pour le port par défaut du protocole
		/// </summary>
		public int UriPort { get; private set; }

		/// <summary>
		/// Chemin de l'adresse sur la machine
		/// </summary>
		public string UriAddressInformation { get; private set; }

		/// <summary>
		/// Adresse complète
		/// </summary>
		public string AddressInformation { get; private set; }
	}
}
