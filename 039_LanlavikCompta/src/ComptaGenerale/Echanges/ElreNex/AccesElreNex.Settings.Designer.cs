namespace Lanlavik.Compta.ComptaGenerale.Echanges.ElreNex {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.6.0.0")]
    internal sealed partial class AccesElreNex : global::System.Configuration.ApplicationSettingsBase {
        
        private static AccesElreNex defaultInstance = ((AccesElreNex)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new AccesElreNex())));
        
        public static AccesElreNex Default {
            get {
                return defaultInstance;
            }
        }
    }
}
