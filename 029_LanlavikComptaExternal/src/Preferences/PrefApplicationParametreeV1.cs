using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Preferences
{
	/// <summary>
	/// Synthèse des préférences de l'application paramétrée échangée par le service externe des préférences
	/// </summary>
	[DataContract]
	public class PrefApplicationParametreeV1
	{
		/// <summary>
		/// Utilisation de BrameRio
		/// </summary>
		[DataMember]
		public bool? UtiliseBrameRio { get; set; }

		/// <summary>
		/// Indique si la valeur UtiliseBrameRio est imposée
		/// </summary>
		[DataMember]
		public bool EstUtiliseBrameRioObligatoire { get; set; }

		/// <summary>
		/// Surcharge possible au niveau du dossier
		/// </summary>
		[DataMember]
		public bool? SurchargeDossierPossible { get; set; }

		/// <summary>
		/// Indique si la valeur SurchargeDossierPossible est imposée
		/// </summary>
		[DataMember]
		public bool EstSurchargeDossierPossibleObligatoire { get; set; }
	}
}
