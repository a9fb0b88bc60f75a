using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat {
    /// <summary>Represents an entity view.</summary>
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public class GEHistoriqueView : EntityViewBase<GEHistorique> {
        
        /// <summary>The <see cref="P:GEHistoriqueViewInstance"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<GEHistorique, GEHistoriqueView> GEHistoriqueViewInstance;
        
        /// <summary>The <see cref="P:Id"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, System.Guid> IdProperty;
        
        /// <summary>The <see cref="P:Auteur"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> AuteurProperty;
        
        /// <summary>The <see cref="P:DateModification"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, System.Nullable<System.DateTime>> DateModificationProperty;
        
        /// <summary>The <see cref="P:Description"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> DescriptionProperty;
        
        /// <summary>The <see cref="P:NoBug"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> NoBugProperty;
        
        /// <summary>The <see cref="P:Version"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<GEHistorique, GEHistoriqueView, string> VersionProperty;
        
        /// <summary>Initializes the properties of the <see cref="GEHistoriqueView"/> class.</summary>
        static GEHistoriqueView() {
            GEHistoriqueViewInstance = new EntityInstanceProperty<GEHistorique, GEHistoriqueView>();
            IdProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, System.Guid>("Id");
            AuteurProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Auteur");
            DateModificationProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, System.Nullable<System.DateTime>>("DateModification");
            DescriptionProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Description");
            NoBugProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("NoBug");
            VersionProperty = new EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Version");
            AuteurProperty.MaxLength = 30;
            DescriptionProperty.MaxLength = 500;
            NoBugProperty.MaxLength = 10;
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Id"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id {
            get {
                return this.GetValue(IdProperty);
            }
            set {
                this.SetValue(IdProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Auteur"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Auteur {
            get {
                return this.GetValue(AuteurProperty);
            }
            set {
                this.SetValue(AuteurProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:DateModification"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModification {
            get {
                return this.GetValue(DateModificationProperty);
            }
            set {
                this.SetValue(DateModificationProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Description"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Description {
            get {
                return this.GetValue(DescriptionProperty);
            }
            set {
                this.SetValue(DescriptionProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:NoBug"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoBug {
            get {
                return this.GetValue(NoBugProperty);
            }
            set {
                this.SetValue(NoBugProperty, value);
            }
        }
        
        /// <summary>Gets or sets the value of the <see cref="P:Version"/> property.</summary>
        [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Version {
            get {
                return this.GetValue(VersionProperty);
            }
            set {
                this.SetValue(VersionProperty, value);
            }
        }
    }
}
