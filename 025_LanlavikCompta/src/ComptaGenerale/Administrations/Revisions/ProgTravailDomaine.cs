using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente un programme de travail et son état sur un domaine.
	/// </summary>
	[DataContract()]
	public class ProgTravailDomaine
	{
		/// <summary>
		/// Obtient ou définit le domaine d'activation.
		/// </summary>
		[DataMember()]
		public int ActivationDomaineId { get; set; }

		/// <summary>
		/// Obtient ou définit si l'on est actif sur le domaine.
		/// </summary>
		[DataMember()]
		public bool EstActifSurDomaine { get; set; }

		/// <summary>
		/// Obtient ou définit le domaine du programme.
		/// </summary>
		[DataMember()]
		public int ProgTravailDomaineId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant fonctionnelle du programme de travail.
		/// </summary>
		[DataMember()]
		[Key()]
		public Guid ProgTravailId { get; set; }

		/// <summary>
		/// Obtient ou définit la liste de version du programme de travail.
		/// </summary>
		[DataMember()]
		public List<VersionProgTravail> ListeVersion { get; set; }

		/// <summary>
		/// Obtient ou définit les informations du programme de travail.
		/// </summary>
		[DataMember()]
		public InfosProgTravail Infos { get; set; }
	}
}
