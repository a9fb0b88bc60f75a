using System;
using System.CodeDom;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
	/// <summary>
	/// Vue sur l'entité <see cref="DeclarationTVA"/>.
	/// </summary>
	public class DeclarationTVAView : EntityViewBase<DeclarationTVA>
	{
		#region Vue statique

		/// <summary>
		/// Instance de la vue
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<DeclarationTVA, DeclarationTVAView> DeclarationTVAViewInstance = new EntityInstanceProperty<DeclarationTVA, DeclarationTVAView>();

		/// <summary>
		/// Avec le compte banaire du remboursement
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid?> CptBancaireRemboursementProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid?>("CptBancaireRemboursement");

		/// <summary>
		/// Date de cloture de la declaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DateClotureProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DateCloture");

		/// <summary>
		/// Date du début de déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DateDebutDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DateDebutDeclaration");

		/// <summary>
		/// Date du début de recherche
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DateDebutRechercheProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DateDebutRecherche");

		/// <summary>
		/// DateTime de déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DateDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DateDeclaration");

		/// <summary>
		/// Date de fin de la déclaration précedente
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DateFinDeclPrecedenteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DateFinDeclPrecedente");

		/// <summary>
		/// Date de référence de la déclaration avant sa modification
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DateReferenceTVAAvantModifProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DateReferenceTVAAvantModif");

		/// <summary>
		/// Date de référence TVA avant que la déclaration ne soit validée
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DateRefTvaAvantDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DateRefTvaAvantDeclaration");

		/// <summary>
		/// Id du dossier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> DossierIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("DossierId");

		/// <summary>
		/// Date de génération du fichier de télédéclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DtGenerationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DtGeneration");

		/// <summary>
		/// Date de génération du fichier de remboursement de télédéclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DtGenerationRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DtGenerationRembt");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid?> EcriRegulEncaisIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid?>("EcriRegulEncaisId");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid?> EcriRegulIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid?>("EcriRegulId");

		/// <summary>
		/// Booléen indiquant si les anciens exclus ont été pris en compte
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstANouveauxExclusProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstANouveauxExclus");

		/// <summary>
		/// Boolean indiquant si le calcul des ratios utilisés dans la déclaration TVA a été effectué à partir des ratios déja existans ou par la revue des éldgements
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstCalculAPartirPtageExistantProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstCalculAPartirPtageExistant");

		/// <summary>
		/// Permet de savoir si le calcul de la déclaration à été effectué en tenant compte des pièces encaissées
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstCalculEncaisProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstCalculEncais");

		/// <summary>
		/// Permet de savoir si l'utilisateur souhaite effectuer le calcul de TVA en se basant sur les encaissement 
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstCalculEncaisManuelProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstCalculEncaisManuel");

		/// <summary>
		/// Permet de savoir si le controle dans la Déclaration est Ok
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstControleDeclOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstControleDeclOk");

		/// <summary>
		/// Permet de savoir si le controle d'écart est Ok
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstControleEcartOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstControleEcartOk");

		/// <summary>
		/// Permet de savoir si les contrôles d'encaissements sont OK
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstControleEncaisOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstControleEncaisOk");

		/// <summary>
		/// Permet de savoir si la déclaration comporte des mouvemetns
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstControleMouvementOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstControleMouvementOk");

		/// <summary>
		/// Autoriser l'Envoi EDI Déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstEnvoiEdiSansRgltProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstEnvoiEdiSansRglt");

		/// <summary>
		/// Indique que la ligne 37 n'est pas reportée sur la prochaine déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstIndependanteDerniereDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstIndependanteDerniereDecl");

		/// <summary>
		/// Etat de la déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatDeclarationTVA> EtatDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatDeclarationTVA>("EtatDecl");

		/// <summary>
		/// Numéro de version de l'application ayant servi au calcul de la déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView> NoVersApplicationCalculProperty = new EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView>("NoVersApplicationCalcul");

		/// <summary>
		/// Status de l'envoi EDI
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA> EtatEnvoiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA>("EtatEnvoi");

		/// <summary>
		/// Status de l'envoi EDI
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA> EtatEnvoiRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, EtatEnvoiDeclarationTVA>("EtatEnvoiRembt");

		/// <summary>
		/// Type d'exigibilité TVA
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, TypeExigibiliteTVA?> ExigibiliteTVAProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, TypeExigibiliteTVA?>("ExigibiliteTVA");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.String> FormulaireTVACodeProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.String>("FormulaireTVACode");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> IdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("Id");

		/// <summary>
		/// Mode de calcul de la déclaration de TVA : mensuelle, trimestrielle ou annuelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, ModeCalculDeclarationTVA> ModeCalculProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, ModeCalculDeclarationTVA>("ModeCalcul");

		/// <summary>
		/// Montant à décaisser
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?> MontantADecaisserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?>("MontantADecaisser");

		/// <summary>
		/// Montant à rembourser
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?> MontantARembourserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?>("MontantARembourser");

		/// <summary>
		/// Montant à reporter
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?> MontantAReporterProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?>("MontantAReporter");

		/// <summary>
		/// Montant de TVA collectée
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?> MontantTVABruteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?>("MontantTVABrute");

		/// <summary>
		/// Montant de TVA déductible
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?> MontantTVADeductibleProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?>("MontantTVADeductible");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, PeriodiciteTVA> PeriodiciteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, PeriodiciteTVA>("Periodicite");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?> TauxPourCongesProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Decimal?>("TauxPourConges");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, InformationAssujetissement?> TypeAssujetiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, InformationAssujetissement?>("TypeAssujeti");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?> EstValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Boolean?>("EstValidationDefinitive");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?> DtValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.DateTime?>("DtValidationDefinitive");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView> ListeTVACodeProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView>("ListeTVACode");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView> ListeAcompteProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView>("ListeAcompte");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");

		#endregion
		#region Propriétés CLR

		/// <summary>
		/// Avec le compte banaire du remboursement
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid? CptBancaireRemboursement
		{
			get
			{
				return GetValue(CptBancaireRemboursementProperty);
			}
			set
			{
				SetValue(CptBancaireRemboursementProperty, value);
			}
		}

		/// <summary>
		/// Date de cloture de la declaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateCloture
		{
			get
			{
				return GetValue(DateClotureProperty);
			}
			set
			{
				SetValue(DateClotureProperty, value);
			}
		}

		/// <summary>
		/// Date du début de déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateDebutDeclaration
		{
			get
			{
				return GetValue(DateDebutDeclarationProperty);
			}
			set
			{
				SetValue(DateDebutDeclarationProperty, value);
			}
		}

		/// <summary>
		/// Date du début de recherche
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateDebutRecherche
		{
			get
			{
				return GetValue(DateDebutRechercheProperty);
			}
			set
			{
				SetValue(DateDebutRechercheProperty, value);
			}
		}

		/// <summary>
		/// DateTime de déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateDeclaration
		{
			get
			{
				return GetValue(DateDeclarationProperty);
			}
			set
			{
				SetValue(DateDeclarationProperty, value);
			}
		}

		/// <summary>
		/// Date de fin de la déclaration précedente
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateFinDeclPrecedente
		{
			get
			{
				return GetValue(DateFinDeclPrecedenteProperty);
			}
			set
			{
				SetValue(DateFinDeclPrecedenteProperty, value);
			}
		}

		/// <summary>
		/// Date de référence de la déclaration avant sa modification
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateReferenceTVAAvantModif
		{
			get
			{
				return GetValue(DateReferenceTVAAvantModifProperty);
			}
			set
			{
				SetValue(DateReferenceTVAAvantModifProperty, value);
			}
		}

		/// <summary>
		/// Date de référence TVA avant que la déclaration ne soit validée
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DateRefTvaAvantDeclaration
		{
			get
			{
				return GetValue(DateRefTvaAvantDeclarationProperty);
			}
			set
			{
				SetValue(DateRefTvaAvantDeclarationProperty, value);
			}
		}

		/// <summary>
		/// Id du dossier
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get
			{
				return GetValue(DossierIdProperty);
			}
			set
			{
				SetValue(DossierIdProperty, value);
			}
		}

		/// <summary>
		/// Date de génération du fichier de télédéclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DtGeneration
		{
			get
			{
				return GetValue(DtGenerationProperty);
			}
			set
			{
				SetValue(DtGenerationProperty, value);
			}
		}

		/// <summary>
		/// Date de génération du fichier de remboursement de télédéclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DtGenerationRembt
		{
			get
			{
				return GetValue(DtGenerationRembtProperty);
			}
			set
			{
				SetValue(DtGenerationRembtProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid? EcriRegulEncaisId
		{
			get
			{
				return GetValue(EcriRegulEncaisIdProperty);
			}
			set
			{
				SetValue(EcriRegulEncaisIdProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid? EcriRegulId
		{
			get
			{
				return GetValue(EcriRegulIdProperty);
			}
			set
			{
				SetValue(EcriRegulIdProperty, value);
			}
		}

		/// <summary>
		/// Booléen indiquant si les anciens exclus ont été pris en compte
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstANouveauxExclus
		{
			get
			{
				return GetValue(EstANouveauxExclusProperty);
			}
			set
			{
				SetValue(EstANouveauxExclusProperty, value);
			}
		}

		/// <summary>
		/// Boolean indiquant si le calcul des ratios utilisés dans la déclaration TVA a été effectué à partir des ratios déja existans ou par la revue des éldgements
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstCalculAPartirPtageExistant
		{
			get
			{
				return GetValue(EstCalculAPartirPtageExistantProperty);
			}
			set
			{
				SetValue(EstCalculAPartirPtageExistantProperty, value);
			}
		}

		/// <summary>
		/// Permet de savoir si le calcul de la déclaration à été effectué en tenant compte des pièces encaissées
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstCalculEncais
		{
			get
			{
				return GetValue(EstCalculEncaisProperty);
			}
			set
			{
				SetValue(EstCalculEncaisProperty, value);
			}
		}

		/// <summary>
		/// Permet de savoir si l'utilisateur souhaite effectuer le calcul de TVA en se basant sur les encaissement 
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstCalculEncaisManuel
		{
			get
			{
				return GetValue(EstCalculEncaisManuelProperty);
			}
			set
			{
				SetValue(EstCalculEncaisManuelProperty, value);
			}
		}

		/// <summary>
		/// Permet de savoir si le controle dans la Déclaration est Ok
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstControleDeclOk
		{
			get
			{
				return GetValue(EstControleDeclOkProperty);
			}
			set
			{
				SetValue(EstControleDeclOkProperty, value);
			}
		}

		/// <summary>
		/// Permet de savoir si le controle d'écart est Ok
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstControleEcartOk
		{
			get
			{
				return GetValue(EstControleEcartOkProperty);
			}
			set
			{
				SetValue(EstControleEcartOkProperty, value);
			}
		}

		/// <summary>
		/// Permet de savoir si les contrôles d'encaissements sont OK
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstControleEncaisOk
		{
			get
			{
				return GetValue(EstControleEncaisOkProperty);
			}
			set
			{
				SetValue(EstControleEncaisOkProperty, value);
			}
		}

		/// <summary>
		/// Permet de savoir si la déclaration comporte des mouvemetns
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstControleMouvementOk
		{
			get
			{
				return GetValue(EstControleMouvementOkProperty);
			}
			set
			{
				SetValue(EstControleMouvementOkProperty, value);
			}
		}

		/// <summary>
		/// Autoriser l'Envoi EDI Déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstEnvoiEdiSansRglt
		{
			get
			{
				return GetValue(EstEnvoiEdiSansRgltProperty);
			}
			set
			{
				SetValue(EstEnvoiEdiSansRgltProperty, value);
			}
		}

		/// <summary>
		/// Indique que la ligne 37 n'est pas reportée sur la prochaine déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstIndependanteDerniereDecl
		{
			get
			{
				return GetValue(EstIndependanteDerniereDeclProperty);
			}
			set
			{
				SetValue(EstIndependanteDerniereDeclProperty, value);
			}
		}

		/// <summary>
		/// Etat de la déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatDeclarationTVA EtatDecl
		{
			get
			{
				return GetValue(EtatDeclProperty);
			}
			set
			{
				SetValue(EtatDeclProperty, value);
			}
		}

		/// <summary>
		/// Numéro de version de l'application ayant servi au calcul de la déclaration
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public VersionView NoVersApplicationCalcul
		{
			get
			{
				return GetValue<VersionView>(NoVersApplicationCalculProperty);
			}
		}

		/// <summary>
		/// Status de l'envoi EDI
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatEnvoiDeclarationTVA EtatEnvoi
		{
			get
			{
				return GetValue(EtatEnvoiProperty);
			}
			set
			{
				SetValue(EtatEnvoiProperty, value);
			}
		}

		/// <summary>
		/// Status de l'envoi EDI
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public EtatEnvoiDeclarationTVA EtatEnvoiRembt
		{
			get
			{
				return GetValue(EtatEnvoiRembtProperty);
			}
			set
			{
				SetValue(EtatEnvoiRembtProperty, value);
			}
		}

		/// <summary>
		/// Type d'exigibilité TVA
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeExigibiliteTVA? ExigibiliteTVA
		{
			get
			{
				return GetValue(ExigibiliteTVAProperty);
			}
			set
			{
				SetValue(ExigibiliteTVAProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String FormulaireTVACode
		{
			get
			{
				return GetValue(FormulaireTVACodeProperty);
			}
			set
			{
				SetValue(FormulaireTVACodeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get
			{
				return GetValue(IdProperty);
			}
			set
			{
				SetValue(IdProperty, value);
			}
		}

		/// <summary>
		/// Mode de calcul de la déclaration de TVA : mensuelle, trimestrielle ou annuelle
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ModeCalculDeclarationTVA ModeCalcul
		{
			get
			{
				return GetValue(ModeCalculProperty);
			}
			set
			{
				SetValue(ModeCalculProperty, value);
			}
		}

		/// <summary>
		/// Montant à décaisser
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Decimal? MontantADecaisser
		{
			get
			{
				return GetValue(MontantADecaisserProperty);
			}
			set
			{
				SetValue(MontantADecaisserProperty, value);
			}
		}

		/// <summary>
		/// Montant à rembourser
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Decimal? MontantARembourser
		{
			get
			{
				return GetValue(MontantARembourserProperty);
			}
			set
			{
				SetValue(MontantARembourserProperty, value);
			}
		}

		/// <summary>
		/// Montant à reporter
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Decimal? MontantAReporter
		{
			get
			{
				return GetValue(MontantAReporterProperty);
			}
			set
			{
				SetValue(MontantAReporterProperty, value);
			}
		}

		/// <summary>
		/// Montant de TVA collectée
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Decimal? MontantTVABrute
		{
			get
			{
				return GetValue(MontantTVABruteProperty);
			}
			set
			{
				SetValue(MontantTVABruteProperty, value);
			}
		}

		/// <summary>
		/// Montant de TVA déductible
		/// </summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Decimal? MontantTVADeductible
		{
			get
			{
				return GetValue(MontantTVADeductibleProperty);
			}
			set
			{
				SetValue(MontantTVADeductibleProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public PeriodiciteTVA Periodicite
		{
			get
			{
				return GetValue(PeriodiciteProperty);
			}
			set
			{
				SetValue(PeriodiciteProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Decimal? TauxPourConges
		{
			get
			{
				return GetValue(TauxPourCongesProperty);
			}
			set
			{
				SetValue(TauxPourCongesProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public InformationAssujetissement? TypeAssujeti
		{
			get
			{
				return GetValue(TypeAssujetiProperty);
			}
			set
			{
				SetValue(TypeAssujetiProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Boolean? EstValidationDefinitive
		{
			get
			{
				return GetValue(EstValidationDefinitiveProperty);
			}
			set
			{
				SetValue(EstValidationDefinitiveProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.DateTime? DtValidationDefinitive
		{
			get
			{
				return GetValue(DtValidationDefinitiveProperty);
			}
			set
			{
				SetValue(DtValidationDefinitiveProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DeclarationTVACodeView> ListeTVACode
		{
			get
			{
				return GetValue(ListeTVACodeProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<AcompteTVAView> ListeAcompte
		{
			get
			{
				return GetValue(ListeAcompteProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DeclTvaCptBancaireView> ListeCptBancaires
		{
			get
			{
				return GetValue(ListeCptBancairesProperty);
			}
		}

		#endregion

		public DeclarationTVAView()
		{
		}
	}
}
