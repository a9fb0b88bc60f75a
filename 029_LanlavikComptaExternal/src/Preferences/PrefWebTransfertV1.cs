using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Preferences
{
	/// <summary>
	/// Synthèse des préférences de transfert poste serveur échangée par le service externe des préférences
	/// </summary>
	[DataContract]
	public class PrefWebTransfertV1
	{
		/// <summary>
		/// Identifiant de connexion
		/// </summary>
		[DataMember]
		public string IdentifiantConnexion { get; set; }

		/// <summary>
		/// Indique si la valeur IdentifiantConnexion est imposée
		/// </summary>
		[DataMember]
		public bool EstIdentifiantConnexionObligatoire { get; set; }

		/// <summary>
		/// Mot de passe
		/// </summary>
		[DataMember]
		public string MotDePasse { get; set; }

		/// <summary>
		/// Indique si la valeur MotDePasse est imposée
		/// </summary>
		[DataMember]
		public bool EstMotDePasseObligatoire { get; set; }

		/// <summary>
		/// Url du serveur de transfert
		/// </summary>
		[DataMember]
		public string UrlServeurWebTransf { get; set; }

		/// <summary>
		/// Indique si la valeur UrlServeurWebTransf est imposée
		/// </summary>
		[DataMember]
		public bool EstUrlServeurWebTransfObligatoire { get; set; }
	}
}
