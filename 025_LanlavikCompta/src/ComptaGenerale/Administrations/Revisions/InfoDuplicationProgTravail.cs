using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente les informations nécessaires pour dupliquer une version de
	/// programme de travail.
	/// </summary>
	[DataContract()]
	public class InfoDuplicationProgTravail
	{
		/// <summary>
		/// Obtient ou définit le domaine du programme source.
		/// </summary>
		[DataMember()]
		public int DomaineIdProgrammeSrce { get; set; }

		/// <summary>
		/// Obtient ou stocke le domaine de la version source.
		/// </summary>
		[DataMember()]
		public int DomaineIdVersionSrce { get; set; }

		/// <summary>
		/// Obtient ou définit les infos du programme de destination.
		/// </summary>
		[DataMember()]
		public InfosProgTravail InfoProgrammeDest { get; set; }

		/// <summary>
		/// Obtient ou définit la version.
		/// </summary>
		/// <remarks>
		/// Si NoVersion = null, on crée une nouvelle version.<br />
		/// Si on veut créer un type de programme public avec un numéro de version 000, on affectera NoVersion = "0".<br />
		/// Pour les autres programmes on ne peut pas écrire le numéro de version 000.
		/// </remarks>
		[DataMember()]
		public string NoVersionDest { get; set; }

		/// <summary>
		/// Obtient ou définit le périmètre du programme source.
		/// </summary>
		[DataMember()]
		public Guid PerimetreIdProgrammeSource { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du programme de destination.
		/// </summary>
		[DataMember()]
		public Guid ProgrammeDestId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du programme source.
		/// </summary>
		[DataMember()]
		public Guid ProgrammeSrceId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la version de destination.
		/// </summary>
		[DataMember()]
		public Guid VersionDestId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la version de la source.
		/// </summary>
		[DataMember()]
		public Guid VersionSrceId { get; set; }


	}
}
