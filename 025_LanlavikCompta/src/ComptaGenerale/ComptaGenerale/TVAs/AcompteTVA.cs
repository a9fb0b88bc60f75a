using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	using Data;

	// CFGIP_CONTRACT_ATTRIBUTE
	[ DataContract ]
	public class AcompteTVA
	{
        
        #region Propriétés

        /// <summary>SetIfNull_CptBancaireRemboursement</summary>
        [ DataMember ]
       
        public Guid? CptBancaireRemboursement { get; set; }

		/// <summary>SetIfNull_DeclTVAId</summary>
		[ DataMember ]
		public Guid	DeclTVAId { get; set; }

		/// <summary>SetIfNull_DossierId</summary>
		[ DataMember ]
		public Guid	DossierId { get; set; }

		/// <summary>SetIfNull_DtAcompte</summary>
		[ DataMember ]
		public DateTime	DtAcompte { get; set; }

		/// <summary>SetIfNull_DtEnvoi</summary>
		[ DataMember ]
		public DateTime? DtEnvoi { get; set; }

		/// <summary>SetIfNull_DtEnvoiRembt</summary>
		[ DataMember ]
		public DateTime? DtEnvoiRembt { get; set; }

		/// <summary>SetIfNull_EstAcompteSuspendu</summary>
		[ DataMember ]
		public bool? EstAcompteSuspendu { get; set; }

		/// <summary>SetIfNull_EstEnvoiEdiSansRglt</summary>
		[ DataMember ]
		public bool	EstEnvoiEdiSansRglt { get; set; }

		/// <summary>SetIfNull_EstGenerationAuto</summary>
		[ DataMember ]
		public bool	EstGenerationAuto { get; set; }

		/// <summary>SetIfNull_EtatDepotDGFIP</summary>
		[ DataMember ]
		public EtatEnvoiDeclarationTVA EtatDepotDGFIP { get; set; }

		/// <summary>SetIfNull_EtatDepotRembDGFIP</summary>
		[ DataMember ]
		public EtatEnvoiDeclarationTVA? EtatDepotRembDGFIP { get; set; }

		/// <summary>SetIfNull_ExcedentsImputes</summary>
		[ DataMember ]
		public decimal? ExcedentsImputes { get; set; }

		/// <summary>SetIfNull_Id</summary>
		[ DataMember ]
        [Key]
		public Guid	Id { get; set; }

		/// <summary>SetIfNull_ImputationCreanceFiscale</summary>
		[ DataMember ]
		public bool? ImputationCreanceFiscale { get; set; }

		/// <summary>SetIfNull_ModulationAjustement</summary>
		[ DataMember ]
		public decimal? ModulationAjustement { get; set; }

		/// <summary>SetIfNull_MtAPayer</summary>
		[ DataMember ]
		public decimal? MtAPayer { get; set; }

		/// <summary>SetIfNull_MtDeclare</summary>
		[ DataMember ]
		public decimal? MtDeclare { get; set; }

		/// <summary>SetIfNull_MtInitial</summary>
		[ DataMember ]
		public decimal? MtInitial { get; set; }

		/// <summary>SetIfNull_RembTVAImmos</summary>
		[ DataMember ]
		public decimal?	RembTVAImmos { get; set; }

        
        /// <summary>
        /// Le numéro du CB affecté au remboursement, à l'aquisition, ou aux deux.
        /// </summary>  
        [DataMember]
        public List<DeclTvaCptBancaire> ListeCptBancaires { get; set; }

		#endregion
	}
}
