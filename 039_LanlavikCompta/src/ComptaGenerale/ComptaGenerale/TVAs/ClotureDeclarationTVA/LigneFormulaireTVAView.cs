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

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ClotureDeclarationTVA
{
    public class LigneFormulaireTVAView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA>
    {
        public LigneFormulaireTVAView()
        {
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView> LigneFormulaireTVAViewInstance;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return base.GetValue(CodeProperty);
            }
            set
            {
                base.SetValue(CodeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeHT
        {
            get
            {
                return base.GetValue(DonneeHTProperty);
            }
            set
            {
                base.SetValue(DonneeHTProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeTVA
        {
            get
            {
                return base.GetValue(DonneeTVAProperty);
            }
            set
            {
                base.SetValue(DonneeTVAProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormulaireTvaCode
        {
            get
            {
                return base.GetValue(FormulaireTvaCodeProperty);
            }
            set
            {
                base.SetValue(FormulaireTvaCodeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return base.GetValue(LibelleProperty);
            }
            set
            {
                base.SetValue(LibelleProperty, value);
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
        public bool? RecalculMontantTVA
        {
            get
            {
                return base.GetValue(RecalculMontantTVAProperty);
            }
            set
            {
                base.SetValue(RecalculMontantTVAProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public decimal? Taux
        {
            get
            {
                return base.GetValue(TauxProperty);
            }
            set
            {
                base.SetValue(TauxProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstGenereEcriture
        {
            get
            {
                return base.GetValue(EstGenereEcritureProperty);
            }
            set
            {
                base.SetValue(EstGenereEcritureProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeArrondi TypeArrondi
        {
            get
            {
                return base.GetValue(TypeArrondiProperty);
            }
            set
            {
                base.SetValue(TypeArrondiProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeSolde TypeSolde
        {
            get
            {
                return base.GetValue(TypeSoldeProperty);
            }
            set
            {
                base.SetValue(TypeSoldeProperty, value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string> CodeProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string> DonneeHTProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string> DonneeTVAProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string> FormulaireTvaCodeProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string> LibelleProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, int?> OrdreProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, bool?> RecalculMontantTVAProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, decimal?> TauxProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, bool?> EstGenereEcritureProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, TypeArrondi> TypeArrondiProperty;

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, TypeSolde> TypeSoldeProperty;

        static LigneFormulaireTVAView()
        {
            LigneFormulaireTVAViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView>();

            CodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string>("Code");

            DonneeHTProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string>("DonneeHT");

            DonneeTVAProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string>("DonneeTVA");

            FormulaireTvaCodeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string>("FormulaireTvaCode");

            LibelleProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, string>("Libelle");

            OrdreProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, int?>("Ordre");

            RecalculMontantTVAProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, bool?>("RecalculMontantTVA");

            TauxProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, decimal?>("Taux");

            EstGenereEcritureProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, bool?>("EstGenereEcriture");

            TypeArrondiProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, TypeArrondi>("TypeArrondi");

            TypeSoldeProperty = new EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.LigneFormulaireTVA, LigneFormulaireTVAView, TypeSolde>("TypeSolde");
        }
    }
}
