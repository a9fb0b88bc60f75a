using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Supervision {
	/// <summary>
	/// Hébergeur de services d'une application enregistré dans l'annuaire des applications.
	/// </summary>
	[DataContract]
	public class InfosHebergeurServiceApplicationV1 {

		/// <summary>
		/// Nom de l'application hébergée.
		/// </summary>
		[DataMember]
		public string ApplicationName { get; set; }

		/// <summary>
		/// Version de l'application hébergée.
		/// </summary>
		[DataMember]
		public string ApplicationVersion { get; set; }
	}
}
