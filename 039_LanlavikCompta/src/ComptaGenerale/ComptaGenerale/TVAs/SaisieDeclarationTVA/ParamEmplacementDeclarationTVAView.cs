namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System.CodeDom.Compiler;

    /// <summary>
    /// Vue d'accès aux propriétés du param d'emplacement de déclaration TVA
    /// </summary>
    public class ParamEmplacementDeclarationTVAView : EntityViewBase<ParamEmplacementDeclarationTVA>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView> ParamEmplacementDeclarationTVAViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<bool>> AutresTauxProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string> FormulaireTVACodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string> LigneFormulaireTVACodeProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<int>> OrdreProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<decimal>> TauxTVAProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<bool>> TousTauxProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string> TypeOperationTVACodeProperty;

        static ParamEmplacementDeclarationTVAView()
        {
            ParamEmplacementDeclarationTVAViewInstance = new EntityInstanceProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>();
            AutresTauxProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<bool>>("AutresTaux");
            FormulaireTVACodeProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string>("FormulaireTVACode");
            LigneFormulaireTVACodeProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string>("LigneFormulaireTVACode");
            OrdreProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<int>>("Ordre");
            TauxTVAProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<decimal>>("TauxTVA");
            TousTauxProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, System.Nullable<bool>>("TousTaux");
            TypeOperationTVACodeProperty = new EntityValueProperty<ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string>("TypeOperationTVACode");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> AutresTaux
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(AutresTauxProperty);
            }
            set
            {
                base.SetValue(AutresTauxProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormulaireTVACode
        {
            get
            {
                return base.GetValue<string>(FormulaireTVACodeProperty);
            }
            set
            {
                base.SetValue(FormulaireTVACodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LigneFormulaireTVACode
        {
            get
            {
                return base.GetValue<string>(LigneFormulaireTVACodeProperty);
            }
            set
            {
                base.SetValue(LigneFormulaireTVACodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> Ordre
        {
            get
            {
                return base.GetValue<System.Nullable<int>>(OrdreProperty);
            }
            set
            {
                base.SetValue(OrdreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> TauxTVA
        {
            get
            {
                return base.GetValue<System.Nullable<decimal>>(TauxTVAProperty);
            }
            set
            {
                base.SetValue(TauxTVAProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> TousTaux
        {
            get
            {
                return base.GetValue<System.Nullable<bool>>(TousTauxProperty);
            }
            set
            {
                base.SetValue(TousTauxProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeOperationTVACode
        {
            get
            {
                return base.GetValue<string>(TypeOperationTVACodeProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVACodeProperty, value);
            }
        }
    }
}
