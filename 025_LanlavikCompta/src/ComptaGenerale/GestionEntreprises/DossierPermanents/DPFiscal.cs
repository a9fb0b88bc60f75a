/*
 * Groups fiscal data: a date, a nullable three-state flag and the list of per-period DPFiscalExo
 * records. It has no Key property, unlike DPJuridique and DPParticipation.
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
		/// Entité : DPFiscal
		/// </summary>
		[MappingName(Name = "DPFiscal")]
		[Queryable(Value = true)]
		[DataContract]
		public class DPFiscal
		{
			[MappingName(Name = "DtPassagReel")]
			[DataMember]
			public DateTime? DtPassagReel
			{
				get;
				set;
			}

			/// <summary>
			/// Null until assigned; nothing here creates the list.
			/// </summary>
			[MappingName(Name = "FiscalExos")]
			[DataMember]
			public List<DPFiscalExo> FiscalExos
			{
				get;
				set;
			}

			[MappingName(Name = "EstEntrepriseRelevantDGE")]
			[DataMember]
			public bool? EstEntrepriseRelevantDGE
			{
				get;
				set;
			}
		}
}
