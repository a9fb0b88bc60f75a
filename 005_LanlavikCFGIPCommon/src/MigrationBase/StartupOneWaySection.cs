using System;
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    ///Section parameter Startup
    /// </summary>
    [SettingsGroupName("Default.StartupOneWay")]
    [SettingsProvider(typeof(ApplicationIHMProvider))]
    public class StartupOneWaySection : ParameterSectionBase
    {
        private ParameterPropertyInfo _initialTimeDelayBeforeFirstSchemaVersionCheck_in_msProperty;
        
        private ParameterPropertyInfo _maxTimeDelayBetweenSchemaVersionCheck_in_msProperty;
        
        private ParameterPropertyInfo _nbreDeTentativeAvantAbandonProperty;
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public StartupOneWaySection() : 
                base()
        {
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public StartupOneWaySection(ParameterSectionBase owner) : 
                base(owner)
        {
        }
        
        [SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public System.Nullable<int> InitialTimeDelayBeforeFirstSchemaVersionCheck_in_ms {
            get {
                return ((System.Nullable<int>)(this["InitialTimeDelayBeforeFirstSchemaVersionCheck_in_ms"]));
            }
            set {
                this["InitialTimeDelayBeforeFirstSchemaVersionCheck_in_ms"] = value;
            }
        }
        
        /// <summary>
        ///Property InitialTimeDelayBeforeFirstSchemaVersionCheck_in_ms enriched by a new metadata treatment
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public ParameterPropertyInfo InitialTimeDelayBeforeFirstSchemaVersionCheck_in_msProperty {
            get {
                if ((this._initialTimeDelayBeforeFirstSchemaVersionCheck_in_msProperty == null))
                {
                    this._initialTimeDelayBeforeFirstSchemaVersionCheck_in_msProperty = new ParameterPropertyInfo(this.Properties["InitialTimeDelayBeforeFirstSchemaVersionCheck_in_ms"]);
                }
                return this._initialTimeDelayBeforeFirstSchemaVersionCheck_in_msProperty;
            }
        }
        
        [SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public System.Nullable<int> MaxTimeDelayBetweenSchemaVersionCheck_in_ms {
            get {
                return ((System.Nullable<int>)(this["MaxTimeDelayBetweenSchemaVersionCheck_in_ms"]));
            }
            set {
                this["MaxTimeDelayBetweenSchemaVersionCheck_in_ms"] = value;
            }
        }
        
        /// <summary>
        ///Property MaxTimeDelayBetweenSchemaVersionCheck_in_ms enriched by a new metadata treatment
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public ParameterPropertyInfo MaxTimeDelayBetweenSchemaVersionCheck_in_msProperty {
            get {
                if ((this._maxTimeDelayBetweenSchemaVersionCheck_in_msProperty == null))
                {
                    this._maxTimeDelayBetweenSchemaVersionCheck_in_msProperty = new ParameterPropertyInfo(this.Properties["MaxTimeDelayBetweenSchemaVersionCheck_in_ms"]);
                }
                return this._maxTimeDelayBetweenSchemaVersionCheck_in_msProperty;
            }
        }
        
        [SettingValue()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public System.Nullable<int> NbreDeTentativeAvantAbandon {
            get {
                return ((System.Nullable<int>)(this["NbreDeTentativeAvantAbandon"]));
            }
            set {
                this["NbreDeTentativeAvantAbandon"] = value;
            }
        }
        
        /// <summary>
        ///Property NbreDeTentativeAvantAbandon enriched by a new metadata treatment
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public ParameterPropertyInfo NbreDeTentativeAvantAbandonProperty {
            get {
                if ((this._nbreDeTentativeAvantAbandonProperty == null))
                {
                    this._nbreDeTentativeAvantAbandonProperty = new ParameterPropertyInfo(this.Properties["NbreDeTentativeAvantAbandon"]);
                }
                return this._nbreDeTentativeAvantAbandonProperty;
            }
        }
    }
}
