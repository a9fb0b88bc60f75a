/*
 * Search criteria for tiers: code, name, email and phone strings, plus a TiersMasque flag that
 * deserializes as false when omitted.
 */
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[DataContract]
	public class CriteresRechercheTiersV1
	{
		[DataMember]
		public string Code { get; set; }
		[DataMember]
		public string Nom { get; set; }
		[DataMember]
		public string EMail { get; set; }
		[DataMember]
		public string Telephone { get; set; }

		[DataMember]
		public bool TiersMasque { get; set; }
	}
}
