namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
	#region

	using System;
	using System.CodeDom.Compiler;

	using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;

	#endregion

	/// <summary>Vue correspondant à l'entité ParamAcompteTVA</summary>
	public class ParamAcompteTVAView : EntityViewBase<ParamAcompteTVA>
	{
		/// <summary>Description de la propriété : ParamAcompteTVAViewInstance</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ParamAcompteTVA, ParamAcompteTVAView> ParamAcompteTVAViewInstance
			= new EntityInstanceProperty<ParamAcompteTVA, ParamAcompteTVAView>();

		/// <summary>Description de la propriété : DateMtDeclDeduction</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String> DateMtDeclDeductionProperty
			= new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String>("DateMtDeclDeduction");

		/// <summary>Description de la propriété : DonneeDate</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String> DonneeDateProperty
			= new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String>("DonneeDate");

		/// <summary>Description de la propriété : DonneeDateDeclDeduction</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String> DonneeDateDeclDeductionProperty
			= new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String>("DonneeDateDeclDeduction");

		/// <summary>Description de la propriété : DonneeMontant</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String> DonneeMontantProperty
			= new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String>("DonneeMontant");

		/// <summary>Description de la propriété : FormulaireTVACode</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String> FormulaireTVACodeProperty
			= new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, String>("FormulaireTVACode");

		/// <summary>Description de la propriété : Ordre</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, Nullable<Int32>> OrdreProperty
			= new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, Nullable<Int32>>("Ordre");

		/// <summary><para> DateMtDeclDeduction</para> <para> LibelléEnum = DateMtDeclDeduction</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String DateMtDeclDeduction
		{
			get { return this.GetValue<String>(DateMtDeclDeductionProperty); }
			set { this.SetValue<string>(DateMtDeclDeductionProperty, value); }
		}

		/// <summary><para> DonneeDate</para> <para> LibelléEnum = DonneeDate</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String DonneeDate
		{
			get { return this.GetValue<String>(DonneeDateProperty); }
			set { this.SetValue<string>(DonneeDateProperty, value); }
		}

		/// <summary><para> DonneeDateDeclDeduction</para> <para> LibelléEnum = DonneeDateDeclDeduction</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String DonneeDateDeclDeduction
		{
			get { return this.GetValue<String>(DonneeDateDeclDeductionProperty); }
			set { this.SetValue<string>(DonneeDateDeclDeductionProperty, value); }
		}

		/// <summary><para> DonneeMontant</para> <para> LibelléEnum = DonneeMontant</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String DonneeMontant
		{
			get { return this.GetValue<String>(DonneeMontantProperty); }
			set { this.SetValue<string>(DonneeMontantProperty, value); }
		}

		/// <summary><para> FormulaireTVACode</para> <para> LibelléEnum = FormulaireTVACode</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public String FormulaireTVACode
		{
			get { return this.GetValue<String>(FormulaireTVACodeProperty); }
			set { this.SetValue<string>(FormulaireTVACodeProperty, value); }
		}

		/// <summary><para> Ordre</para> <para> LibelléEnum = Ordre</para></summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Int32> Ordre
		{
			get { return this.GetValue<Nullable<Int32>>(OrdreProperty); }
			set { this.SetValue<Nullable<Int32>>(OrdreProperty, value); }
		}
	}
}
