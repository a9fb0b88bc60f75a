using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Echanges.Commun
{
	/// <summary>
	/// Définition du transfert d’import/export (paramètres + état d’avancement et contexte fonctionnel)
	/// L'utilisation fait intervenir la classe <c>TransferOperatorBase</c>
	/// </summary>
	[DataContract]
	public class Definition
	{
		#region - Propriétés -

		/// <summary>
		/// Donne ou défini le domaine Id du dossier.
		/// </summary>
		[DataMember]
		public int DomaineId { get; set; }

		/// <summary>
		/// Identifiant du dossier
		/// </summary>
		[DataMember]
		public Guid DossierId { get; set; }

		/// <summary>
		/// Code du dossier (par indexation des niveaux unitaires des solutions les compositions de plusieurs niveaux unitaires)
		/// </summary>
		[DataMember]
		public string CodeDossier { get; set; }

		/// <summary>
		/// Défini si le dossier est un dossier prestataire
		/// </summary>
		[DataMember]
		public bool EstVersionPrestataire { get; set; }

		/// <summary>
		/// Défini si le dossier est un dossier étalon
		/// </summary>
		[DataMember]
		public bool EstDossierEtalon { get; set; }

		/// <summary>
		/// Défini si le dossier est un dossier étalon standard
		/// </summary>
		[DataMember]
		public bool EstDossierEtalonStandard { get; set; }

		/// <summary>
		/// Identifiant du collaborateur effectuant l'export
		/// </summary>
		[DataMember]
		public string CodeCollaborateur { get; set; }
		/// <summary>
		/// Identifier of the collaborator, kept separately from CodeCollaborateur; nothing in this
		/// class ties the two together. Unlike EntrepriseId, the Guid members here are not
		/// nullable, so each always carries some value after deserialization.
		/// </summary>
		[DataMember]
		public Guid CollaborateurId { get; set; }

		/// <summary>
		/// Identifiant de l'Entre´prise concerné par l'import/export
		/// </summary>
		[DataMember]
		public Guid? EntrepriseId { get; set; }

		/// <summary>
		/// Donne l'identifiant du périmetre du dossier
		/// </summary>
		[DataMember]
		public Guid PerimetreDossierId { get; set; }


		/// <summary>
		/// Donne l'identifiant du périmetre du domaine
		/// </summary>
		[DataMember]
		public Guid PerimetreDomaineId { get; set; }

		#endregion
	}
}
