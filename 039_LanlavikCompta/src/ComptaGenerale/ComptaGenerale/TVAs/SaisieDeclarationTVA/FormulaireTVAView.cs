using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
	public class FormulaireTVAView : EntityViewBase<FormulaireTVA>
	{
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView> FormulaireTVAViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView>();
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>> AutoriseAcomptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>>("AutoriseAcomptes");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("Code");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeEtat");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeEtatAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeEtatAcompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>> DateDebutValiditeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>>("DateDebutValidite");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>> DateFinValiditeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<System.DateTime>>("DateFinValidite");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>> Delai1PourDeductionAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>>("Delai1PourDeductionAcompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>> Delai2PourDeductionAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<int>>("Delai2PourDeductionAcompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtAcomptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtAcomptes");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtCreditTvaAnterieurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtCreditTvaAnterieur");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtRemboursementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtRemboursement");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>> EstEnvoyeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<bool>>("EstEnvoye");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("Libelle");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> ProprieteEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("ProprieteEtat");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> ProprieteEtatAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("ProprieteEtatAcompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<decimal>> SeuilPourRemboursementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<decimal>>("SeuilPourRemboursement");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> TypeEditionEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("TypeEditionEtat");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> TypeEditionEtatAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("TypeEditionEtatAcompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>> TypeDossierProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>>("TypeDossier");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeInterneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeInterne");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeInterneRembtProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeInterneRembt");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> CodeInterneRembtAcompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("CodeInterneRembtAcompte");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeTVAAntDeduiteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeTVAAntDeduite");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtSommeAjoutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtSommeAjout");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMtTVAAutreDeduireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMtTVAAutreDeduire");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeSommeAImputerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeSommeAImputer");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeRembtProvisionnelProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeRembtProvisionnel");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeTaxeADARProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeTaxeADAR");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeAutresTaxesAssimileesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeAutresTaxesAssimilees");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeExcedentsAcomptesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeExcedentsAcomptes");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string> DonneeMontantTVABtoCProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, string>("DonneeMontantTVABtoC");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodicitesTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>("PeriodicitesTVA");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView> ListeParamEmplacementDeclarationTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>("ListeParamEmplacementDeclarationTVA");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView> ListeRubriqueFormulaireTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.RubriqueFormulaireTVA, RubriqueFormulaireTVAView>("ListeRubriqueFormulaireTVA");
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView> ListeFormulaireAcompteTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA, FormulaireTVAView, Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireAcompteTVA, FormulaireAcompteTVAView>("ListeFormulaireAcompteTVA");

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> AutoriseAcomptes
		{
			get
			{
				return this.GetValue<System.Nullable<bool>>(AutoriseAcomptesProperty);
			}
			set
			{
				this.SetValue<System.Nullable<bool>>(AutoriseAcomptesProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue<string>(CodeProperty);
			}
			set
			{
				this.SetValue<string>(CodeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeEtat
		{
			get
			{
				return this.GetValue<string>(CodeEtatProperty);
			}
			set
			{
				this.SetValue<string>(CodeEtatProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeEtatAcompte
		{
			get
			{
				return this.GetValue<string>(CodeEtatAcompteProperty);
			}
			set
			{
				this.SetValue<string>(CodeEtatAcompteProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateDebutValidite
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(DateDebutValiditeProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(DateDebutValiditeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateFinValidite
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(DateFinValiditeProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(DateFinValiditeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> Delai1PourDeductionAcompte
		{
			get
			{
				return this.GetValue<System.Nullable<int>>(Delai1PourDeductionAcompteProperty);
			}
			set
			{
				this.SetValue<System.Nullable<int>>(Delai1PourDeductionAcompteProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> Delai2PourDeductionAcompte
		{
			get
			{
				return this.GetValue<System.Nullable<int>>(Delai2PourDeductionAcompteProperty);
			}
			set
			{
				this.SetValue<System.Nullable<int>>(Delai2PourDeductionAcompteProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeMtAcomptes
		{
			get
			{
				return this.GetValue<string>(DonneeMtAcomptesProperty);
			}
			set
			{
				this.SetValue<string>(DonneeMtAcomptesProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeMtCreditTvaAnterieur
		{
			get
			{
				return this.GetValue<string>(DonneeMtCreditTvaAnterieurProperty);
			}
			set
			{
				this.SetValue<string>(DonneeMtCreditTvaAnterieurProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeMtRemboursement
		{
			get
			{
				return this.GetValue<string>(DonneeMtRemboursementProperty);
			}
			set
			{
				this.SetValue<string>(DonneeMtRemboursementProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstEnvoye
		{
			get
			{
				return this.GetValue<System.Nullable<bool>>(EstEnvoyeProperty);
			}
			set
			{
				this.SetValue<System.Nullable<bool>>(EstEnvoyeProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue<string>(LibelleProperty);
			}
			set
			{
				this.SetValue<string>(LibelleProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ProprieteEtat
		{
			get
			{
				return this.GetValue<string>(ProprieteEtatProperty);
			}
			set
			{
				this.SetValue<string>(ProprieteEtatProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ProprieteEtatAcompte
		{
			get
			{
				return this.GetValue<string>(ProprieteEtatAcompteProperty);
			}
			set
			{
				this.SetValue<string>(ProprieteEtatAcompteProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<decimal> SeuilPourRemboursement
		{
			get
			{
				return this.GetValue<System.Nullable<decimal>>(SeuilPourRemboursementProperty);
			}
			set
			{
				this.SetValue<System.Nullable<decimal>>(SeuilPourRemboursementProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TypeEditionEtat
		{
			get
			{
				return this.GetValue<string>(TypeEditionEtatProperty);
			}
			set
			{
				this.SetValue<string>(TypeEditionEtatProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string TypeEditionEtatAcompte
		{
			get
			{
				return this.GetValue<string>(TypeEditionEtatAcompteProperty);
			}
			set
			{
				this.SetValue<string>(TypeEditionEtatAcompteProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier> TypeDossier
		{
			get
			{
				return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>>(TypeDossierProperty);
			}
			set
			{
				this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier>>(TypeDossierProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeInterne
		{
			get
			{
				return this.GetValue<string>(CodeInterneProperty);
			}
			set
			{
				this.SetValue<string>(CodeInterneProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeInterneRembt
		{
			get
			{
				return this.GetValue<string>(CodeInterneRembtProperty);
			}
			set
			{
				this.SetValue<string>(CodeInterneRembtProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CodeInterneRembtAcompte
		{
			get
			{
				return this.GetValue<string>(CodeInterneRembtAcompteProperty);
			}
			set
			{
				this.SetValue<string>(CodeInterneRembtAcompteProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeTVAAntDeduite
		{
			get
			{
				return this.GetValue<string>(DonneeTVAAntDeduiteProperty);
			}
			set
			{
				this.SetValue<string>(DonneeTVAAntDeduiteProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeMtSommeAjout
		{
			get
			{
				return this.GetValue<string>(DonneeMtSommeAjoutProperty);
			}
			set
			{
				this.SetValue<string>(DonneeMtSommeAjoutProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeMtTVAAutreDeduire
		{
			get
			{
				return this.GetValue<string>(DonneeMtTVAAutreDeduireProperty);
			}
			set
			{
				this.SetValue<string>(DonneeMtTVAAutreDeduireProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeSommeAImputer
		{
			get
			{
				return this.GetValue<string>(DonneeSommeAImputerProperty);
			}
			set
			{
				this.SetValue<string>(DonneeSommeAImputerProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeRembtProvisionnel
		{
			get
			{
				return this.GetValue<string>(DonneeRembtProvisionnelProperty);
			}
			set
			{
				this.SetValue<string>(DonneeRembtProvisionnelProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeTaxeADAR
		{
			get
			{
				return this.GetValue<string>(DonneeTaxeADARProperty);
			}
			set
			{
				this.SetValue<string>(DonneeTaxeADARProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeAutresTaxesAssimilees
		{
			get
			{
				return this.GetValue<string>(DonneeAutresTaxesAssimileesProperty);
			}
			set
			{
				this.SetValue<string>(DonneeAutresTaxesAssimileesProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeExcedentsAcomptes
		{
			get
			{
				return this.GetValue<string>(DonneeExcedentsAcomptesProperty);
			}
			set
			{
				this.SetValue<string>(DonneeExcedentsAcomptesProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeMontantTVABtoC
		{
			get
			{
				return this.GetValue<string>(DonneeMontantTVABtoCProperty);
			}
			set
			{
				this.SetValue<string>(DonneeMontantTVABtoCProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodicitesTVA
		{
			get
			{
				return this.GetValue<System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>>(PeriodicitesTVAProperty);
			}
			set
			{
				this.SetValue<System.Collections.Generic.IList<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>>(PeriodicitesTVAProperty, value);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<ParamEmplacementDeclarationTVAView> ListeParamEmplacementDeclarationTVA
		{
			get
			{
				return this.GetValue<Lanlavik.Windows.Data.ListView<ParamEmplacementDeclarationTVAView>>(ListeParamEmplacementDeclarationTVAProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<RubriqueFormulaireTVAView> ListeRubriqueFormulaireTVA
		{
			get
			{
				return this.GetValue<Lanlavik.Windows.Data.ListView<RubriqueFormulaireTVAView>>(ListeRubriqueFormulaireTVAProperty);
			}
		}

		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<FormulaireAcompteTVAView> ListeFormulaireAcompteTVA
		{
			get
			{
				return this.GetValue<Lanlavik.Windows.Data.ListView<FormulaireAcompteTVAView>>(ListeFormulaireAcompteTVAProperty);
			}
		}
	}
}
