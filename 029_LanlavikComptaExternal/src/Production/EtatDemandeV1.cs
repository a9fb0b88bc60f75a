using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Production {

	/// <summary>
	/// Etat d'avancement d'une demande de travail - V1.
	/// </summary>
	[DataContract]
	public enum EtatDemandeV1 {

		/// <summary>
		/// Demande commandée, pas encore traitée.
		/// </summary>
		[EnumMember]
		Commande,

		/// <summary>
		/// Demande en erreur.
		/// </summary>
		[EnumMember]
		Erreur,

		/// <summary>
		/// Demande terminée.
		/// </summary>
		[EnumMember]
		Termine
	}
}
