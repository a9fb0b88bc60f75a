/*
 * Records TVA amounts attached to one accounting movement (MouvementId) for a dossier, with
 * nullable HT and TVA debit/credit pairs, an optional Taux and an optional TvaId.
 * ModeTraitementEncais is a nullable enum, so a row can exist with no mode chosen. NbLigneTiers is
 * a plain int and reads 0 when never set.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    using Data;

	// CFGIP_CONTRACT_ATTRIBUTE
	[ DataContract ]
	public class TVATiers
	{
		#region Propriétés

		/// <summary>SetIfNull_DossierId</summary>
		[ DataMember ]

		public Guid	DossierId { get; set; }

		/// <summary>SetIfNull_Id</summary>
		[ DataMember ]
        [Key]
		public Guid	Id { get; set; }

		/// <summary>SetIfNull_ModeTraitementEncais</summary>
		[ DataMember ]
		public ModeTraitementEncais? ModeTraitementEncais { get; set; }

		/// <summary>SetIfNull_MontantHTCredit</summary>
		[ DataMember ]
		public decimal?	MontantHTCredit { get; set; }

		/// <summary>SetIfNull_MontantHTDebit</summary>
		[ DataMember ]
		public decimal?	MontantHTDebit { get; set; }

		/// <summary>SetIfNull_MontantTVACredit</summary>
		[ DataMember ]
		public decimal?	MontantTVACredit { get; set; }

		/// <summary>SetIfNull_MontantTVADebit</summary>
		[ DataMember ]
		public decimal?	MontantTVADebit { get; set; }

		/// <summary>SetIfNull_MouvementId</summary>
		[ DataMember ]
		public Guid	MouvementId { get; set; }

		/// <summary>SetIfNull_NbLigneTiers</summary>
		[ DataMember ]
		public int	NbLigneTiers { get; set; }

		/// <summary>SetIfNull_Taux</summary>
		[ DataMember ]
		public decimal? Taux { get; set; }

		/// <summary>SetIfNull_TvaId</summary>
		[ DataMember ]
		public Guid?	TvaId { get; set; }

		/// <summary>
		/// Defaults to false, so a new row counts as not ignored until it is set. The same flag is
		/// on DeclarationTVATiers and DeclarationTVATiersDetail.
		/// </summary>
		[DataMember]
		public bool EstIgnore { get; set; }

		#endregion
	}
}
