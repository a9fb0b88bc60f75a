/*
 * Line-based address contract with no Id. Members use their property names on the wire and are
 * ordered alphabetically, so renaming a property changes the contract. Every member is a string
 * that arrives null when omitted. The country comes as an ISO code, a second code and a label.
 */
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[DataContract]
	public class AdresseV3
	{
		[DataMember]
		public string Ligne1 { get; set; }
		[DataMember]
		public string Ligne2 { get; set; }
		[DataMember]
		public string Ligne3 { get; set; }
		[DataMember]
		public string Extension { get; set; }
		[DataMember]
		public string NumeroVoie { get; set; }
		[DataMember]
		public string Rue { get; set; }
		[DataMember]
		public string Ville { get; set; }
		[DataMember]
		public string PaysCodeIso { get; set; }
		[DataMember]
		public string PaysCodeDeb { get; set; }
		[DataMember]
		public string LibellePays { get; set; }
		[DataMember]
		public string Departement { get; set; }
		[DataMember]
		public string CodePostal { get; set; }
		[DataMember]
		public string CodeInseeCommune { get; set; }
	}
}
