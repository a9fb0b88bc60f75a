using System.Diagnostics;

namespace Lanlavik.ServiceModel.Configuration
{
	/// <summary>
	/// Description d'un appel de service transmise aux <see cref="IServiceProviderCallEvents"/> avant et après l'appel
	/// </summary>
	public class CallDescription
	{
		/// <summary>
		/// Construit la description d'un appel
		/// </summary>
		/// <param name="numCall">Numéro de l'appel dans le fournisseur de services</param>
		/// <param name="serviceName">Nom du contrat de service appelé</param>
		/// <param name="methodName">Nom de l'opération appelée</param>
		/// <param name="serviceEndpointInformation">Adresse appelée</param>
		public CallDescription(int numCall, string serviceName, string methodName, ServiceEndpointInformation serviceEndpointInformation)
		{
			NumCall = numCall;
			ServiceName = serviceName;
			MethodName = methodName;
			ServiceEndpointInformation = serviceEndpointInformation;
			Watch = Stopwatch.StartNew();
		}

		/// <summary>
		/// Numéro de l'appel dans le fournisseur de services
		/// </summary>
		public int NumCall { get; private set; }

		/// <summary>
		/// Nom du contrat de service appelé
		/// </summary>
		public string ServiceName { get; private set; }

		/// <summary>
		/// Nom de l'opération appelée
		/// </summary>
		public string MethodName { get; private set; }

		/// <summary>
		/// Adresse appelée
		/// </summary>
		public ServiceEndpointInformation ServiceEndpointInformation { get; private set; }

		/// <summary>
		/// Chronomètre démarré au début de l'appel et arrêté à sa fin
		/// </summary>
		public Stopwatch Watch { get; private set; }

		/// <summary>
		/// Donnée libre qu'un abonné pose avant l'appel et relit après
		/// </summary>
		public object State { get; set; }
	}
}
