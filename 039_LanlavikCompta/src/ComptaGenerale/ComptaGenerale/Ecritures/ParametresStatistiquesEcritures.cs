using System.CodeDom.Compiler;
using System;
using Lanlavik.Configuration;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures {
    
    
    [System.Configuration.SettingsGroupNameAttribute("Default")]
    public class ParametresStatistiquesEcritures : ParameterSectionBase {
        
        [System.ThreadStaticAttribute()]
        private static ParametresStatistiquesEcritures defaultInstance;
        private ParameterPropertyInfo _nbDossierParLotProperty;
        
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public static ParametresStatistiquesEcritures Default {
            get {
                if ((defaultInstance == null)) {
                    defaultInstance = ((ParametresStatistiquesEcritures)(System.Configuration.SettingsBase.Synchronized(new ParametresStatistiquesEcritures())));
                }
                return defaultInstance;
            }
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        [SettingValueAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("10")]
        [System.Configuration.SettingsProviderAttribute(typeof(Lanlavik.Progiciel.Configuration.UserComputerApplicationProvider))]
        public int? NbDossierParLot {
            get {
                return ((int?)(this["NbDossierParLot"]));
            }
            set {
                this["NbDossierParLot"] = value;
            }
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public ParameterPropertyInfo NbDossierParLotProperty {
            get {
                if ((this._nbDossierParLotProperty == null)) {
                    this._nbDossierParLotProperty = new ParameterPropertyInfo(this.Properties["NbDossierParLot"]);
                }
                return this._nbDossierParLotProperty;
            }
        }
    }
}
