namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    using System.CodeDom.Compiler;

    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using CodeDom = System.CodeDom;

    /// <summary>
    /// View of FormulaireAcompteTVA Entity.
    /// </summary>
    public partial class FormulaireAcompteTVAView : EntityViewBase<FormulaireAcompteTVA>
    {
        /// <summary>
        ///  Entity Instance Property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView> FormulaireAcompteTVAViewInstance
            = new EntityInstanceProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView>();

        /// <summary>
        ///  FormulaireTVACode property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> FormulaireTVACodeProperty
            = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("FormulaireTVACode");

        /// <summary>
        ///  Ordre property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, int?> OrdreProperty
            = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, int?>("Ordre");

        /// <summary>
        ///  DonneeDt property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeDtProperty
            = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeDt");

        /// <summary>
        ///  DonneeMt property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeMtProperty
            = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeMt");

        /// <summary>
        ///  DonneeDtDeclDeduction property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeDtDeclDeductionProperty
            = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeDtDeclDeduction");

        /// <summary>
        ///  DonneeMtDeclDeduction property accessor.
        /// </summary>
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string> DonneeMtDeclDeductionProperty
            = new EntityValueProperty<FormulaireAcompteTVA, FormulaireAcompteTVAView, string>("DonneeMtDeclDeduction");

        /// <summary>
        /// Gets or sets property FormulaireTVACode.
        /// </summary> 
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormulaireTVACode
        {
            get { return this.GetValue<string>(FormulaireTVACodeProperty); }
            set { this.SetValue<string>(FormulaireTVACodeProperty, value); }
        }

        /// <summary>
        /// Gets or sets property Ordre.
        /// </summary> 
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Ordre
        {
            get { return this.GetValue<int?>(OrdreProperty); }
            set { this.SetValue<int?>(OrdreProperty, value); }
        }

        /// <summary>
        /// Gets or sets property DonneeDt.
        /// </summary> 
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeDt
        {
            get { return this.GetValue<string>(DonneeDtProperty); }
            set { this.SetValue<string>(DonneeDtProperty, value); }
        }

        /// <summary>
        /// Gets or sets property DonneeMt.
        /// </summary> 
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMt
        {
            get { return this.GetValue<string>(DonneeMtProperty); }
            set { this.SetValue<string>(DonneeMtProperty, value); }
        }

        /// <summary>
        /// Gets or sets property DonneeDtDeclDeduction.
        /// </summary> 
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeDtDeclDeduction
        {
            get { return this.GetValue<string>(DonneeDtDeclDeductionProperty); }
            set { this.SetValue<string>(DonneeDtDeclDeductionProperty, value); }
        }

        /// <summary>
        /// Gets or sets property DonneeMtDeclDeduction.
        /// </summary> 
        [CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMtDeclDeduction
        {
            get { return this.GetValue<string>(DonneeMtDeclDeductionProperty); }
            set { this.SetValue<string>(DonneeMtDeclDeductionProperty, value); }
        }
    }
}
