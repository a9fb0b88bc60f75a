#region Imports

using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Windows.Data.PropertyDescription;
using System;

#endregion


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes
{
    /// <summary>
    /// Vue du lookup FeuilTrvDossierLookupEntite.
    /// </summary>
    public class FeuilTrvDossierLookupEntiteView : Lanlavik.Windows.Data.EntityViewBase<FeuilTrvDossierLookupEntite>
    {
        /// <summary>
        /// Describes an entity instance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityInstanceProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView> FeuilTrvDossierLookupEntiteViewInstance = new EntityInstanceProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView>();
        
        /// <summary>
        /// Describes Cle property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, EntityKey> CleProperty = new EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, EntityKey>("Cle");
        
        /// <summary>
        /// Describes Code property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, string> CodeProperty = new EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, string>("Code");
        
        /// <summary>
        /// Describes DomaineId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, System.Nullable<int>>("DomaineId");
        
        /// <summary>
        /// Describes DossierId property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, System.Guid> DossierIdProperty = new EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, System.Guid>("DossierId");
        
        /// <summary>
        /// Describes Libelle property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, string> LibelleProperty = new EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, string>("Libelle");
        
        /// <summary>
        /// Describes TypeFeuille property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, TypeFeuilTrv> TypeFeuilleProperty = new EntityValueProperty<FeuilTrvDossierLookupEntite, FeuilTrvDossierLookupEntiteView, TypeFeuilTrv>("TypeFeuille");

        /// <summary>
        /// Gets or sets value of the property Cle.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public Lanlavik.Data.EntityKey Cle
        {
            get
            {
                return this.GetValue(CleProperty);
            }
            set
            {
                this.SetValue(CleProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets value of the property Code.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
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
        
        /// <summary>
        /// Gets or sets value of the property DomaineId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public System.Nullable<int> DomaineId
        {
            get
            {
                return this.GetValue(DomaineIdProperty);
            }
            set
            {
                this.SetValue(DomaineIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets value of the property DossierId.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public System.Guid DossierId
        {
            get
            {
                return this.GetValue(DossierIdProperty);
            }
            set
            {
                this.SetValue(DossierIdProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets value of the property Libelle.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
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
        
        /// <summary>
        /// Gets or sets value of the property TypeFeuille.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeFeuilTrv TypeFeuille
        {
            get
            {
                return this.GetValue(TypeFeuilleProperty);
            }
            set
            {
                this.SetValue(TypeFeuilleProperty, value);
            }
        }
    }
}
