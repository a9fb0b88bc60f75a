namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme
{
    using System;
    using System.Linq.Expressions;
    using System.Windows;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Editions;
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Windows.Data;
    
    /// <summary>
    /// Describes an view of FiltreParamForme. Read Primitive properties are fully implemented as read/write for convenience.
    /// However, a managed entity view should declare all properties as readonly.
    /// </summary>
    public class FiltreParamFormeView : Lanlavik.Windows.Data.EntityViewBase<FiltreParamForme>
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<FiltreParamForme, FiltreParamFormeView> FiltreParamFormeViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<FiltreParamForme, FiltreParamFormeView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, string> CategorieRevenuIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, string>("CategorieRevenuId");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, string> ContientChaineProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, string>("ContientChaine");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, System.Nullable<System.Guid>> PerimetreProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, System.Nullable<System.Guid>>("Perimetre");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>> EtatCibleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>>("EtatCible");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>> TypeFormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>>("TypeForme");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<FiltreParamForme, FiltreParamFormeView, string> ListeNoBugProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<FiltreParamForme, FiltreParamFormeView, string>("ListeNoBug");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>> StatutVersionFormeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<FiltreParamForme, FiltreParamFormeView, System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion>>("StatutVersionForme");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CategorieRevenuId
        {
            get
            {
                return this.GetValue(FiltreParamFormeView.CategorieRevenuIdProperty);
            }
            set
            {
                this.SetValue(FiltreParamFormeView.CategorieRevenuIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ContientChaine
        {
            get
            {
                return this.GetValue(FiltreParamFormeView.ContientChaineProperty);
            }
            set
            {
                this.SetValue(FiltreParamFormeView.ContientChaineProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> Perimetre
        {
            get
            {
                return this.GetValue(FiltreParamFormeView.PerimetreProperty);
            }
            set
            {
                this.SetValue(FiltreParamFormeView.PerimetreProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> EtatCible
        {
            get
            {
                return this.GetValue(FiltreParamFormeView.EtatCibleProperty);
            }
            set
            {
                this.SetValue(FiltreParamFormeView.EtatCibleProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> TypeForme
        {
            get
            {
                return this.GetValue(FiltreParamFormeView.TypeFormeProperty);
            }
            set
            {
                this.SetValue(FiltreParamFormeView.TypeFormeProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<string> ListeNoBug
        {
            get
            {
                return this.GetValue(FiltreParamFormeView.ListeNoBugProperty);
            }
            set
            {
                this.SetValue(FiltreParamFormeView.ListeNoBugProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations.StatutVersion> StatutVersionForme
        {
            get
            {
                return this.GetValue(FiltreParamFormeView.StatutVersionFormeProperty);
            }
            set
            {
                this.SetValue(FiltreParamFormeView.StatutVersionFormeProperty, value);
            }
        }
    }
}
