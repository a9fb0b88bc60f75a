namespace Lanlavik.Compta.Common.LibrairiesTechniques.Logging
{
    /// <summary>
    /// Paramètres clients pour Common
    /// </summary>
    [global::System.Configuration.SettingsGroupName("Default")]
    public class ClientLoggingParameters : Lanlavik.Configuration.ParameterSectionBase
    {
        /// <summary>
        /// The field is shared by all threads. Default builds one synchronized instance per
        /// process.
        /// </summary>
        private static Lanlavik.Compta.Common.LibrairiesTechniques.Logging.ClientLoggingParameters defaultInstance;

        /// <summary>
        /// Built lazily with this object as owner, so the nested section resolves inside this
        /// parameter group.
        /// </summary>
        private ModuleLoggingSection _moduleLogging;

        #region Constructeurs

        #region Constructeurs de compilation

        /// <summary>
        /// Creates a new ClientLoggingParameters object.
        /// </summary>
        public ClientLoggingParameters() { }

        #endregion

        #endregion

        #region Proprietes Partagées

        /// <summary>
        /// Gets the default instance of the ClientLoggingParameters class.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public static Lanlavik.Compta.Common.LibrairiesTechniques.Logging.ClientLoggingParameters Default
        {
            get
            {
                // This null check applies to the shared field; only the first instance stored is kept.
                if ((defaultInstance == null))
                {
                    // SettingsBase.Synchronized wraps the new instance so that access to its
                    // properties is serialized.
                    global::System.Threading.Interlocked.CompareExchange(ref defaultInstance, ((Lanlavik.Compta.Common.LibrairiesTechniques.Logging.ClientLoggingParameters)(global::System.Configuration.SettingsBase.Synchronized(new Lanlavik.Compta.Common.LibrairiesTechniques.Logging.ClientLoggingParameters()))), null);
                }
                return defaultInstance;
            }
        }

        #endregion

        #region Proprietes

        /// <summary>
        /// Gets a value that is the name of a section.
        /// </summary>
        /// <value>the section name.</value>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.VisualStudio.CodeGenerator.Parameter.CustomTools.Parameters.ParametersCodeGeneratorCodedom", "16.0.1.0")]
        public ModuleLoggingSection ModuleLogging
        {
            get
            {
                if ((_moduleLogging == null))
                {
                    _moduleLogging = new ModuleLoggingSection(this);
                }
                return _moduleLogging;
            }
        }
        #endregion		
    } 

}
