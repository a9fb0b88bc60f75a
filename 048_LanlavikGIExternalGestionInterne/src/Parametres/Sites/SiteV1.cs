using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Sites
{
	/// <summary>
	/// Site de la gestion interne.
	/// </summary>
	[DataContract]
	public class SiteV1
	{
		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public string Code { get; set; }

		[DataMember]
		public string Libelle { get; set; }
	}
}
