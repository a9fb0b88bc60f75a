/*
 * Describes one establishment: activity code and label, type code and label, names, SIRET and NIC,
 * an address held as a DPAdresse, and a list of per-period DPEtablissementExo records. Every
 * property is a DataMember, and all but the key carry a MappingName.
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
		/// Entité : DPEtablissement
		/// </summary>
		[MappingName(Name = "DPEtablissement")]
		[Queryable(Value = true)]
		[DataContract]
        public class DPEtablissement
        {
            [MappingName(Name = "CodeAPE")]
            [DataMember]
            public String CodeAPE
            {
                get;
                set;
            }

			[MappingName(Name = "CodeTypeEtbs")]
			[DataMember]
			public String CodeTypeEtbs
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

			/// <summary>
			/// Boolean, not nullable, so an unset flag reads as false.
			/// </summary>
			[MappingName(Name = "FlCoordIdentiqSiegeSoc")]
			[DataMember]
			public Boolean FlCoordIdentiqSiegeSoc
			{
				get;
				set;
			}

			[MappingName(Name = "LibCodeAPE")]
			[DataMember]
			public String LibCodeAPE
			{
				get;
				set;
			}

			[MappingName(Name = "LibTypeEtbs")]
			[DataMember]
			public String LibTypeEtbs
			{
				get;
				set;
			}

			[MappingName(Name = "NomCial")]
			[DataMember]
			public String NomCial
			{
				get;
				set;
			}

			/// <summary>
			/// Unlike the Guid keys of DPJuridique and DPParticipation, this key is Guid?, so an
			/// establishment can hold null as its Id.
			/// </summary>
			[Key]
			[DataMember]
			public Guid? Id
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

			[MappingName(Name = "CodeNIC")]
			[DataMember]
			public String CodeNIC
			{
				get;
				set;
			}

			[MappingName(Name = "AdrEtablissement")]
			[DataMember]
			public DPAdresse AdrEtablissement
			{
				get;
				set;
			}

			/// <summary>
			/// The list is not created here, so it is null until a caller assigns one.
			/// </summary>
			[MappingName(Name = "EtablissementExos")]
			[DataMember]
			public List<DPEtablissementExo> EtablissementExos
			{
				get;
				set;
			}

			[MappingName(Name = "DtCesstn")]
			[DataMember]
			public DateTime? DtCesstn
			{
				get;
				set;
			}

			[MappingName(Name = "DtCreat")]
			[DataMember]
			public DateTime? DtCreat
			{
				get;
				set;
			}
		}
}
