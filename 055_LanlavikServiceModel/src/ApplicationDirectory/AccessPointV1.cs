using System.Runtime.Serialization;

namespace Lanlavik.ServiceModel.ApplicationDirectory
{
	/// <summary>
	/// Point d'accès d'une application hébergée, tel que l'annuaire des applications le publie
	/// </summary>
	[DataContract]
	public class AccessPointV1
	{
		/// <summary>
		/// Adresse du point d'accès
		/// </summary>
		[DataMember]
		public string Address { get; set; }
	}
}
