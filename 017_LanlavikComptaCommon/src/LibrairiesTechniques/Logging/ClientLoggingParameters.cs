namespace Lanlavik.Compta.Common.LibrairiesTechniques.Logging
{
    /// <summary>
    /// Paramètres clients pour Common
    /// </summary>
    [global::System.Configuration.SettingsGroupName("Default")]
    public class ClientLoggingParameters : Lanlavik.Configuration.ParameterSectionBase
    {
        /// <summary>
        /// ThreadStatic gives each thread its own field, which starts null on every thread. Default
        /// therefore builds one synchronized instance per thread, not one per process.
        /// </summary>
        [global::System.ThreadStatic()]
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
                // Because of ThreadStatic, this null check applies to the current thread only.
                if ((defaultInstance == null))
                {
                    // SettingsBase.Synchronized wraps the new instance so that access to its
                    // properties is serialized.
                    defaultInstance = ((Lanlavik.Compta.Common.LibrairiesTechniques.Logging.ClientLoggingParameters)(global::System.Configuration.SettingsBase.Synchronized(new Lanlavik.Compta.Common.LibrairiesTechniques.Logging.ClientLoggingParameters())));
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
