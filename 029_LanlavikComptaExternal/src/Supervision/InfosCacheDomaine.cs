using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Supervision {
	/// <summary>
	/// Validité du cache domaine d'une instance SQL.
	/// </summary>
	[DataContract]
	public class InfosCacheDomaine {

		/// <summary>
		/// Nom de l'instance SQL.
		/// </summary>
		[DataMember]
		public string NomInstance { get; set; }

		/// <summary>
		/// Vrai si le cache domaine liste les mêmes bases que la master.
		/// </summary>
		[DataMember]
		public bool CacheEstValide { get; set; }
	}
}
