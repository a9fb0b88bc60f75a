/*
 * Holds the per-rate totals for one DeclarationTVACode entry, as a data contract nested in that
 * entry's ListeTVASynthese. Every amount is a nullable decimal, so an amount left unset stays
 * distinct from one set to zero. Each amount is kept as a separate debit and credit pair rather
 * than as one signed figure. The figures come in TVA and HT pairs for the groups named Mvt,
 * NonRegle, NonReglePrec, RecapPrec and Recap, and the class only carries them, with no
 * calculation. Its ListeTVATiers leads down to the per-account DeclarationTVATiers rows.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	using Data;
	
	// CFGIP_CONTRACT_ATTRIBUTE
	[ DataContract ]
	public class DeclarationTVASynthese
	{

		#region Propriétés

		/// <summary>SetIfNull_Id</summary>
		[ DataMember ]
        [Key]
		public Guid	Id { get; set; }

		/// <summary>SetIfNull_TauxTVA</summary>
		[ DataMember ]
		public decimal?	TauxTVA { get; set; }

		/// <summary>SetIfNull_MontantTVAMvtDebit</summary>
		[ DataMember ]
		public decimal?	MontantTVAMvtDebit { get; set; }

		/// <summary>SetIfNull_MontantTVAMvtCredit</summary>
		[ DataMember ]
		public decimal?	MontantTVAMvtCredit { get; set; }

		/// <summary>SetIfNull_MontantHTMvtDebit</summary>
		[ DataMember ]
		public decimal?	MontantHTMvtDebit { get; set; }

		/// <summary>SetIfNull_MontantHTMvtCredit</summary>
		[ DataMember ]
		public decimal?	MontantHTMvtCredit { get; set; }

		/// <summary>SetIfNull_MontantTVANonRegleDebit</summary>
		[ DataMember ]
		public decimal?	MontantTVANonRegleDebit { get; set; }

		/// <summary>SetIfNull_MontantTVANonRegleCredit</summary>
		[ DataMember ]
		public decimal?	MontantTVANonRegleCredit { get; set; }

		/// <summary>SetIfNull_MontantHTNonRegleDebit</summary>
		[ DataMember ]
		public decimal?	MontantHTNonRegleDebit { get; set; }

		/// <summary>SetIfNull_MontantHTNonRegleCredit</summary>
		[ DataMember ]
		public decimal?	MontantHTNonRegleCredit { get; set; }

		/// <summary>SetIfNull_MontantTVANonReglePrecDebit</summary>
		[ DataMember ]
		public decimal?	MontantTVANonReglePrecDebit { get; set; }

		/// <summary>SetIfNull_MontantTVANonReglePrecCredit</summary>
		[ DataMember ]
		public decimal?	MontantTVANonReglePrecCredit { get; set; }

		/// <summary>SetIfNull_MontantHTNonReglePrecDebit</summary>
		[ DataMember ]
		public decimal?	MontantHTNonReglePrecDebit { get; set; }

		/// <summary>SetIfNull_MontantHTNonReglePrecCredit</summary>
		[ DataMember ]
		public decimal?	MontantHTNonReglePrecCredit { get; set; }

		/// <summary>SetIfNull_MontantTVARecapPrecDebit</summary>
		[ DataMember ]
		public decimal?	MontantTVARecapPrecDebit { get; set; }

		/// <summary>SetIfNull_MontantTVARecapPrecCredit</summary>
		[ DataMember ]
		public decimal?	MontantTVARecapPrecCredit { get; set; }

		/// <summary>SetIfNull_MontantHTRecapPrecDebit</summary>
		[ DataMember ]
		public decimal?	MontantHTRecapPrecDebit { get; set; }

		/// <summary>SetIfNull_MontantHTRecapPrecCredit</summary>
		[ DataMember ]
		public decimal?	MontantHTRecapPrecCredit { get; set; }

		/// <summary>SetIfNull_MontantTVARecapDebit</summary>
		[ DataMember ]
		public decimal?	MontantTVARecapDebit { get; set; }

		/// <summary>SetIfNull_MontantTVARecapCredit</summary>
		[ DataMember ]
		public decimal?	MontantTVARecapCredit { get; set; }

		/// <summary>SetIfNull_MontantHTRecapDebit</summary>
		[ DataMember ]
		public decimal?	MontantHTRecapDebit { get; set; }

		/// <summary>SetIfNull_MontantHTRecapCredit</summary>
		[ DataMember ]
		public decimal?	MontantHTRecapCredit { get; set; }

		/// <summary>
		/// Per-account breakdown under this synthesis row. Each DeclarationTVATiers also stores
		/// DeclTVASyntheseId, DeclTVACodeId and DeclTVAId, so the link exists both by nesting and
		/// by id. No constructor sets the list, so it is null unless it is assigned or
		/// deserialised, and readers must allow for that.
		/// </summary>
		[DataMember]
		public List<DeclarationTVATiers> ListeTVATiers { get; set; }

		#endregion
	}
}
