using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
	/// <summary>
	/// Secteur de la gestion interne.
	/// </summary>
	[DataContract]
	public class SecteurV1
	{
		[DataMember]
		public string Code { get; set; }

		[DataMember]
		public string Libelle { get; set; }
	}
}
