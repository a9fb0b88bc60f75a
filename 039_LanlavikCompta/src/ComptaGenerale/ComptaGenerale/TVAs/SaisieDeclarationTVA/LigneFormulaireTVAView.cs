namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
	#region

	using System;
	using System.CodeDom.Compiler;

	using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
	using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	#endregion

	/// <summary>Vue correspondant à l'entité LigneFormulaireTVA</summary>
	public class LigneFormulaireTVAView : EntityViewBase<LigneFormulaireTVA>
	{
		/// <summary>Description de la propriété : LigneFormulaireTVAViewInstance</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<LigneFormulaireTVA, LigneFormulaireTVAView> LigneFormulaireTVAViewInstance
			= new EntityInstanceProperty<LigneFormulaireTVA, LigneFormulaireTVAView>();

		/// <summary>Description de la propriété : Code</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String> CodeProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String>("Code");

		/// <summary>Description de la propriété : DonneeHT</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String> DonneeHTProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String>("DonneeHT");

		/// <summary>Description de la propriété : DonneeTVA</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String> DonneeTVAProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String>("DonneeTVA");

		/// <summary>Description de la propriété : FormulaireTvaCode</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String> FormulaireTvaCodeProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String>("FormulaireTvaCode");

		/// <summary>Description de la propriété : Libelle</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String> LibelleProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, String>("Libelle");

		/// <summary>Description de la propriété : Ordre</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<Int32>> OrdreProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<Int32>>("Ordre");

		/// <summary>Description de la propriété : RecalculMontantTVA</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<Boolean>> RecalculMontantTVAProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<Boolean>>("RecalculMontantTVA");

		/// <summary>Description de la propriété : Taux</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<Decimal>> TauxProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<Decimal>>("Taux");

		/// <summary>Description de la propriété : EstGenereEcriture</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<Boolean>> EstGenereEcritureProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<Boolean>>("EstGenereEcriture");

		/// <summary>Description de la propriété : TypeArrondi</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeArrondi> TypeArrondiProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeArrondi>("TypeArrondi");

		/// <summary>Description de la propriété : TypeSolde</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeSolde> TypeSoldeProperty
			= new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeSolde>("TypeSolde");

		/// <summary><para> Code</para> <para> LibelléEnum = Code</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Code
		{
			get { return this.GetValue<String>(CodeProperty); }
			set { this.SetValue<string>(CodeProperty, value); }
		}

		/// <summary><para> DonneeHT</para> <para> LibelléEnum = DonneeHT</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String DonneeHT
		{
			get { return this.GetValue<String>(DonneeHTProperty); }
			set { this.SetValue<string>(DonneeHTProperty, value); }
		}

		/// <summary><para> DonneeTVA</para> <para> LibelléEnum = DonneeTVA</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String DonneeTVA
		{
			get { return this.GetValue<String>(DonneeTVAProperty); }
			set { this.SetValue<string>(DonneeTVAProperty, value); }
		}

		/// <summary><para> FormulaireTvaCode</para> <para> LibelléEnum = FormulaireTvaCode</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String FormulaireTvaCode
		{
			get { return this.GetValue<String>(FormulaireTvaCodeProperty); }
			set { this.SetValue<string>(FormulaireTvaCodeProperty, value); }
		}

		/// <summary><para> Libelle</para> <para> LibelléEnum = Libelle</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String Libelle
		{
			get { return this.GetValue<String>(LibelleProperty); }
			set { this.SetValue<string>(LibelleProperty, value); }
		}

		/// <summary><para> Ordre</para> <para> LibelléEnum = Ordre</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Int32> Ordre
		{
			get { return this.GetValue<Nullable<Int32>>(OrdreProperty); }
			set { this.SetValue<Nullable<Int32>>(OrdreProperty, value); }
		}

		/// <summary><para> RecalculMontantTVA</para> <para> LibelléEnum = RecalculMontantTVA</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> RecalculMontantTVA
		{
			get { return this.GetValue<Nullable<Boolean>>(RecalculMontantTVAProperty); }
			set { this.SetValue<Nullable<Boolean>>(RecalculMontantTVAProperty, value); }
		}

		/// <summary><para> Taux</para> <para> LibelléEnum = Taux</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Decimal> Taux
		{
			get { return this.GetValue<Nullable<Decimal>>(TauxProperty); }
			set { this.SetValue<Nullable<Decimal>>(TauxProperty, value); }
		}

		/// <summary><para> EstGenereEcriture</para> <para> LibelléEnum = EstGenereEcriture</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Boolean> EstGenereEcriture
		{
			get { return this.GetValue<Nullable<Boolean>>(EstGenereEcritureProperty); }
			set { this.SetValue<Nullable<Boolean>>(EstGenereEcritureProperty, value); }
		}

		/// <summary><para> TypeArrondi</para> <para> LibelléEnum = TypeArrondi</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeArrondi TypeArrondi
		{
			get { return this.GetValue<TypeArrondi>(TypeArrondiProperty); }
			set { this.SetValue<TypeArrondi>(TypeArrondiProperty, value); }
		}

		/// <summary><para> TypeSolde</para> <para> LibelléEnum = TypeSolde</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public TypeSolde TypeSolde
		{
			get { return this.GetValue<TypeSolde>(TypeSoldeProperty); }
			set { this.SetValue<TypeSolde>(TypeSoldeProperty, value); }
		}
	}
}
