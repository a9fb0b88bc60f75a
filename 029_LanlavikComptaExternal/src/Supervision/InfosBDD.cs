using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Supervision {
	/// <summary>
	/// État d'une base de données sur une instance SQL.
	/// </summary>
	[DataContract]
	public class InfosBDD {

		/// <summary>
		/// Nom de la base.
		/// </summary>
		[DataMember]
		public string Nom { get; set; }

		/// <summary>
		/// Nom de l'instance SQL.
		/// </summary>
		[DataMember]
		public string NomInstance { get; set; }

		/// <summary>
		/// État de la base sur l'instance.
		/// </summary>
		[DataMember]
		public string Etat { get; set; }
	}
}
