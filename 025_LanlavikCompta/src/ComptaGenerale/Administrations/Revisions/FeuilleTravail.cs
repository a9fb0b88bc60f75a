using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe de définition d'une feuille de travail.
	/// </summary>
	[DataContract()]
	public class FeuilleTravail
	{
		/// <summary>
		/// Obtient ou définit l'identifiant de l'entité.
		/// </summary>
		[DataMember(Name = "A")]
		[Key()]
		public Guid Id { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant fonctionnel
		/// </summary>
		[DataMember(Name = "H")]
		public Guid IdFonctionnel { get; set; }

		/// <summary>
		/// Obtient ou définit le code
		/// </summary>
		[DataMember(Name = "B")]
		public string Code { get; set; }

		/// <summary>
		/// Obtient ou définit le libellé
		/// </summary>
		[DataMember(Name = "C")]
		public string Libelle { get; set; }

		/// <summary>
		/// Obtient l'identifiant du domaine.
		/// </summary>
		[DataMember(Name = "D")]
		public int DomaineId { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant du périmètre
		/// </summary>
		[DataMember(Name = "E")]
		public Guid PerimetreId { get; set; }

		/// <summary>
		/// Obtient ou définit la date de modification
		/// </summary>
		[DataMember(Name = "F")]
		public DateTime DateModification { get; set; }

		/// <summary>
		/// Obtient ou définit le type de feuille
		/// </summary>
		[DataMember(Name = "G")]
		public TypeFeuilTrv TypeFeuille { get; set; }

		/// <summary>
		/// Obtient ou définit la liste des états d'activations
		/// </summary>
		[DataMember()]
		public List<ActivationFeuilTrv> ListeEtatActivation { get; set; }

		/// <summary>
		/// Obtient ou définit la liste des versions
		/// </summary>
		[DataMember()]
		public List<VersionFeuilTrv> ListeVersion { get; set; }
	}

}
