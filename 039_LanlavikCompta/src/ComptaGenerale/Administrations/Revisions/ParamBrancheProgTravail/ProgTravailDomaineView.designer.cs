namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    public class ProgTravailDomaineView : EntityViewBase<ProgTravailDomaine>
    {
        /// <summary>
        /// Gets a property descriptor for the ProgTravailDomaineView instance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTravailDomaine, ProgTravailDomaineView> ProgTravailDomaineViewInstance = 
                new EntityInstanceProperty<ProgTravailDomaine, ProgTravailDomaineView>();
        
        /// <summary>
        /// Gets a property descriptor for the ActivationDomaineId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<int>> ActivationDomaineIdProperty = 
                new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<int>>("ActivationDomaineId");
        
        /// <summary>
        /// Gets a property descriptor for the EstActifSurDomaine property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<bool>> EstActifSurDomaineProperty = 
                new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<bool>>("EstActifSurDomaine");
        
        /// <summary>
        /// Gets a property descriptor for the ProgTravailDomaineId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<int>> ProgTravailDomaineIdProperty = 
                new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Nullable<int>>("ProgTravailDomaineId");
        
        /// <summary>
        /// Gets a property descriptor for the ProgTravailId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Guid> ProgTravailIdProperty = 
                new EntityValueProperty<ProgTravailDomaine, ProgTravailDomaineView, System.Guid>("ProgTravailId");
        
        /// <summary>
        /// Gets a property descriptor for the ListeVersion property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ProgTravailDomaine, ProgTravailDomaineView, VersionProgTravail, VersionProgTravailView> ListeVersionProperty = 
                new EntityListProperty<ProgTravailDomaine, ProgTravailDomaineView, VersionProgTravail, VersionProgTravailView>("ListeVersion");
        
        /// <summary>
        /// Gets a property descriptor for the Infos property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ProgTravailDomaine, ProgTravailDomaineView, InfosProgTravail, InfosProgTravailView> InfosProperty = 
                new EntityReferenceProperty<ProgTravailDomaine, ProgTravailDomaineView, InfosProgTravail, InfosProgTravailView>("Infos");
        
        /// <summary>
        /// Gets or sets ActivationDomaineId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> ActivationDomaineId
        {
            get
            {
                return GetValue<System.Nullable<int>>(ActivationDomaineIdProperty);
            }
            set
            {
                SetValue<System.Nullable<int>>(ActivationDomaineIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets EstActifSurDomaine
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstActifSurDomaine
        {
            get
            {
                return GetValue<System.Nullable<bool>>(EstActifSurDomaineProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(EstActifSurDomaineProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets ProgTravailDomaineId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> ProgTravailDomaineId
        {
            get
            {
                return GetValue<System.Nullable<int>>(ProgTravailDomaineIdProperty);
            }
            set
            {
                SetValue<System.Nullable<int>>(ProgTravailDomaineIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets ProgTravailId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ProgTravailId
        {
            get
            {
                return GetValue<System.Guid>(ProgTravailIdProperty);
            }
            set
            {
                SetValue<System.Guid>(ProgTravailIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets ListeVersion
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Windows.Data.ListView<VersionProgTravailView> ListeVersion
        {
            get
            {
                return GetValue<Lanlavik.Windows.Data.ListView<VersionProgTravailView>>(ListeVersionProperty);
            }
        }
        
        /// <summary>
        /// Gets Infos
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfosProgTravailView Infos
        {
            get
            {
                return GetValue<InfosProgTravailView>(InfosProperty);
            }
        }
    }
}
