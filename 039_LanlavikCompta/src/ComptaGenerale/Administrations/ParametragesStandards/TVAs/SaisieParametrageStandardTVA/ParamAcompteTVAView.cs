namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.SaisieParametrageStandardTVA
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    [SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Generated file")]
    public class ParamAcompteTVAView : EntityViewBase<ParamAcompteTVA>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamAcompteTVA, ParamAcompteTVAView> ParamAcompteTVAViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string> DateMtDeclDeductionProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string> DonneeDateProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string> DonneeDateDeclDeductionProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string> DonneeMontantProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string> FormulaireTVACodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, System.Nullable<int>> OrdreProperty;

        static ParamAcompteTVAView()
        {
            ParamAcompteTVAViewInstance = new EntityInstanceProperty<ParamAcompteTVA, ParamAcompteTVAView>();
            DateMtDeclDeductionProperty = new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string>(nameof(DateMtDeclDeduction));
            DonneeDateProperty = new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string>(nameof(DonneeDate));
            DonneeDateDeclDeductionProperty = new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string>(nameof(DonneeDateDeclDeduction));
            DonneeMontantProperty = new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string>(nameof(DonneeMontant));
            FormulaireTVACodeProperty = new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, string>(nameof(FormulaireTVACode));
            OrdreProperty = new EntityValueProperty<ParamAcompteTVA, ParamAcompteTVAView, System.Nullable<int>>(nameof(Ordre));
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DateMtDeclDeduction
        {
            get => GetValue<string>(DateMtDeclDeductionProperty);
            set => SetValue<string>(DateMtDeclDeductionProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeDate
        {
            get => GetValue<string>(DonneeDateProperty);
            set => SetValue<string>(DonneeDateProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeDateDeclDeduction
        {
            get => GetValue<string>(DonneeDateDeclDeductionProperty);
            set => SetValue<string>(DonneeDateDeclDeductionProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeMontant
        {
            get => GetValue<string>(DonneeMontantProperty);
            set => SetValue<string>(DonneeMontantProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormulaireTVACode
        {
            get => GetValue<string>(FormulaireTVACodeProperty);
            set => SetValue<string>(FormulaireTVACodeProperty, value);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get => GetValue<System.Nullable<int>>(OrdreProperty);
            set => SetValue<System.Nullable<int>>(OrdreProperty, value);
        }
    }
}
