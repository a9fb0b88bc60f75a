using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	/// <summary>
	/// Members have no explicit Name, so the property names are the wire names and a rename changes
	/// the contract.
	/// </summary>
	[DataContract]
	public class TiersCarnetAdressesV1
	{
		[DataMember]
		public string CodePostal
		{
			get;
			set;
		}

		[DataMember]
		public string Email
		{
			get;
			set;
		}

		[DataMember]
		public Guid Id
		{
			get;
			set;
		}

		[DataMember]
		public string NomComplet
		{
			get;
			set;
		}

		[DataMember]
		public string TelFixe
		{
			get;
			set;
		}

		[DataMember]
		public string TelPortable
		{
			get;
			set;
		}

		[DataMember]
		public string Ville
		{
			get;
			set;
		}

		public TiersCarnetAdressesV1()
		{
		}
	}
}
