using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ImpressionDeclarationTVA
{
    public class DeclarationTVAView : EntityViewBase<DeclarationTVA>
    {
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<DeclarationTVA, DeclarationTVAView> DeclarationTVAViewInstance = new EntityInstanceProperty<DeclarationTVA, DeclarationTVAView>();
		
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> CptBancaireRemboursementProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("CptBancaireRemboursement");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateClotureProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateCloture");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutDeclaration");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDebutRechercheProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDebutRecherche");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateDeclaration");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateFinDeclPrecedenteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateFinDeclPrecedente");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateReferenceTVAAvantModifProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateReferenceTVAAvantModif");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DateRefTvaAvantDeclarationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DateRefTvaAvantDeclaration");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> DossierIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("DossierId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGeneration");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtGenerationRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtGenerationRembt");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulEncaisIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulEncaisId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>> EcriRegulIdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Guid>>("EcriRegulId");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstANouveauxExclusProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstANouveauxExclus");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstCalculAPartirPtageExistantProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstCalculAPartirPtageExistant");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstCalculEncaisProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstCalculEncais");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstCalculEncaisManuelProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstCalculEncaisManuel");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstControleDeclOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstControleDeclOk");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstControleEcartOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstControleEcartOk");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstControleEncaisOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstControleEncaisOk");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstControleMouvementOkProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstControleMouvementOk");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstEnvoiEdiSansRgltProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstEnvoiEdiSansRglt");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstIndependanteDerniereDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstIndependanteDerniereDecl");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA> EtatDeclProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA>("EtatDecl");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView> NoVersApplicationCalculProperty = new EntityReferenceProperty<DeclarationTVA, DeclarationTVAView, System.Version, VersionView>("NoVersApplicationCalcul");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatEnvoiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>("EtatEnvoi");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatEnvoiRembtProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>("EtatEnvoiRembt");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>> ExigibiliteTVAProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA>>("ExigibiliteTVA");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.String> FormulaireTVACodeProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.String>("FormulaireTVACode");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid> IdProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Guid>("Id");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA> ModeCalculProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA>("ModeCalcul");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantADecaisserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantADecaisser");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantARembourserProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantARembourser");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantAReporterProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantAReporter");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantTVABruteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantTVABrute");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> MontantTVADeductibleProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("MontantTVADeductible");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodiciteProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>("Periodicite");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>> TauxPourCongesProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Decimal>>("TauxPourConges");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>> TypeAssujetiProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement>>("TypeAssujeti");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>> EstValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.Boolean>>("EstValidationDefinitive");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>> DtValidationDefinitiveProperty = new EntityValueProperty<DeclarationTVA, DeclarationTVAView, System.Nullable<System.DateTime>>("DtValidationDefinitive");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView> ListeTVACodeProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclarationTVACode, DeclarationTVACodeView>("ListeTVACode");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView> ListeAcompteProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, AcompteTVA, AcompteTVAView>("ListeAcompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView> ListeCptBancairesProperty = new EntityListProperty<DeclarationTVA, DeclarationTVAView, DeclTvaCptBancaire, DeclTvaCptBancaireView>("ListeCptBancaires");
  		#region Public Methods

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> CptBancaireRemboursement
		{
			get { return GetValue(CptBancaireRemboursementProperty); }
			set	{ SetValue(CptBancaireRemboursementProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateCloture
		{
			get { return GetValue(DateClotureProperty); }
			set	{ SetValue(DateClotureProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebutDeclaration
		{
			get { return GetValue(DateDebutDeclarationProperty); }
			set	{ SetValue(DateDebutDeclarationProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebutRecherche
		{
			get { return GetValue(DateDebutRechercheProperty); }
			set	{ SetValue(DateDebutRechercheProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDeclaration
		{
			get { return GetValue(DateDeclarationProperty); }
			set	{ SetValue(DateDeclarationProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFinDeclPrecedente
		{
			get { return GetValue(DateFinDeclPrecedenteProperty); }
			set	{ SetValue(DateFinDeclPrecedenteProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateReferenceTVAAvantModif
		{
			get { return GetValue(DateReferenceTVAAvantModifProperty); }
			set	{ SetValue(DateReferenceTVAAvantModifProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateRefTvaAvantDeclaration
		{
			get { return GetValue(DateRefTvaAvantDeclarationProperty); }
			set	{ SetValue(DateRefTvaAvantDeclarationProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid DossierId
		{
			get { return GetValue(DossierIdProperty); }
			set	{ SetValue(DossierIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtGeneration
		{
			get { return GetValue(DtGenerationProperty); }
			set	{ SetValue(DtGenerationProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtGenerationRembt
		{
			get { return GetValue(DtGenerationRembtProperty); }
			set	{ SetValue(DtGenerationRembtProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> EcriRegulEncaisId
		{
			get { return GetValue(EcriRegulEncaisIdProperty); }
			set	{ SetValue(EcriRegulEncaisIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Guid> EcriRegulId
		{
			get { return GetValue(EcriRegulIdProperty); }
			set	{ SetValue(EcriRegulIdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstANouveauxExclus
		{
			get { return GetValue(EstANouveauxExclusProperty); }
			set	{ SetValue(EstANouveauxExclusProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstCalculAPartirPtageExistant
		{
			get { return GetValue(EstCalculAPartirPtageExistantProperty); }
			set	{ SetValue(EstCalculAPartirPtageExistantProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstCalculEncais
		{
			get { return GetValue(EstCalculEncaisProperty); }
			set	{ SetValue(EstCalculEncaisProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstCalculEncaisManuel
		{
			get { return GetValue(EstCalculEncaisManuelProperty); }
			set	{ SetValue(EstCalculEncaisManuelProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstControleDeclOk
		{
			get { return GetValue(EstControleDeclOkProperty); }
			set	{ SetValue(EstControleDeclOkProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstControleEcartOk
		{
			get { return GetValue(EstControleEcartOkProperty); }
			set	{ SetValue(EstControleEcartOkProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstControleEncaisOk
		{
			get { return GetValue(EstControleEncaisOkProperty); }
			set	{ SetValue(EstControleEncaisOkProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstControleMouvementOk
		{
			get { return GetValue(EstControleMouvementOkProperty); }
			set	{ SetValue(EstControleMouvementOkProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstEnvoiEdiSansRglt
		{
			get { return GetValue(EstEnvoiEdiSansRgltProperty); }
			set	{ SetValue(EstEnvoiEdiSansRgltProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstIndependanteDerniereDecl
		{
			get { return GetValue(EstIndependanteDerniereDeclProperty); }
			set	{ SetValue(EstIndependanteDerniereDeclProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA EtatDecl
		{
			get { return GetValue(EtatDeclProperty); }
			set	{ SetValue(EtatDeclProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public VersionView NoVersApplicationCalcul
		{
			get { return GetValue(NoVersApplicationCalculProperty); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA EtatEnvoi
		{
			get { return GetValue(EtatEnvoiProperty); }
			set	{ SetValue(EtatEnvoiProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA EtatEnvoiRembt
		{
			get { return GetValue(EtatEnvoiRembtProperty); }
			set	{ SetValue(EtatEnvoiRembtProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeExigibiliteTVA> ExigibiliteTVA
		{
			get { return GetValue(ExigibiliteTVAProperty); }
			set	{ SetValue(ExigibiliteTVAProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String FormulaireTVACode
		{
			get { return GetValue(FormulaireTVACodeProperty); }
			set	{ SetValue(FormulaireTVACodeProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id
		{
			get { return GetValue(IdProperty); }
			set	{ SetValue(IdProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.ModeCalculDeclarationTVA ModeCalcul
		{
			get { return GetValue(ModeCalculProperty); }
			set	{ SetValue(ModeCalculProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantADecaisser
		{
			get { return GetValue(MontantADecaisserProperty); }
			set	{ SetValue(MontantADecaisserProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantARembourser
		{
			get { return GetValue(MontantARembourserProperty); }
			set	{ SetValue(MontantARembourserProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantAReporter
		{
			get { return GetValue(MontantAReporterProperty); }
			set	{ SetValue(MontantAReporterProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTVABrute
		{
			get { return GetValue(MontantTVABruteProperty); }
			set	{ SetValue(MontantTVABruteProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MontantTVADeductible
		{
			get { return GetValue(MontantTVADeductibleProperty); }
			set	{ SetValue(MontantTVADeductibleProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA Periodicite
		{
			get { return GetValue(PeriodiciteProperty); }
			set	{ SetValue(PeriodiciteProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> TauxPourConges
		{
			get { return GetValue(TauxPourCongesProperty); }
			set	{ SetValue(TauxPourCongesProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.InformationAssujetissement> TypeAssujeti
		{
			get { return GetValue(TypeAssujetiProperty); }
			set	{ SetValue(TypeAssujetiProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstValidationDefinitive
		{
			get { return GetValue(EstValidationDefinitiveProperty); }
			set	{ SetValue(EstValidationDefinitiveProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtValidationDefinitive
		{
			get { return GetValue(DtValidationDefinitiveProperty); }
			set	{ SetValue(DtValidationDefinitiveProperty, value); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DeclarationTVACodeView> ListeTVACode
		{
			get { return GetValue(ListeTVACodeProperty); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<AcompteTVAView> ListeAcompte
		{
			get { return GetValue(ListeAcompteProperty); }
		}
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public ListView<DeclTvaCptBancaireView> ListeCptBancaires
		{
			get { return GetValue(ListeCptBancairesProperty); }
		}
		#endregion //Public Methods
    }
}
