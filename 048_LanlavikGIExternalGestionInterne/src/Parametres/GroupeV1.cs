using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	[DataContract]
	public class GroupeV1
	{
		[DataMember]
		public Guid Id
		{
			get;
			set;
		}

		[DataMember]
		public string Code
		{
			get;
			set;
		}

		[DataMember]
		public string Libelle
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

		public GroupeV1()
		{
		}
	}
}
