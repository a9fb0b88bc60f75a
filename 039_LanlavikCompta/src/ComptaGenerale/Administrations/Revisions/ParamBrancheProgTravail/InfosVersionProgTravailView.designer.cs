namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail
{
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    public class InfosVersionProgTravailView : EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail>
    {
        /// <summary>
        /// Gets a property descriptor for the InfosVersionProgTravailView instance.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView> InfosVersionProgTravailViewInstance = 
                new EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView>();
        
        /// <summary>
        /// Gets a property descriptor for the DictionnairesACalculer property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView, string> DictionnairesACalculerProperty = 
                new EntityListPrimitiveProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView, string>("DictionnairesACalculer");
        
        /// <summary>
        /// Gets a property descriptor for the Origine property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail> OrigineProperty = 
                new EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail>("Origine");
        
        /// <summary>
        /// Gets a property descriptor for the ConditionAffichageCaracteristiques property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView> ConditionAffichageCaracteristiquesProperty = 
                new EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta.FiltreEvolueCompta, FiltreEvolueComptaView>("ConditionAffichageCaracteristiques");
        
        /// <summary>
        /// Gets a property descriptor for the Proprietes property.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView> ProprietesProperty = 
                new EntityReferenceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.InfosVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.InfosVersionProgTravailView, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ProprietesVersionProgTravail, global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView>("Proprietes");
        
        /// <summary>
        /// Gets or sets DictionnairesACalculer
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<string> DictionnairesACalculer
        {
            get
            {
                return GetValue<System.Collections.Generic.IList<string>>(DictionnairesACalculerProperty);
            }
            set
            {
                SetValue<System.Collections.Generic.IList<string>>(DictionnairesACalculerProperty, value);
            }
        }
        
        /// <summary>
        /// Gets or sets Origine
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail Origine
        {
            get
            {
                return GetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail>(OrigineProperty);
            }
            set
            {
                SetValue<Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.OrigineVersionProgTravail>(OrigineProperty, value);
            }
        }
        
        /// <summary>
        /// Gets ConditionAffichageCaracteristiques
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FiltreEvolueComptaView ConditionAffichageCaracteristiques
        {
            get
            {
                return GetValue<FiltreEvolueComptaView>(ConditionAffichageCaracteristiquesProperty);
            }
        }
        
        /// <summary>
        /// Gets Proprietes
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView Proprietes
        {
            get
            {
                return GetValue<global::Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravail.ProprietesVersionProgTravailView>(ProprietesProperty);
            }
        }
    }
}
