/*
 * Holds the edition platform settings, including the FrontOffice address override that
 * FournisseurAdresseEdition reads through
 * ParametersPlateformeEditions.Default.FrontOffice.AdresseSurchargee. ParametersPlateformeEditions
 * creates its Default instance on first access and builds the FrontOffice section on demand,
 * passing itself as the section's owner. FrontOfficeSection reads and writes its single string
 * value through the base class indexer under the key "AdresseSurchargee".
 */
using System;
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.EtatsFinanciers
{
    /// <summary>
    /// Classe de la section "FrontOffice" des paramètres de la plateforme d'éditions
    /// </summary>
    [System.Configuration.SettingsGroupName("Default.FrontOffice")]
    [System.Configuration.SettingsProvider(typeof(Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    public class FrontOfficeSection : ParameterSectionBase
    {
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
        public FrontOfficeSection() { }
                
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
        public FrontOfficeSection(ParameterSectionBase owner)
        :
            base(owner)
        {
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
        [SettingValueAttribute()]
        public string AdresseSurchargee {
            get {
                // The key here must match the one used in AdresseSurchargeeProperty; the indexer
                // returns an object, so the value is cast to string.
                return ((string)(this["AdresseSurchargee"]));
            }
            set {
                this["AdresseSurchargee"] = value;
            }
        }
        
        /// <summary>
        ///Descripteur de la propriété du paramètre AdresseSurchargee
        ///</summary>
        private ParameterPropertyInfo _adresseSurchargeeProperty;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
        public ParameterPropertyInfo AdresseSurchargeeProperty
        {
            get 
            {
                // The descriptor is built on first read and then reused for later calls; there is
                // no locking around this check.
                if (_adresseSurchargeeProperty == null)
                    _adresseSurchargeeProperty = new ParameterPropertyInfo(this.Properties["AdresseSurchargee"]);
                return _adresseSurchargeeProperty;
            }
        }
    }

    /// <summary>
    /// Classe des paramètres de la plateforme d'éditions
    /// </summary>
    [System.Configuration.SettingsGroupName("Default")]
    public class ParametersPlateformeEditions : ParameterSectionBase
    {

        /// <summary>
        /// With ThreadStatic, each thread has its own copy of this field, so each thread that reads
        /// Default builds and keeps its own instance.
        /// </summary>
        [ThreadStatic]
        private static ParametersPlateformeEditions defaultInstance;

        private FrontOfficeSection _frontOffice;

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
        public static ParametersPlateformeEditions Default {
            get {
                if (defaultInstance == null) {
                    // SettingsBase.Synchronized returns a synchronized wrapper of the new
                    // instance, and that wrapper is the object that gets cached.
                    defaultInstance = ((ParametersPlateformeEditions)(global::System.Configuration.SettingsBase.Synchronized(new ParametersPlateformeEditions())));
                }
                return defaultInstance;
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "17.0.0.0")]
        public FrontOfficeSection FrontOffice { 
            get {
                // The section is created once per settings instance, with this as its owner, and
                // is then returned on every later read.
                if (this._frontOffice == null)
                    this._frontOffice = new FrontOfficeSection(this);
                return this._frontOffice;
            }
        }
    }
}
