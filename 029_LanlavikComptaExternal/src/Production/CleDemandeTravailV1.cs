using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Production {

	/// <summary>
	/// Clé de pagination des demandes de travaux - V1.
	/// </summary>
	[DataContract]
	public class CleDemandeTravailV1 {

		/// <summary>
		/// Clé de la demande de travail.
		/// </summary>
		[DataMember]
		public int Cle { get; set; }
	}
}
