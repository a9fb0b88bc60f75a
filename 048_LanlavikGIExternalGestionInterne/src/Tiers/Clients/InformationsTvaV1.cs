using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
	[DataContract]
	public class InformationsTvaV1
	{
		/// <summary>
		/// The only non-nullable member here; a missing value arrives as 0, while every other
		/// member keeps null for "not set".
		/// </summary>
		[DataMember(Name="A")]
		public short InformationAssujetissementId
		{
			get;
			set;
		}

		/// <summary>
		/// Each setting comes as a triple of id, choice option and start date; null in any one of
		/// them means not provided, not zero.
		/// </summary>
		[DataMember(Name="B")]
		public short? AssujetissementTypeChoixOptionId
		{
			get;
			set;
		}

		[DataMember(Name="C")]
		public DateTime? AssujetissementDateDebut
		{
			get;
			set;
		}

		[DataMember(Name="D")]
		public short? RegimeDeclarationTVAId
		{
			get;
			set;
		}

		[DataMember(Name="E")]
		public short? RegimeDeclarationTvaTypeChoixOptionId
		{
			get;
			set;
		}

		[DataMember(Name="F")]
		public DateTime? RegimeDeclarationTvaDateDebut
		{
			get;
			set;
		}

		[DataMember(Name="G")]
		public short? ExigibiliteTVAId
		{
			get;
			set;
		}

		[DataMember(Name="H")]
		public short? ExigibiliteTvaTypeChoixOptionId
		{
			get;
			set;
		}

		[DataMember(Name="I")]
		public DateTime? ExigibiliteTvaDateDebut
		{
			get;
			set;
		}

		[DataMember(Name="J")]
		public short? PeriodiciteTVAId
		{
			get;
			set;
		}

		[DataMember(Name="K")]
		public short? PeriodiciteTvaTypeChoixOptionId
		{
			get;
			set;
		}

		[DataMember(Name="L")]
		public DateTime? PeriodiciteTvaDateDebut
		{
			get;
			set;
		}

		[DataMember(Name="M")]
		public short? RealisationDeclarationTVAId
		{
			get;
			set;
		}

		/// <summary>
		/// Kept as a string, so the limit day is passed through unparsed.
		/// </summary>
		[DataMember(Name="N")]
		public string JourLimiteDepot
		{
			get;
			set;
		}

		public InformationsTvaV1()
		{
		}
	}
}
