using System.Runtime.Serialization;

namespace Lanlavik.ServiceModel.Cartography
{
	/// <summary>
	/// Application hébergée sur un poste de la cartographie
	/// </summary>
	[DataContract]
	public class ApplicationHostV1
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
	}
}
