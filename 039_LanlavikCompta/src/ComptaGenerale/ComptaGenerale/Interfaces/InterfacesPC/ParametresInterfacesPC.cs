namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    /// <summary>
    /// Paramètres utilisateur des interfaces du plan comptable (dernier répertoire choisi pour l'import).
    /// </summary>
    [global::System.Configuration.SettingsGroupNameAttribute("Default")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(global::Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
    public class ParametresInterfacesPC : global::Lanlavik.Configuration.ParameterSectionBase
    {
        [global::System.ThreadStaticAttribute()]
        private static ParametresInterfacesPC defaultInstance;

        /// <summary>
        /// Instance par défaut des paramètres.
        /// </summary>
        public static ParametresInterfacesPC Default
        {
            get
            {
                if ((defaultInstance == null))
                {
                    defaultInstance = ((ParametresInterfacesPC)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ParametresInterfacesPC())));
                }
                return defaultInstance;
            }
        }

        /// <summary>
        /// Dernier répertoire utilisé pour choisir le fichier à importer.
        /// </summary>
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DernierCheminUtilise
        {
            get
            {
                return ((string)(this["DernierCheminUtilise"]));
            }
            set
            {
                this["DernierCheminUtilise"] = value;
            }
        }
    }
}
