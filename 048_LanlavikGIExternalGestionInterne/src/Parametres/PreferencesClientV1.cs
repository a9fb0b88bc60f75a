using Lanlavik.GI.External.GestionInterne.Parametres.Clients;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	[DataContract]
	public class PreferencesClientV1
	{
		/// <summary>
		/// Wire names A to C; lists may arrive null when not sent.
		/// </summary>
		[DataMember(Name="A")]
		public List<FamilleV1> ListeFamilles
		{
			get;
			set;
		}

		[DataMember(Name="B")]
		public List<MotifEntreeV1> ListeMotifsEntree
		{
			get;
			set;
		}

		[DataMember(Name="C")]
		public List<MotifDepartV1> ListeMotifsDepart
		{
			get;
			set;
		}

		public PreferencesClientV1()
		{
		}
	}
}
