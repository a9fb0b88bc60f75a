/*
 * Settings section holding the logging on/off switch, under group "Default.ModuleLogging" with its
 * own settings provider. IsActive reads and writes the "IsActive" entry through the base class
 * indexer and defaults to "false". IsActiveProperty lazily wraps the metadata of that same entry.
 * ClientLoggingParameters creates this section with itself as owner through the owner constructor.
 */
namespace Lanlavik.Compta.Common.LibrairiesTechniques.Logging
{
    /// <summary>
    /// Paramètres clients pour Common
    /// </summary>
    [global::System.Configuration.SettingsGroupName("Default.ModuleLogging")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    public class ModuleLoggingSection : Lanlavik.Configuration.ParameterSectionBase
    {
        /// <summary>
        /// Cached metadata wrapper; it stays null until IsActiveProperty is first read.
        /// </summary>
        private global::Lanlavik.Configuration.ParameterPropertyInfo _isActiveProperty;

        #region Connstructeurs

        /// <summary>
        /// Initialise une instance de <see cref="ModuleLoggingSection"/>.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public ModuleLoggingSection() { }

        /// <summary>
        /// Constructeur avec owner.
        /// </summary>
        /// <param name="owner"><see cref="global::Lanlavik.Configuration.ParameterSectionBase"/></param>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public ModuleLoggingSection(global::Lanlavik.Configuration.ParameterSectionBase owner) : base(owner) { }

        #endregion

        #region Proprietes

        /// <summary>
        /// Indique si le logging est actif.
        /// </summary>
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("false")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public bool? IsActive
        {
            get
            {
                // Casting object to bool? yields null for a null entry and unboxes a stored bool;
                // any other stored type throws InvalidCastException.
                return ((bool?)(this["IsActive"]));
            }
            set
            {
                // Assigning null stores null in the entry, which the getter then returns as null.
                this["IsActive"] = value;
            }
        }

        /// <summary>
        /// Indique si le logging est actif.
        /// <para>Type :  System.Nullable(Of System.Boolean).</para>
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public global::Lanlavik.Configuration.ParameterPropertyInfo IsActiveProperty
        {
            get
            {
                if ((_isActiveProperty == null))
                {
                    // The "IsActive" key must match the one used by the indexer above; renaming
                    // only one of them would separate the metadata from the value.
                    _isActiveProperty = new global::Lanlavik.Configuration.ParameterPropertyInfo(this.Properties["IsActive"]);
                }
                return _isActiveProperty;
            }
        }

        #endregion
    }
}
