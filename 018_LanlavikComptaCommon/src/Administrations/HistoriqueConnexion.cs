using System;
using System.Runtime.Serialization;


namespace Lanlavik.Compta.Common.Administrations
{
	/// <summary>
	/// Histrique de connexion
	/// </summary>
	[DataContract]
	public class HistoriqueConnexion
	{
		#region Propriétés
		/// <summary>
		/// Donne ou définit l'identifiant du domaine
		/// </summary>
		[DataMember]
		public int DomaineId { get; set; }

		/// <summary>
		/// Donne ou définit l'identifiant de la connexion
		/// </summary>
		[DataMember]
		public Guid Id { get; set; }

		/// <summary>
		/// Donne ou définit la date de connexion
		/// </summary>
		[DataMember]
		public DateTime? DtConnexion { get; set; }

		/// <summary>
		/// Donne ou définit l'ip de connexion
		/// </summary>
		[DataMember]
		public string IPConnexion { get; set; }

		/// <summary>
		/// Donne ou définit la localisation
		/// </summary>
		[DataMember]
		public string Localisation { get; set; }

		/// <summary>
		/// Donne ou définit le système d'explotation
		/// </summary>
		[DataMember]
		public string SystemeExploitation { get; set; }

		/// <summary>
		/// Donne ou définit le navigateur
		/// </summary>
		[DataMember]
		public string Navigateur { get; set; }

		/// <summary>
		/// Donne ou définit la résolution de l'écran
		/// </summary>
		[DataMember]
		public string ResolutionEcran { get; set; }

		/// <summary>
		/// Donne ou définit le nom de l'utilsateur
		/// </summary>
		[DataMember]
		public string NomUtilisateur { get; set; }

		/// <summary>
		/// Donne ou définit le prénom de l'utilsateur
		/// </summary>
		[DataMember]
		public string PrenomUtilisateur { get; set; }

		/// <summary>
		/// Donne ou définit le code du dossier
		/// </summary>
		[DataMember]
		public string CodeDossier { get; set; }

		/// <summary>
		/// Donne ou définit l'identifiant du module collaboratif
		/// </summary>
		[DataMember]
		public int? ModuleCollaboratif { get; set; }

		/// <summary>
		/// Donne ou définit le libelé du dossier
		/// </summary>
		[DataMember]
		public string LibelleDossier { get; set; }
		#endregion
	}
}
