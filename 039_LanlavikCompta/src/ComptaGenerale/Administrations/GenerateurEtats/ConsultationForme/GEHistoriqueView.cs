namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    /// <summary>
    /// Describes an view of GEHistorique. Read Primitive properties are fully implemented as read/write for convenience.
    /// However, a managed entity view should declare all properties as readonly.
    /// </summary>
    public class GEHistoriqueView : Lanlavik.Windows.Data.EntityViewBase<GEHistorique>
    {
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<GEHistorique, GEHistoriqueView> GEHistoriqueViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<GEHistorique, GEHistoriqueView>();
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, System.Guid>("Id");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, string> AuteurProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Auteur");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, System.Nullable<System.DateTime>> DateModificationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, System.Nullable<System.DateTime>>("DateModification");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, string> DescriptionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Description");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, string> NoBugProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, string>("NoBug");
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, string> VersionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<GEHistorique, GEHistoriqueView, string>("Version");
        
        static GEHistoriqueView()
        {
            AuteurProperty.MaxLength = 30;
            DescriptionProperty.MaxLength = 500;
            NoBugProperty.MaxLength = 10;
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return this.GetValue(GEHistoriqueView.IdProperty);
            }
            set
            {
                this.SetValue(GEHistoriqueView.IdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Auteur
        {
            get
            {
                return this.GetValue(GEHistoriqueView.AuteurProperty);
            }
            set
            {
                this.SetValue(GEHistoriqueView.AuteurProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateModification
        {
            get
            {
                return this.GetValue(GEHistoriqueView.DateModificationProperty);
            }
            set
            {
                this.SetValue(GEHistoriqueView.DateModificationProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Description
        {
            get
            {
                return this.GetValue(GEHistoriqueView.DescriptionProperty);
            }
            set
            {
                this.SetValue(GEHistoriqueView.DescriptionProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NoBug
        {
            get
            {
                return this.GetValue(GEHistoriqueView.NoBugProperty);
            }
            set
            {
                this.SetValue(GEHistoriqueView.NoBugProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Version
        {
            get
            {
                return this.GetValue(GEHistoriqueView.VersionProperty);
            }
            set
            {
                this.SetValue(GEHistoriqueView.VersionProperty, value);
            }
        }
    }
}
