/*
[GENERATOR_INFO]
Version=12.33.0.0
Template=EntityViews/EntityViews/EntityViewClass.cs.txt
[/GENERATOR_INFO]
*/

using System;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    public class ParamEmplacementDeclarationTVAView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA>
    {
        public ParamEmplacementDeclarationTVAView()
        {
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView> ParamEmplacementDeclarationTVAViewInstance;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? AutresTaux
        {
            get
            {
                return base.GetValue(AutresTauxProperty);
            }
            set
            {
                base.SetValue(AutresTauxProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormulaireTVACode
        {
            get
            {
                return base.GetValue(FormulaireTVACodeProperty);
            }
            set
            {
                base.SetValue(FormulaireTVACodeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LigneFormulaireTVACode
        {
            get
            {
                return base.GetValue(LigneFormulaireTVACodeProperty);
            }
            set
            {
                base.SetValue(LigneFormulaireTVACodeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Ordre
        {
            get
            {
                return base.GetValue(OrdreProperty);
            }
            set
            {
                base.SetValue(OrdreProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? TauxTVA
        {
            get
            {
                return base.GetValue(TauxTVAProperty);
            }
            set
            {
                base.SetValue(TauxTVAProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? TousTaux
        {
            get
            {
                return base.GetValue(TousTauxProperty);
            }
            set
            {
                base.SetValue(TousTauxProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeOperationTVACode
        {
            get
            {
                return base.GetValue(TypeOperationTVACodeProperty);
            }
            set
            {
                base.SetValue(TypeOperationTVACodeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?> AutresTauxProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string> FormulaireTVACodeProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string> LigneFormulaireTVACodeProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, int?> OrdreProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, decimal?> TauxTVAProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?> TousTauxProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string> TypeOperationTVACodeProperty;

        static ParamEmplacementDeclarationTVAView()
        {
            ParamEmplacementDeclarationTVAViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView>();

            AutresTauxProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?>("AutresTaux");

            FormulaireTVACodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string>("FormulaireTVACode");

            LigneFormulaireTVACodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string>("LigneFormulaireTVACode");

            OrdreProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, int?>("Ordre");

            TauxTVAProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, decimal?>("TauxTVA");

            TousTauxProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, bool?>("TousTaux");

            TypeOperationTVACodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.ParamEmplacementDeclarationTVA, ParamEmplacementDeclarationTVAView, string>("TypeOperationTVACode");
        }
    }
}
