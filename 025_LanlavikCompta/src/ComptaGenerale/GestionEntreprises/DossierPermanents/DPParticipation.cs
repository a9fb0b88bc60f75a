/*
 * Describes one participation: code and label pairs for status and legal form, name, SIREN and
 * SIRET, entry and exit dates, a DPAdresse, and per-period DPParticipationExo records.
 * ParticipationDictionnaire wraps it, taking its Id directly and its PeriodeId from the first
 * ParticipationExos entry.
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
		/// Entité : DPParticipation
		/// </summary>
		[MappingName(Name = "DPParticipation")]
		[Queryable(Value = true)]
		[DataContract]
		public class DPParticipation
		{
			/// <summary>
			/// Returned unchanged as ParticipationDictionnaire.Id.
			/// </summary>
			[Key]
			[DataMember]
			public Guid Id
			{
				get;
				set;
			}

			[MappingName(Name = "CodeSttSoc")]
			[DataMember]
			public String CodeSttSoc
			{
				get;
				set;
			}

			[MappingName(Name = "Denom")]
			[DataMember]
			public String Denom
			{
				get;
				set;
			}

			[MappingName(Name = "DtDebutApplicn")]
			[DataMember]
			public DateTime? DtDebutApplicn
			{
				get;
				set;
			}

			[MappingName(Name = "DtSortie")]
			[DataMember]
			public DateTime? DtSortie
			{
				get;
				set;
			}

			[MappingName(Name = "LibSttSoc")]
			[DataMember]
			public String LibSttSoc
			{
				get;
				set;
			}

			[MappingName(Name = "NumSiren")]
			[DataMember]
			public String NumSiren
			{
				get;
				set;
			}

			[MappingName(Name = "NumSiret")]
			[DataMember]
			public String NumSiret
			{
				get;
				set;
			}

			[MappingName(Name = "CodeFormeJuridique")]
			[DataMember]
			public String CodeFormeJuridique
			{
				get;
				set;
			}

			[MappingName(Name = "LibFormeJuridique")]
			[DataMember]
			public String LibFormeJuridique
			{
				get;
				set;
			}

			/// <summary>
			/// ParticipationDictionnaire reads ParticipationExos[0].PeriodeId, so a wrapped
			/// instance needs a non-null, non-empty list, and only its first entry supplies the
			/// period.
			/// </summary>
			[MappingName(Name = "ParticipationExos")]
			[DataMember]
			public List<DPParticipationExo> ParticipationExos
			{
				get;
				set;
			}

			[MappingName(Name = "AdrParticipation")]
			[DataMember]
			public DPAdresse AdrParticipation
			{
				get;
				set;
			}
		}
}
