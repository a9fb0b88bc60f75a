using System;
using System.CodeDom.Compiler;
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Propriétés spécifiques aux préférences du FEC.
    /// </summary>
    [SettingsGroupName("Default")]
    public class PreferencesFEC : ParameterSectionBase
    {
        [ThreadStatic]
        private static PreferencesFEC defaultInstance;

        private ExportSection _export;

        /// <summary>
        /// Instance par défaut des préférences du FEC.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
        public static PreferencesFEC Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = (PreferencesFEC)SettingsBase.Synchronized(new PreferencesFEC());
                }
                return defaultInstance;
            }
        }

        /// <summary>
        /// Section préférence export FEC.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
        public ExportSection Export
        {
            get
            {
                return _export ?? (_export = new ExportSection(this));
            }
        }
    }

    /// <summary>
    /// Section préférence export FEC.
    /// </summary>
    [SettingsGroupName("Default.Export")]
    [SettingsProvider(typeof(UserComputerApplicationProvider))]
    public class ExportSection : ParameterSectionBase
    {
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
        public ExportSection()
        {
        }

        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
        public ExportSection(ParameterSectionBase owner)
            : base(owner)
        {

        }

        /// <summary>
        /// Représente le dernier chemin saisi par l'utilisateur.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
        [SettingValue]
        public string CheminExport
        {
            get
            {
                return (string)this["CheminExport"];
            }
            set
            {
                this["CheminExport"] = value;
            }
        }

        /// <summary>
        /// Propriété du paramètre CheminExport.
        /// Cette propriété permet de lier facilement une propriété cliente à un paramètre.
        /// </summary>
        [GeneratedCode("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "15.0.0.0")]
        public ParameterPropertyInfo CheminExportProperty
        {
            get
            {
                if (_dernierCheminPackageProperty == null)
                {
                    _dernierCheminPackageProperty = new ParameterPropertyInfo(Properties["CheminExport"]);
                }
                return _dernierCheminPackageProperty;
            }
        }

        private ParameterPropertyInfo _dernierCheminPackageProperty;
    }
}
