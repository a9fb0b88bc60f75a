/*
 * Carries the part of a TVA declaration tied to one account (CompteId) under one synthesis row,
 * nested in DeclarationTVASynthese.ListeTVATiers. Unlike its parents, it also holds the id of
 * every level above it (DeclTVAId, DeclTVACodeId and DeclTVASyntheseId) plus DossierId, so a row
 * can be located without walking the tree. Amounts are nullable debit/credit pairs for HT, TTC and
 * TVA under the Affecte, Regul, Reparti and ARepartir groups, with PourcentageHTAffecte and
 * PourcentageTVAAffecte beside them. Nothing in this class keeps those figures consistent with
 * each other.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    using Data;

	// CFGIP_CONTRACT_ATTRIBUTE
	[ DataContract ]
	public class DeclarationTVATiers
	{
		#region Propriétés

		/// <summary>SetIfNull_CodeLettrage</summary>
		[ DataMember ]
		public string CodeLettrage { get; set; }

		/// <summary>SetIfNull_CompteId</summary>
		[ DataMember ]
		public Guid	CompteId { get; set; }

		/// <summary>SetIfNull_DeclTVACodeId</summary>
		[ DataMember ]
		public Guid	DeclTVACodeId { get; set; }

		/// <summary>SetIfNull_DeclTVAId</summary>
		[ DataMember ]
		public Guid	DeclTVAId { get; set; }

		/// <summary>SetIfNull_DossierId</summary>
		[ DataMember ]
		public Guid	DossierId { get; set; }

		/// <summary>SetIfNull_Id</summary>
		[ DataMember ]
        [Key]
		public Guid	Id { get; set; }

		/// <summary>SetIfNull_MontantHTAffecteCredit</summary>
		[ DataMember ]
		public decimal? MontantHTAffecteCredit { get; set; }

		/// <summary>SetIfNull_MontantHTAffecteDebit</summary>
		[ DataMember ]
		public decimal? MontantHTAffecteDebit { get; set; }

		/// <summary>SetIfNull_MontantHTRegulCredit</summary>
		[ DataMember ]
		public decimal?	MontantHTRegulCredit { get; set; }

		/// <summary>SetIfNull_MontantHTRegulDebit</summary>
		[ DataMember ]
		public decimal?	MontantHTRegulDebit { get; set; }

		/// <summary>SetIfNull_MontantHTRepartiCredit</summary>
		[ DataMember ]
		public decimal?	MontantHTRepartiCredit { get; set; }

		/// <summary>SetIfNull_MontantHTRepartiDebit</summary>
		[ DataMember ]
		public decimal?	MontantHTRepartiDebit { get; set; }

		/// <summary>SetIfNull_MontantTTCAffecteCredit</summary>
		[ DataMember ]
		public decimal?	MontantTTCAffecteCredit { get; set; }

		/// <summary>SetIfNull_MontantTTCAffecteDebit</summary>
		[ DataMember ]
		public decimal?	MontantTTCAffecteDebit { get; set; }

		/// <summary>SetIfNull_MontantTTCARepartirCredit</summary>
		[ DataMember ]
		public decimal?	MontantTTCARepartirCredit { get; set; }

		/// <summary>SetIfNull_MontantTTCARepartirDebit</summary>
		[ DataMember ]
		public decimal?	MontantTTCARepartirDebit { get; set; }

		/// <summary>SetIfNull_MontantTVAAffecteCredit</summary>
		[ DataMember ]
		public decimal?	MontantTVAAffecteCredit { get; set; }

		/// <summary>SetIfNull_MontantTVAAffecteDebit</summary>
		[ DataMember ]
		public decimal?	MontantTVAAffecteDebit { get; set; }

		/// <summary>SetIfNull_MontantTVARegulCredit</summary>
		[ DataMember ]
		public decimal?	MontantTVARegulCredit { get; set; }

		/// <summary>SetIfNull_MontantTVARegulDebit</summary>
		[ DataMember ]
		public decimal?	MontantTVARegulDebit { get; set; }

		/// <summary>SetIfNull_MontantTVARepartiCredit</summary>
		[ DataMember ]
		public decimal?	MontantTVARepartiCredit { get; set; }

		/// <summary>SetIfNull_MontantTVARepartiDebit</summary>
		[ DataMember ]
		public decimal?	MontantTVARepartiDebit { get; set; }

		/// <summary>SetIfNull_PourcentageHTAffecte</summary>
		[ DataMember ]
		public decimal? PourcentageHTAffecte { get; set; }

		/// <summary>SetIfNull_PourcentageTVAAffecte</summary>
		[ DataMember ]
		public decimal? PourcentageTVAAffecte { get; set; }

		/// <summary>
		/// Back-reference to the owning DeclarationTVASynthese. It is a plain Guid, so it must be
		/// set to match the list the row actually sits in, and nothing here checks that.
		/// </summary>
		[DataMember]
		public Guid DeclTVASyntheseId { get; set; }

		/// <summary>
		/// Nullable, so a row can carry no lettrage date whether or not CodeLettrage is filled.
		/// </summary>
		[DataMember]
		public DateTime? DateValeurLettrage { get; set; }

		/// <summary>
		/// Plain bool, so rows default to not ignored (false). The same flag appears on
		/// DeclarationTVATiersDetail and TVATiers.
		/// </summary>
		[DataMember]
		public bool EstIgnore { get; set; }
		#endregion
	}
}
