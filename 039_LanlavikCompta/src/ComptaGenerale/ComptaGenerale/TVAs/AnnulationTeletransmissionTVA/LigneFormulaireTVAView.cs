namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class LigneFormulaireTVAView : EntityViewBase<LigneFormulaireTVA>
    {
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LigneFormulaireTVA, LigneFormulaireTVAView> LigneFormulaireTVAViewInstance = new EntityInstanceProperty<LigneFormulaireTVA, LigneFormulaireTVAView>();
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> CodeProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("Code");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> DonneeHTProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("DonneeHT");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> DonneeTVAProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("DonneeTVA");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> FormulaireTvaCodeProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("FormulaireTvaCode");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string> LibelleProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, string>("Libelle");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<int>> OrdreProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<int>>("Ordre");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<bool>> RecalculMontantTVAProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<bool>>("RecalculMontantTVA");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<decimal>> TauxProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<decimal>>("Taux");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<bool>> EstGenereEcritureProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, Nullable<bool>>("EstGenereEcriture");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeArrondi> TypeArrondiProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeArrondi>("TypeArrondi");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeSolde> TypeSoldeProperty = new EntityValueProperty<LigneFormulaireTVA, LigneFormulaireTVAView, TypeSolde>("TypeSolde");
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return this.GetValue(CodeProperty);
            }
            set
            {
                this.SetValue(CodeProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeHT
        {
            get
            {
                return this.GetValue(DonneeHTProperty);
            }
            set
            {
                this.SetValue(DonneeHTProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DonneeTVA
        {
            get
            {
                return this.GetValue(DonneeTVAProperty);
            }
            set
            {
                this.SetValue(DonneeTVAProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string FormulaireTvaCode
        {
            get
            {
                return this.GetValue(FormulaireTvaCodeProperty);
            }
            set
            {
                this.SetValue(FormulaireTvaCodeProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue(LibelleProperty);
            }
            set
            {
                this.SetValue(LibelleProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> Ordre
        {
            get
            {
                return this.GetValue(OrdreProperty);
            }
            set
            {
                this.SetValue(OrdreProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> RecalculMontantTVA
        {
            get
            {
                return this.GetValue(RecalculMontantTVAProperty);
            }
            set
            {
                this.SetValue(RecalculMontantTVAProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<decimal> Taux
        {
            get
            {
                return this.GetValue(TauxProperty);
            }
            set
            {
                this.SetValue(TauxProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstGenereEcriture
        {
            get
            {
                return this.GetValue(EstGenereEcritureProperty);
            }
            set
            {
                this.SetValue(EstGenereEcritureProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeArrondi TypeArrondi
        {
            get
            {
                return this.GetValue(TypeArrondiProperty);
            }
            set
            {
                this.SetValue(TypeArrondiProperty, value);
            }
        }
        
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeSolde TypeSolde
        {
            get
            {
                return this.GetValue(TypeSoldeProperty);
            }
            set
            {
                this.SetValue(TypeSoldeProperty, value);
            }
        }
    }
}
