/*
 * Per-period holding figures for an associate: voting rights, share counts and detention
 * percentages by ownership kind, plus a fiscal integration object. The decimals are nullable, so a
 * value that was not given stays distinct from zero.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[DataContract]
	public class DPAssocieExoV3
	{
		[DataMember]
		public decimal? NbDroitsVote { get; set; }
		[DataMember]
		public decimal? NbPartsActions { get; set; }
		[DataMember]
		public decimal? NbPartsNuePropriete { get; set; }
		[DataMember]
		public decimal? NbPartsUsufruit { get; set; }
		[DataMember]
		public decimal? NbPartsPleinePropriete { get; set; }
		[DataMember]
		public decimal? PourcDetentionDirecte { get; set; }
		[DataMember]
		public decimal? PourcDetentionNuePropriete { get; set; }
		[DataMember]
		public decimal? PourcDetentionUsufruit { get; set; }
		[DataMember]
		public decimal? PourcDetentionPleinePropriete { get; set; }
		[DataMember]
		public decimal? PourcDetentionIndirecte { get; set; }
		[DataMember]
		public IntegrationFiscaleV3 IntegrationFiscale { get; set; }
		/// <summary>
		/// PeriodeId is not nullable, so an omitted PeriodeId arrives as Guid.Empty rather than
		/// null.
		/// </summary>
		[DataMember]
		public Guid PeriodeId { get; set; }
	}
}
