using System;
using System.ServiceModel;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
	/// <summary>
	/// Représente les conditions de visa.
	/// </summary>
	[DataContract()]
	public class ProgTrvBrancheConditionVisa
	{
		/// <summary>
		/// Obtient ou définit l'identifiant de la branche.
		/// </summary>
		[DataMember()]
		public Guid BrancheId { get; set; }

		/// <summary>
		/// Obtient ou définit la condition.
		/// </summary>
		[DataMember()]
		public FiltreEvolueCompta Condition { get; set; }

		/// <summary>
		/// Obtient ou définit le domaine du programme de travail version.
		/// </summary>
		[DataMember()]
		public int DomaineId { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation des comptes visés.
		/// </summary>
		[DataMember()]
		public bool EstActifCptVises { get; set; }

		/// <summary>
		/// Obtient ou définit l'activation des sous branches visée.
		/// </summary>
		[DataMember()]
		public bool EstActifSousBrancheVises { get; set; }

		/// <summary>
		/// Obtient ou définit le message de la condition.
		/// </summary>
		[DataMember()]
		public string Message { get; set; }

		/// <summary>
		/// Obtient ou définit l'origine de la branche.
		/// </summary>
		[DataMember()]
		public OrigineVersionProgTravail Origine { get; set; }

		/// <summary>
		/// Obtient ou définit l'identifiant de la version.
		/// </summary>
		[DataMember()]
		public Guid ProgTrvVersionId { get; set; }

		/// <summary>
		/// Obtient ou définit le type de condition de visa.
		/// </summary>
		[DataMember()]
		public TypeCondiVisa TypeCondiVisa { get; set; }
	}
}
