using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace Lanlavik.ServiceModel.ApplicationDirectory
{
	/// <summary>
	/// Application hébergée par un hôte de services, enregistrée dans l'annuaire des applications
	/// </summary>
	[DataContract]
	public class ServiceHostApplicationInfosV1
	{
		/// <summary>
		/// Nom de l'application
		/// </summary>
		[DataMember]
		public string ApplicationName { get; set; }

		/// <summary>
		/// Version de l'application
		/// </summary>
		[DataMember]
		public string ApplicationVersion { get; set; }

		/// <summary>
		/// Points d'accès de l'application
		/// </summary>
		[DataMember]
		public Collection<AccessPointV1> PointsOfAccess { get; set; }
	}
}
