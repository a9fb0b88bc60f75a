#region Imports

using Lanlavik.Windows.Data.PropertyDescription;
using System;

#endregion


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Listes
{
    /// <summary>
    /// Vue du lookup CycleProgTravailUILookup.
    /// </summary>
    public class CycleProgTravailUILookupView : Lanlavik.Windows.Data.EntityViewBase<CycleProgTravailUILookup>
    {
        /// <summary>
        /// Describes an entity instance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityInstanceProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView> CycleProgTravailUILookupViewInstance = new EntityInstanceProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView>();
        
        /// <summary>
        /// Describes Id property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView, System.Guid> IdProperty = new EntityValueProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView, System.Guid>("Id");
        
        /// <summary>
        /// Describes Libelle property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView, string> LibelleProperty = new EntityValueProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView, string>("Libelle");
        
        /// <summary>
        /// Describes CodeAffichage property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView, string> CodeAffichageProperty = new EntityValueProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView, string>("CodeAffichage");
        
        /// <summary>
        /// Describes StatutBranche property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public static readonly EntityValueProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView, string> StatutBrancheProperty = new EntityValueProperty<CycleProgTravailUILookup, CycleProgTravailUILookupView, string>("StatutBranche");
 
        /// <summary>
        /// Gets or sets value of the property Id.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public System.Guid Id
        {
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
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
        /// Gets or sets value of the property CodeAffichage.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public string CodeAffichage
        {
            get
            {
                return this.GetValue(CodeAffichageProperty);
            }
            set
            {
                this.SetValue(CodeAffichageProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets value of the property StatutBranche.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]        
        public string StatutBranche
        {
            get
            {
                return this.GetValue(StatutBrancheProperty);
            }
            set
            {
                this.SetValue(StatutBrancheProperty, value);
            }
        }
    }
    
}
