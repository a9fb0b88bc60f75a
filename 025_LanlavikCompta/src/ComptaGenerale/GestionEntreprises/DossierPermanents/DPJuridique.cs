/*
 * Holds a company's legal data: creation and activity dates, expected lifetime, nature, code and
 * label pairs for CodeDemembntPartSoc and CodeNatProcedCollect, cession and liquidation dates, and
 * the per-period JuridiqueExos list. JuridiqueDictionnaire wraps an instance and reads its Id and
 * PeriodeId from the first JuridiqueExos entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
		/// <summary>
		/// Entité : DPJuridique
		/// </summary>
		[MappingName(Name = "DPJuridique")]
		[Queryable(Value = true)]
		[DataContract]
		public class DPJuridique
		{
			[Key]
			[DataMember]
			public Guid Id
			{
				get;
				set;
			}

			[MappingName(Name = "DtCreatSte")]
			[DataMember]
			public DateTime? DtCreatSte
			{
				get;
				set;
			}

			[MappingName(Name = "DtDebutActi")]
			[DataMember]
			public DateTime? DtDebutActi
			{
				get;
				set;
			}

			[MappingName(Name = "DtFinActi")]
			[DataMember]
			public DateTime? DtFinActi
			{
				get;
				set;
			}

			/// <summary>
			/// Int32, not nullable, so a missing lifetime reads as 0, whereas
			/// InformationClientJuridiques.DureeVieSociete keeps null for it.
			/// </summary>
			[MappingName(Name = "DureeVieSte")]
			[DataMember]
			public Int32 DureeVieSte
			{
				get;
				set;
			}

			[MappingName(Name = "MotifCreatSte")]
			[DataMember]
			public String MotifCreatSte
			{
				get;
				set;
			}

			[MappingName(Name = "NatSte")]
			[DataMember]
			public String NatSte
			{
				get;
				set;
			}

			[MappingName(Name = "CodeDemembntPartSoc")]
			[DataMember]
			public String CodeDemembntPartSoc
			{
				get;
				set;
			}

			[MappingName(Name = "CodeNatProcedCollect")]
			[DataMember]
			public String CodeNatProcedCollect
			{
				get;
				set;
			}

			[MappingName(Name = "DtCess")]
			[DataMember]
			public DateTime? DtCess
			{
				get;
				set;
			}

			[MappingName(Name = "DtLiqui")]
			[DataMember]
			public DateTime? DtLiqui
			{
				get;
				set;
			}

			[MappingName(Name = "DtOuvProcedCollect")]
			[DataMember]
			public DateTime? DtOuvProcedCollect
			{
				get;
				set;
			}

			[MappingName(Name = "LibDemembntPartSoc")]
			[DataMember]
			public String LibDemembntPartSoc
			{
				get;
				set;
			}

			[MappingName(Name = "LibNatProcedCollect")]
			[DataMember]
			public String LibNatProcedCollect
			{
				get;
				set;
			}

			/// <summary>
			/// JuridiqueDictionnaire indexes this list at [0], so any instance wrapped there needs
			/// a non-null, non-empty list. Otherwise reading Id or PeriodeId throws
			/// NullReferenceException or ArgumentOutOfRangeException.
			/// </summary>
			[MappingName(Name = "JuridiqueExos")]
			[DataMember]
			public List<DPJuridiqueExo> JuridiqueExos
			{
				get;
				set;
			}
		}
}
