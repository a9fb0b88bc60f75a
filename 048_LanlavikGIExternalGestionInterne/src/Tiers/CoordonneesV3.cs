/*
 * Contact details contract of five strings: email, web site, and fixed, mobile and fax phone
 * numbers, each null when omitted.
 */
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[DataContract]
	public class CoordonneesV3
	{
		[DataMember]
		public string Email { get; set; }
		[DataMember]
		public string SiteWeb { get; set; }
		[DataMember]
		public string TelephoneFixe { get; set; }
		[DataMember]
		public string TelephonePortable { get; set; }
		[DataMember]
		public string TelephoneFax { get; set; }
	}
}
