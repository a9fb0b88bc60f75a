using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
	public class FormulaireAcompteTVAView : EntityViewBase<FormulaireAcompteTVA>
	{
		#region Business Properties
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FormulaireTVACode
		{
			get { return GetValue(FormulaireTVACodeProperty); }
			set { SetValue(FormulaireTVACodeProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public int? Ordre
		{
			get { return GetValue(OrdreProperty); }
			set { SetValue(OrdreProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeDt
		{
			get { return GetValue(DonneeDtProperty); }
			set { SetValue(DonneeDtProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeMt
		{
			get { return GetValue(DonneeMtProperty); }
			set { SetValue(DonneeMtProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeDtDeclDeduction
		{
			get { return GetValue(DonneeDtDeclDeductionProperty); }
			set { SetValue(DonneeDtDeclDeductionProperty, value); }
		}

		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string DonneeMtDeclDeduction
		{
			get { return GetValue(DonneeMtDeclDeductionProperty); }
			set { SetValue(DonneeMtDeclDeductionProperty, value); }
		}
		#endregion

		#region Static properties Getters
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView> FormulaireAcompteTVAViewInstance = new EntityInstanceProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView>();
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> FormulaireTVACodeProperty = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("FormulaireTVACode");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, int?> OrdreProperty = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, int?>("Ordre");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeDtProperty = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeDt");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeMtProperty = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeMt");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeDtDeclDeductionProperty = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeDtDeclDeduction");
		[System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeMtDeclDeductionProperty = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeMtDeclDeduction");
		#endregion

		#region View First constructor
		public FormulaireAcompteTVAView()
		{
		}
		#endregion
	}
}
