using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// DataContract pour les paramétres d'extraction / d'integration
	/// </summary>
	[DataContract]
	public class ParametresEchangeBasique
	{
		#region Membres Publics
		/// <summary>
		/// Rights and scope settings for the exchange. Nothing here initialises the property, so it
		/// can be null after deserialization.
		/// </summary>
		[DataMember]
		public ParametrageDroitsEchangeBasique GestionDroits { get; set; }

		/// <summary>
		/// Version des données à intégrer
		/// </summary>
		[DataMember]
		public int VersionDonnees { get; set; }

		/// <summary>
		/// Identifiant unique de l'echange (pour stockage sur le destinataire de l'offre d'échange)
		/// </summary>
		[DataMember]
		public string IdentifiantEchange { get; set; }
		#endregion
	}
}
