using System;
using Lanlavik.Compta.ComptaGenerale.Administrations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    // Classe générée automatiquement par le générateur de code Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator
    // pour représenter l'instance de la vue FormulaireTVAView.
    // Il ne faut pas modifier cette classe.
    public class FormulaireTVAView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA>
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView> FormulaireTVAViewInstance;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>> AutoriseAcomptesProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeEtatProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeEtatAcompteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>> DateDebutValiditeProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>> DateFinValiditeProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>> Delai1PourDeductionAcompteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>> Delai2PourDeductionAcompteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtAcomptesProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtCreditTvaAnterieurProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtRemboursementProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>> EstEnvoyeProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> LibelleProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> ProprieteEtatProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> ProprieteEtatAcompteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<decimal>> SeuilPourRemboursementProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> TypeEditionEtatProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> TypeEditionEtatAcompteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>> TypeDossierProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeInterneProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeInterneRembtProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeInterneRembtAcompteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeTVAAntDeduiteProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtSommeAjoutProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtTVAAutreDeduireProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeSommeAImputerProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeRembtProvisionnelProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeTaxeADARProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeAutresTaxesAssimileesProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeExcedentsAcomptesProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMontantTVABtoCProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodicitesTVAProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView> ListeParamEmplacementDeclarationTVAProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView> ListeRubriqueFormulaireTVAProperty;

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView> ListeFormulaireAcompteTVAProperty;

		static FormulaireTVAView()
		{
			FormulaireTVAViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView>();
			AutoriseAcomptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>>("AutoriseAcomptes");
			CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("Code");
			CodeEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeEtat");
			CodeEtatAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeEtatAcompte");
			DateDebutValiditeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>>("DateDebutValidite");
			DateFinValiditeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>>("DateFinValidite");
			Delai1PourDeductionAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>>("Delai1PourDeductionAcompte");
			Delai2PourDeductionAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>>("Delai2PourDeductionAcompte");
			DonneeMtAcomptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtAcomptes");
			DonneeMtCreditTvaAnterieurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtCreditTvaAnterieur");
			DonneeMtRemboursementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtRemboursement");
			EstEnvoyeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>>("EstEnvoye");
			LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("Libelle");
			ProprieteEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("ProprieteEtat");
			ProprieteEtatAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("ProprieteEtatAcompte");
			SeuilPourRemboursementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<decimal>>("SeuilPourRemboursement");
			TypeEditionEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("TypeEditionEtat");
			TypeEditionEtatAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("TypeEditionEtatAcompte");
			TypeDossierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>>("TypeDossier");
			CodeInterneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeInterne");
			CodeInterneRembtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeInterneRembt");
			CodeInterneRembtAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeInterneRembtAcompte");
			DonneeTVAAntDeduiteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeTVAAntDeduite");
			DonneeMtSommeAjoutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtSommeAjout");
			DonneeMtTVAAutreDeduireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtTVAAutreDeduire");
			DonneeSommeAImputerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeSommeAImputer");
			DonneeRembtProvisionnelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeRembtProvisionnel");
			DonneeTaxeADARProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeTaxeADAR");
			DonneeAutresTaxesAssimileesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeAutresTaxesAssimilees");
			DonneeExcedentsAcomptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeExcedentsAcomptes");
			DonneeMontantTVABtoCProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMontantTVABtoC");
			PeriodicitesTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>("PeriodicitesTVA");
			ListeParamEmplacementDeclarationTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>("ListeParamEmplacementDeclarationTVA");
			ListeRubriqueFormulaireTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView>("ListeRubriqueFormulaireTVA");
			ListeFormulaireAcompteTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView>("ListeFormulaireAcompteTVA");
		}

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AutoriseAcomptes
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(FormulaireTVAView.AutoriseAcomptesProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(FormulaireTVAView.AutoriseAcomptesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.CodeProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.CodeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeEtat
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.CodeEtatProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.CodeEtatProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeEtatAcompte
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.CodeEtatAcompteProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.CodeEtatAcompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutValidite
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(FormulaireTVAView.DateDebutValiditeProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(FormulaireTVAView.DateDebutValiditeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFinValidite
        {
            get
            {
                return base.GetValue<System.Nullable<System.DateTime>>(FormulaireTVAView.DateFinValiditeProperty);
            }
            set
            {
                base.SetValue<System.Nullable<System.DateTime>>(FormulaireTVAView.DateFinValiditeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Delai1PourDeductionAcompte
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(FormulaireTVAView.Delai1PourDeductionAcompteProperty);
            }
            set
            {
                base.SetValue<System.Nullable<int>>(FormulaireTVAView.Delai1PourDeductionAcompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Delai2PourDeductionAcompte
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(FormulaireTVAView.Delai2PourDeductionAcompteProperty);
            }
            set
            {
                base.SetValue<System.Nullable<int>>(FormulaireTVAView.Delai2PourDeductionAcompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMtAcomptes
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeMtAcomptesProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeMtAcomptesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMtCreditTvaAnterieur
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeMtCreditTvaAnterieurProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeMtCreditTvaAnterieurProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMtRemboursement
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeMtRemboursementProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeMtRemboursementProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEnvoye
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(FormulaireTVAView.EstEnvoyeProperty);
            }
            set
            {
                base.SetValue<System.Nullable<bool>>(FormulaireTVAView.EstEnvoyeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.LibelleProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.LibelleProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ProprieteEtat
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.ProprieteEtatProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.ProprieteEtatProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ProprieteEtatAcompte
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.ProprieteEtatAcompteProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.ProprieteEtatAcompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> SeuilPourRemboursement
        {
            get
            {
                return base.GetValue<System.Nullable<decimal>>(FormulaireTVAView.SeuilPourRemboursementProperty);
            }
            set
            {
                base.SetValue<System.Nullable<decimal>>(FormulaireTVAView.SeuilPourRemboursementProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeEditionEtat
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.TypeEditionEtatProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.TypeEditionEtatProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeEditionEtatAcompte
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.TypeEditionEtatAcompteProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.TypeEditionEtatAcompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier> TypeDossier
        {
            get
            {
                return base.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>>(FormulaireTVAView.TypeDossierProperty);
            }
            set
            {
                base.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>>(FormulaireTVAView.TypeDossierProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeInterne
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.CodeInterneProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.CodeInterneProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeInterneRembt
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.CodeInterneRembtProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.CodeInterneRembtProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeInterneRembtAcompte
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.CodeInterneRembtAcompteProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.CodeInterneRembtAcompteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeTVAAntDeduite
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeTVAAntDeduiteProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeTVAAntDeduiteProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMtSommeAjout
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeMtSommeAjoutProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeMtSommeAjoutProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMtTVAAutreDeduire
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeMtTVAAutreDeduireProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeMtTVAAutreDeduireProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeSommeAImputer
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeSommeAImputerProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeSommeAImputerProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeRembtProvisionnel
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeRembtProvisionnelProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeRembtProvisionnelProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeTaxeADAR
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeTaxeADARProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeTaxeADARProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeAutresTaxesAssimilees
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeAutresTaxesAssimileesProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeAutresTaxesAssimileesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeExcedentsAcomptes
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeExcedentsAcomptesProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeExcedentsAcomptesProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMontantTVABtoC
        {
            get
            {
                return base.GetValue<string>(FormulaireTVAView.DonneeMontantTVABtoCProperty);
            }
            set
            {
                base.SetValue<string>(FormulaireTVAView.DonneeMontantTVABtoCProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodicitesTVA
        {
            get
            {
                return base.GetValue<System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>>(FormulaireTVAView.PeriodicitesTVAProperty);
            }
            set
            {
                base.SetValue<System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>>(FormulaireTVAView.PeriodicitesTVAProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<ParamEmplacementDeclarationTVAView> ListeParamEmplacementDeclarationTVA
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<ParamEmplacementDeclarationTVAView>>(FormulaireTVAView.ListeParamEmplacementDeclarationTVAProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<RubriqueFormulaireTVAView> ListeRubriqueFormulaireTVA
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<RubriqueFormulaireTVAView>>(FormulaireTVAView.ListeRubriqueFormulaireTVAProperty);
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<FormulaireAcompteTVAView> ListeFormulaireAcompteTVA
        {
            get
            {
                return base.GetValue<Lanlavik.Windows.Data.ListView<FormulaireAcompteTVAView>>(FormulaireTVAView.ListeFormulaireAcompteTVAProperty);
            }
        }
    }
}
