namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    public class InfosProgTravailView : EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail>
    {
        /// <summary>
        /// Gets a property descriptor for the InfosProgTravailView instance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosProgTravailView> InfosProgTravailViewInstance = 
                new EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosProgTravailView>();
        
        /// <summary>
        /// Gets a property descriptor for the Code property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosProgTravailView, string> CodeProperty = 
                new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosProgTravailView, string>("Code");
        
        /// <summary>
        /// Gets a property descriptor for the Libelle property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosProgTravailView, string> LibelleProperty = 
                new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosProgTravailView, string>("Libelle");
        
        /// <summary>
        /// Gets a property descriptor for the PerimetreId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosProgTravailView, System.Guid> PerimetreIdProperty = 
                new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosProgTravailView, System.Guid>("PerimetreId");
        
        /// <summary>
        /// Gets or sets Code
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return GetValue<string>(CodeProperty);
            }
            set
            {
                SetValue<string>(CodeProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets Libelle
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return GetValue<string>(LibelleProperty);
            }
            set
            {
                SetValue<string>(LibelleProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets PerimetreId
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PerimetreId
        {
            get
            {
                return GetValue<System.Guid>(PerimetreIdProperty);
            }
            set
            {
                SetValue<System.Guid>(PerimetreIdProperty, value);
            }
        }
    }
}
