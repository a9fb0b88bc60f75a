using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Production {

	/// <summary>
	/// Clé de pagination des échanges EDI (code document et destinataire) - V1.
	/// </summary>
	[DataContract]
	public class CleEchangeEDIV1 {

		/// <summary>
		/// Code du document EDI.
		/// </summary>
		[DataMember]
		public string CodeDocument { get; set; }

		/// <summary>
		/// Destinataire du document EDI.
		/// </summary>
		[DataMember]
		public string Destinataire { get; set; }
	}
}
