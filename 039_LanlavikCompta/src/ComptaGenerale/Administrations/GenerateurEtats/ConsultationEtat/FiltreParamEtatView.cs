using System;
using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat {
    /// <summary>Represents an entity view.</summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class FiltreParamEtatView : EntityViewBase<FiltreParamEtat> {
        
        /// <summary>The <see cref="P:FiltreParamEtatViewInstance"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreParamEtat, FiltreParamEtatView> FiltreParamEtatViewInstance;
        
        /// <summary>The <see cref="P:PerimetreId"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreParamEtat, FiltreParamEtatView, System.Nullable<System.Guid>> PerimetreIdProperty;
        
        /// <summary>The <see cref="P:Recherche"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreParamEtat, FiltreParamEtatView, string> RechercheProperty;
        
        /// <summary>The <see cref="P:StatutVersionEtat"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreParamEtat, FiltreParamEtatView, System.Nullable<StatutVersion>> StatutVersionEtatProperty;
        
        /// <summary>Initializes the properties of the <see cref="FiltreParamEtatView"/> class.</summary>
        static FiltreParamEtatView() {
            FiltreParamEtatViewInstance = new EntityInstanceProperty<FiltreParamEtat, FiltreParamEtatView>();
            PerimetreIdProperty = new EntityValueProperty<FiltreParamEtat, FiltreParamEtatView, System.Nullable<System.Guid>>("PerimetreId");
            RechercheProperty = new EntityValueProperty<FiltreParamEtat, FiltreParamEtatView, string>("Recherche");
            StatutVersionEtatProperty = new EntityValueProperty<FiltreParamEtat, FiltreParamEtatView, System.Nullable<StatutVersion>>("StatutVersionEtat");
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:PerimetreId"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> PerimetreId {
            get {
                return this.GetValue(PerimetreIdProperty);
            }
            set {
                this.SetValue(PerimetreIdProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Recherche"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Recherche {
            get {
                return this.GetValue(RechercheProperty);
            }
            set {
                this.SetValue(RechercheProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:StatutVersionEtat"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<StatutVersion> StatutVersionEtat {
            get {
                return this.GetValue(StatutVersionEtatProperty);
            }
            set {
                this.SetValue(StatutVersionEtatProperty, value);
            }
        }
    }
}
