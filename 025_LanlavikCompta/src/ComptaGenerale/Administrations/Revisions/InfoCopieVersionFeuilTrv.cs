using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente les informations nécessaires pour copier une version de feuille de travail.
	/// </summary>
	[DataContract()]
	public class InfoCopieVersionFeuilTrv
	{
		/// <summary>
		/// Obtient ou définit l'identifiant de la feuille de travail.
		/// </summary>
		[DataMember()]
		public Guid FeuilTrvId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du domaine de la feuille de travail.
		/// </summary>
		[DataMember()]
		public Guid FeuilTrvDomaineId { get; set; }

		/// <summary>
		/// Obtient ou définit la date de modification.
		/// </summary>
		[DataMember()]
		public DateTime DateModification { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la version à copier.
		/// </summary>
		[DataMember()]
		public Guid VersionSourceId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la version dans laquelle on va copier les données.
		/// </summary>
		[DataMember()]
		public Guid VersionDestinationId { get; set; }

		/// <summary>
		/// Obtient ou définit le code de la feuille de travail.
		/// </summary>
		[DataMember()]
		public string Code { get; set; }
	}
}
