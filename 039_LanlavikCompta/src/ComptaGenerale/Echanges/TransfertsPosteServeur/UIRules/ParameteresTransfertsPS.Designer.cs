namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.UIRules {
    
    
    [global::System.Configuration.SettingsGroupNameAttribute("Default")]
    public class ParameteresTransfertsPS : global::Lanlavik.Configuration.ParameterSectionBase {
        
        [global::System.ThreadStatic()]
        private static ParameteresTransfertsPS defaultInstance;
        
        private global::Lanlavik.Configuration.ParameterPropertyInfo _dernierPortIsAdDistantValideProperty;
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.Paramet" +
            "ersCodeGeneratorCodedom", "15.0.0.0")]
        public static ParameteresTransfertsPS Default {
            get {
                if ((defaultInstance == null)) {
                    defaultInstance = ((ParameteresTransfertsPS)(global::System.Configuration.SettingsBase.Synchronized(new ParameteresTransfertsPS())));
                }
                return defaultInstance;
            }
        }
        
        [Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProviderAttribute(typeof(Lanlavik.Progiciel.Configuration.UserComputerApplicationProvider))]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.Paramet" +
            "ersCodeGeneratorCodedom", "15.0.0.0")]
        public int? DernierPortIsAdDistantValide {
            get {
                return ((int?)(this["DernierPortIsAdDistantValide"]));
            }
            set {
                this["DernierPortIsAdDistantValide"] = value;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.Paramet" +
            "ersCodeGeneratorCodedom", "15.0.0.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo DernierPortIsAdDistantValideProperty {
            get {
                if ((_dernierPortIsAdDistantValideProperty == null)) {
                    _dernierPortIsAdDistantValideProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["DernierPortIsAdDistantValide"]);
                }
                return _dernierPortIsAdDistantValideProperty;
            }
        }
    }
}
