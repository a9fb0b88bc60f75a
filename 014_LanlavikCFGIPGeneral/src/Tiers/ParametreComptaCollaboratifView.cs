namespace Lanlavik.CFGIP.General.Tiers {
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    
    
    public class ParametreComptaCollaboratifView : EntityViewBase<ParametreComptaCollaboratif> {
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityInstanceProperty<ParametreComptaCollaboratif, ParametreComptaCollaboratifView> ParametreComptaCollaboratifViewInstance = new EntityInstanceProperty<ParametreComptaCollaboratif, ParametreComptaCollaboratifView>();
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ParametreComptaCollaboratif, ParametreComptaCollaboratifView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAccesComptaCollaboratif>> TypeAccesComptaCollaboratifIdProperty = new EntityValueProperty<ParametreComptaCollaboratif, ParametreComptaCollaboratifView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAccesComptaCollaboratif>>("TypeAccesComptaCollaboratifId");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public static readonly EntityValueProperty<ParametreComptaCollaboratif, ParametreComptaCollaboratifView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif>> TypeModuleComptaCollaboratifIdProperty = new EntityValueProperty<ParametreComptaCollaboratif, ParametreComptaCollaboratifView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif>>("TypeModuleComptaCollaboratifId");
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAccesComptaCollaboratif> TypeAccesComptaCollaboratifId {
            get {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAccesComptaCollaboratif>>(TypeAccesComptaCollaboratifIdProperty);
            }
            set {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeAccesComptaCollaboratif>>(TypeAccesComptaCollaboratifIdProperty, value);
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
        public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif> TypeModuleComptaCollaboratifId {
            get {
                return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif>>(TypeModuleComptaCollaboratifIdProperty);
            }
            set {
                this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypeModuleComptaCollaboratif>>(TypeModuleComptaCollaboratifIdProperty, value);
            }
        }
    }
}
