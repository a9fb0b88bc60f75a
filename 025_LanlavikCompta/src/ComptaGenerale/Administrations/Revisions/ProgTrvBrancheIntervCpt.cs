using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using System;
using System.ServiceModel;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Classe d'une branche de programme de travail.
	/// </summary>
	[DataContract()]
	public class ProgTrvBrancheIntervCpt
	{
		/// <summary>
		/// Identifiant de la branche
		/// </summary>
		[DataMember()]
		public Guid BrancheId { get; set; }

		/// <summary>
		/// Identifiant de la branche du programme de travail version
		/// </summary>
		[DataMember()]
		public Guid BrancheProgTrvVersionId { get; set; }

		/// <summary>
		/// L'origine de la caractérisque
		/// </summary>
		[DataMember()]
		public OrigineVersionProgTravail CaracteristiqueOrigineId { get; set; }

		/// <summary>
		/// Compte debut
		/// </summary>
		[DataMember()]
		public string CptDebut { get; set; }

		/// <summary>
		/// Compte fin
		/// </summary>
		[DataMember()]
		public string CptFin { get; set; }

		/// <summary>
		/// Domaine de la branche
		/// </summary>
		[DataMember()]
		public int DomaineId { get; set; }

		/// <summary>
		/// Est un compte orphelin
		/// </summary>
		[DataMember()]
		public bool EstCptOrphelin { get; set; }

		/// <summary>
		/// Identifiant de l'intervalle de comptes
		/// </summary>
		[Key()]
		[DataMember()]
		public Guid Id { get; set; }

		/// <summary>
		/// Numéro d'ordre dans la liste des intervalles
		/// </summary>
		[DataMember()]
		public int Ordre { get; set; }
	}
}
