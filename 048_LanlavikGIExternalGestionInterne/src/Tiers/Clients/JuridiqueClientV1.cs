using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	[DataContract]
	public class JuridiqueClientV1
	{
		[DataMember(Name="A")]
		public string MotifCreationSociete
		{
			get;
			set;
		}

		[DataMember(Name="B")]
		public DateTime? DateCreationSociete
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable so an unknown duration stays null instead of being converted to 0.
		/// </summary>
		[DataMember(Name="C")]
		public int? DureeVieSociete
		{
			get;
			set;
		}

		[DataMember(Name="D")]
		public DateTime? DateDebutActivite
		{
			get;
			set;
		}

		[DataMember(Name="E")]
		public DateTime? DateFinActivite
		{
			get;
			set;
		}

		[DataMember(Name="F")]
		public DateTime? DateOuvertureProcedure
		{
			get;
			set;
		}

		[DataMember(Name="G")]
		public short? NatureProcedure
		{
			get;
			set;
		}

		[DataMember(Name="H")]
		public bool? EstPartsSocialesDemembrees
		{
			get;
			set;
		}

		[DataMember(Name="I")]
		public DateTime? DateCessionEntreprise
		{
			get;
			set;
		}

		[DataMember(Name="J")]
		public DateTime? DateLiquidationEntreprise
		{
			get;
			set;
		}

		/// <summary>
		/// Capital figures come in two sets of six, start of financial year (K to P) and end of
		/// financial year (Q to V); keep both sets in step when adding a field.
		/// </summary>
		[DataMember(Name="K")]
		public decimal? CapitalDebutExoNombreParts
		{
			get;
			set;
		}

		[DataMember(Name="L")]
		public decimal? CapitalDebutExoNombreVotes
		{
			get;
			set;
		}

		[DataMember(Name="M")]
		public decimal? CapitalDebutExoMontantCapital
		{
			get;
			set;
		}

		[DataMember(Name="N")]
		public decimal? CapitalDebutExoValeurPart
		{
			// Stored as sent; nothing here checks it against MontantCapital divided by
			// NombreParts, e.g. 10000 / 100 = 100.
			get;
			set;
		}

		[DataMember(Name="O")]
		public int? CapitalDebutExoNombreAssociesPhysiques
		{
			get;
			set;
		}

		[DataMember(Name="P")]
		public int? CapitalDebutExoNombreAssociesMoraux
		{
			get;
			set;
		}

		[DataMember(Name="Q")]
		public decimal? CapitalFinExoNombreParts
		{
			get;
			set;
		}

		[DataMember(Name="R")]
		public decimal? CapitalFinExoNombreVotes
		{
			get;
			set;
		}

		[DataMember(Name="S")]
		public decimal? CapitalFinExoMontantCapital
		{
			get;
			set;
		}

		[DataMember(Name="T")]
		public decimal? CapitalFinExoValeurPart
		{
			get;
			set;
		}

		[DataMember(Name="U")]
		public int? CapitalFinExoNombreAssociesPhysiques
		{
			get;
			set;
		}

		[DataMember(Name="V")]
		public int? CapitalFinExoNombreAssociesMoraux
		{
			get;
			set;
		}

		public JuridiqueClientV1()
		{
		}
	}
}
