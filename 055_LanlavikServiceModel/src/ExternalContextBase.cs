using System.Runtime.Serialization;

namespace Lanlavik.ServiceModel
{
	/// <summary>
	/// Contexte passé en paramètre aux services externes versionnés (V1, V2...) à la place du contexte client implicite.
	/// </summary>
	[DataContract(Namespace = Description.ContextBase.ContextNamespace)]
	public abstract class ExternalContextBase
	{
		/// <summary>
		/// Identifiant du domaine
		/// </summary>
		[DataMember]
		public int DomainId { get; set; }

		/// <summary>
		/// Identifiant de l'utilisateur
		/// </summary>
		[DataMember]
		public string UserId { get; set; }

		/// <summary>
		/// Identifiant du client (licencié)
		/// </summary>
		[DataMember]
		public string ClientId { get; set; }

		/// <summary>
		/// Etiquette du jeu de données
		/// </summary>
		[DataMember]
		public string DataSetLabel { get; set; }

		/// <summary>
		/// Langue de l'utilisateur (nom de culture, ou code ISO à deux lettres)
		/// </summary>
		[DataMember]
		public string Language { get; set; }
	}
}
