using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Un filtre des programmes de travail.
	/// </summary>
	[DataContract()]
	public class ProgTravailFilter
	{
		/// <summary>
		/// Obtient ou définit le domaine de l'utilisateur.
		/// </summary>
		[DataMember()]
		public int DomaineUtilisateurId { get; set; }

		/// <summary>
		/// Obtient ou définit si l'on doit retourner les programmes de 
		/// travail en cache (de suppression logique).
		/// </summary>
		[DataMember()]
		public bool EstEnCache { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du programme de travail.
		/// </summary>
		[DataMember()]
		public Guid ProgTravailId { get; set; }
	}
}
