using System.Runtime.Serialization;

namespace Lanlavik.ServiceModel.Runtime
{
	/// <summary>
	/// Détail de la faute "ServiceErrorFault" déclarée par les opérations des contrats générés (<c>FaultContract</c>)
	/// </summary>
	[DataContract]
	public class ServiceError
	{
	}
}
