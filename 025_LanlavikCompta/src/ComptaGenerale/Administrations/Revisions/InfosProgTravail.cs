using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Contient les informations d'un programme de travail.
	/// </summary>
	[DataContract()]
	public class InfosProgTravail
	{
		/// <summary>
		/// Obtient ou définit le code.
		/// </summary>
		[DataMember()]
		public string Code { get; set; }

		/// <summary>
		/// Obtient ou définit le libellé.
		/// </summary>
		[DataMember()]
		public string Libelle { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du périmètre.
		/// </summary>
		[DataMember()]
		public Guid PerimetreId { get; set; }
	}
}
