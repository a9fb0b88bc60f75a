using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
	/// <summary>
	/// Serialized with DataContractSerializer, which inlines these child types without DataContract
	/// attributes (InformationClientFiscalesV1, InformationClientJuridiquesV1,
	/// InformationClientAssociesV1) and treats all their public read/write properties as members,
	/// so renaming one of their properties changes the wire name.
	/// </summary>
	[DataContract]
	public class InformationClientV1
	{
		[DataMember]
		public Guid IdClient
		{
			get;
			set;
		}

		[DataMember]
		public InformationClientFiscalesV1 InformationClientFiscales
		{
			get;
			set;
		}

		[DataMember]
		public InformationClientJuridiquesV1 InformationClientJuridiques
		{
			get;
			set;
		}

		[DataMember]
		public List<InformationClientAssociesV1> ListeInformationClientAssocies
		{
			get;
			set;
		}

		public InformationClientV1()
		{
		}
	}
}
