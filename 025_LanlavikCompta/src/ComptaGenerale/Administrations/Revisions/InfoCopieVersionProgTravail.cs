using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente les informations nécessaires pour copier une version de programme de travail.
	/// </summary>
	[DataContract()]
	public class InfoCopieVersionProgTravail
	{
		/// <summary>
		/// Obtient ou définit l'identifiant du domaine de la version que
		/// l'on veut copier.
		/// </summary>
		[DataMember()]
		public int DomaineIdVersionSrce { get; set; }

		/// <summary>
		/// Obtient ou définit la nouvelle version.
		/// </summary>
		/// <remarks>
		/// Si NoVersion = null, on crée une nouvelle version.<br />
		/// Si on veut créer un type de programme public avec un numéro de version 000, on affectera NoVersion = "0".<br />
		/// Pour les autres programmes on ne peut pas écrire le numéro de version 000.
		/// </remarks>
		[DataMember()]
		public string NoVersionDest { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du périmètre du programme où l'on veut
		/// mettre la version.
		/// </summary>
		[DataMember()]
		public Guid PerimetreIdVersionDest { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du domaine du programme de travail
		/// vers lequel on veut transformer la version.
		/// </summary>
		[DataMember()]
		public int ProgrammeDomaineIdVersionDest { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du programme de destination.
		/// </summary>
		[DataMember()]
		public Guid ProgrammeIdVersionDest { get; set; }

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
