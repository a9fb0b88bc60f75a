/*
 * Holds one line of amounts tied to a tiers movement of a declaration. It is linked by
 * DeclTVATiersMvtId and DeclTVAId rather than by nesting, since none of the other contracts here
 * holds a list of it. Amounts are nullable HT and TVA debit/credit pairs with a nullable TauxTVA.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	using Data;
	
	// CFGIP_CONTRACT_ATTRIBUTE
	[ DataContract ]
	public class DeclarationTVATiersDetail
	{
       
		#region Propriétés

		/// <summary>SetIfNull_DeclTVAId</summary>
		[ DataMember ]

        public Guid	DeclTVAId { get; set; }

		/// <summary>SetIfNull_DeclTVATiersMvtId</summary>
		[ DataMember ]
		public Guid	DeclTVATiersMvtId { get; set; }

		/// <summary>SetIfNull_DossierId</summary>
		[ DataMember ]
		public Guid	DossierId { get; set; }

		/// <summary>SetIfNull_Id</summary>
		[ DataMember ]
        [Key]
		public Guid	Id { get; set; }

		/// <summary>SetIfNull_MontantHTCredit</summary>
		[ DataMember ]
		public decimal?	MontantHTCredit { get; set; }

		/// <summary>SetIfNull_MontantHTDebit</summary>
		[ DataMember ]
        public decimal? MontantHTDebit { get; set; }

        /// <summary>SetIfNull_MontantTVACredit</summary>
		[ DataMember ]
		public decimal?	MontantTVACredit { get; set; }

		/// <summary>SetIfNull_MontantTVADebit</summary>
		[ DataMember ]
		public decimal?	MontantTVADebit { get; set; }

		/// <summary>SetIfNull_TauxTVA</summary>
		[ DataMember ]
		public decimal? TauxTVA { get; set; }

		/// <summary>
		/// Defaults to false. TvaId below is nullable, so a detail line may exist with no TVA
		/// record attached.
		/// </summary>
		[DataMember]
		public bool EstIgnore { get; set; }

		/// <summary>SetIfNull_TvaId</summary>
		[ DataMember ]

		public Guid?	TvaId { get; set; }

		#endregion
	}
}
