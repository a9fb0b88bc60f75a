using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
	using Data;

	// CFGIP_CONTRACT_ATTRIBUTE
	[ DataContract ]
	public class DeclarationTVA : IDeclarationTVAEchangePrest
	{
        #region Propriétés


        /// <summary>SetIfNull_CptBancaireRemboursement</summary>
        [ DataMember ]

        public Guid? CptBancaireRemboursement { get; set; }

		/// <summary>SetIfNull_DateCloture</summary>
		[ DataMember ]
		public DateTime? DateCloture { get; set; }

		/// <summary>SetIfNull_DateDebutDeclaration</summary>
		[ DataMember ]
		public DateTime	DateDebutDeclaration { get; set; }

		/// <summary>SetIfNull_DateDebutRecherche</summary>
		[ DataMember ]
		public DateTime	DateDebutRecherche { get; set; }

		/// <summary>SetIfNull_DateDeclaration</summary>
		[ DataMember ]
		public DateTime	DateDeclaration { get; set; }

		/// <summary>SetIfNull_DateFinDeclPrecedente</summary>
		[ DataMember ]
		public DateTime? DateFinDeclPrecedente { get; set; }

		/// <summary>SetIfNull_DateReferenceTVAAvantModif</summary>
		[ DataMember ]
		public DateTime? DateReferenceTVAAvantModif { get; set; }

		/// <summary>SetIfNull_DateRefTvaAvantDeclaration</summary>
		[ DataMember ]
		public DateTime	DateRefTvaAvantDeclaration { get; set; }

		/// <summary>SetIfNull_DossierId</summary>
		[ DataMember ]
		public Guid	DossierId { get; set; }

		/// <summary>SetIfNull_DtGeneration</summary>
		[ DataMember ]
		public DateTime? DtGeneration { get; set; }

		/// <summary>SetIfNull_DtGenerationRembt</summary>
		[ DataMember ]
		public DateTime? DtGenerationRembt { get; set; }

		/// <summary>SetIfNull_EcriRegulEncaisId</summary>
		[ DataMember ]
		public Guid? EcriRegulEncaisId { get; set; }

		/// <summary>SetIfNull_EcriRegulId</summary>
		[ DataMember ]
		public Guid? EcriRegulId { get; set; }

		/// <summary>SetIfNull_EstANouveauxExclus</summary>
		[ DataMember ]
		public bool	EstANouveauxExclus { get; set; }

		/// <summary>SetIfNull_EstCalculAPartirPtageExistant</summary>
		[ DataMember ]
		public bool	EstCalculAPartirPtageExistant { get; set; }

		/// <summary>SetIfNull_EstCalculEncais</summary>
		[ DataMember ]
		public bool	EstCalculEncais { get; set; }

		/// <summary>SetIfNull_EstCalculEncaisManuel</summary>
		[ DataMember ]
		public bool	EstCalculEncaisManuel { get; set; }

		/// <summary>SetIfNull_EstControleDeclOk</summary>
		[ DataMember ]
		public bool? EstControleDeclOk { get; set; }

		/// <summary>SetIfNull_EstControleEcartOk</summary>
		[ DataMember ]
		public bool	EstControleEcartOk { get; set; }

		/// <summary>SetIfNull_EstControleEncaisOk</summary>
		[ DataMember ]
		public bool	EstControleEncaisOk { get; set; }

		/// <summary>SetIfNull_EstControleMouvementOk</summary>
		[ DataMember ]
		public bool	EstControleMouvementOk { get; set; }

		/// <summary>SetIfNull_EstEnvoiEdiSansRglt</summary>
		[ DataMember ]
		public bool	EstEnvoiEdiSansRglt { get; set; }

		/// <summary>SetIfNull_EstIndependanteDerniereDecl</summary>
		[ DataMember ]
		public bool	EstIndependanteDerniereDecl { get; set; }

		/// <summary>SetIfNull_EtatDecl</summary>
		[ DataMember ]
		public EtatDeclarationTVA EtatDecl { get; set; }

		/// <summary>SetIfNull_NoVersApplicationCalcul</summary>
		[ DataMember ]
		public System.Version NoVersApplicationCalcul { get; set; }

		/// <summary>SetIfNull_EtatEnvoi</summary>
		[ DataMember ]
		public EtatEnvoiDeclarationTVA EtatEnvoi { get; set; }

		/// <summary>SetIfNull_EtatEnvoiRembt</summary>
		[ DataMember ]
		public EtatEnvoiDeclarationTVA EtatEnvoiRembt { get; set; }

		/// <summary>SetIfNull_ExigibiliteTVA</summary>
		[ DataMember ]
		public TypeExigibiliteTVA? ExigibiliteTVA { get; set; }

        /// <summary>SetIfNull_FormulaireTVACode</summary>
		[ DataMember ]
		public string FormulaireTVACode	{ get; set; }

		/// <summary>SetIfNull_Id</summary>
		[ DataMember ]
        [Key]
		public Guid	Id { get; set; }

		/// <summary>SetIfNull_ModeCalcul</summary>
		[ DataMember ]
		public ModeCalculDeclarationTVA ModeCalcul { get; set; }

		/// <summary>SetIfNull_MontantADecaisser</summary>
		[ DataMember ]
		public decimal?	MontantADecaisser { get; set; }

		/// <summary>SetIfNull_MontantARembourser</summary>
		[ DataMember ]
		public decimal?	MontantARembourser { get; set; }

		/// <summary>SetIfNull_MontantAReporter</summary>
		[ DataMember ]
		public decimal?	MontantAReporter { get; set; }

		/// <summary>SetIfNull_MontantTVABrute</summary>
		[ DataMember ]
		public decimal?	MontantTVABrute { get; set; }

		/// <summary>SetIfNull_MontantTVADeductible</summary>
		[ DataMember ]
		public decimal?	MontantTVADeductible { get; set; }

		/// <summary>SetIfNull_Periodicite</summary>
		[ DataMember ]
		public PeriodiciteTVA Periodicite { get; set; }

		/// <summary>SetIfNull_TauxPourConges</summary>
		[ DataMember ]
		public decimal? TauxPourConges { get; set; }

		/// <summary>SetIfNull_TypeAssujeti</summary>
		[ DataMember ]
		public InformationAssujetissement? TypeAssujeti { get; set; }

		/// <summary>SetIfNull_EstValidationDefinitive</summary>
		[ DataMember ]
		public bool	EstValidationDefinitive { get; set; }

		/// <summary>SetIfNull_DtValidationDefinitive</summary>
		[ DataMember ]
		public DateTime? DtValidationDefinitive { get; set; }

        /// <summary>
        /// La liste des codes TVA de la déclaration selon la déclaration évoluée.
        /// </summary>
        [DataMember]
        public List<DeclarationTVACode> ListeTVACode { get; set; }
        /// <summary>
        /// La liste des acomptes et rembt sur la périodicité d'une déclaration
        /// </summary>
        [DataMember]
        public List<AcompteTVA> ListeAcompte { get; set; }
        /// <summary>
        /// Le numéro du CB affecté au remboursement, à l'aquisition, ou aux deux.
        /// </summary>  
        [DataMember]
        public List<DeclTvaCptBancaire> ListeCptBancaires { get; set; }

        #endregion
	}
}
