using System.Runtime.Serialization;

namespace Lanlavik.ServiceModel.Framework
{
	/// <summary>
	/// Détail de la faute générique déclarée par les opérations des adaptateurs de service (<c>FaultContract</c>)
	/// </summary>
	[DataContract]
	public class ServiceFaultException
	{
	}
}
