/*
 * Stores the user setting that records the last dossier opened from the company choice, saved
 * through the user/computer/application settings provider. Default gives each thread its own
 * lazily built, synchronized instance. DernierDossierOuvertProperty exposes a cached descriptor
 * for the same setting, for code that works with parameter metadata instead of the value.
 */
using System;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Classe exposant l'accès aux paramètres utilisateur du choix entreprise.
    /// </summary>
    [global::System.Configuration.SettingsGroupName("Default")]
    public class ParametresChoixEntreprise : ParameterSectionBase
    {
        /// <summary>
        /// ThreadStatic, so each thread that reads Default builds and keeps its own instance
        /// instead of sharing one across threads.
        /// </summary>
        [global::System.ThreadStaticAttribute()]
        private static ParametresChoixEntreprise defaultInstance;

        public static ParametresChoixEntreprise Default
        {
            get
            {
                if ((object)(defaultInstance) == null)
                {
                    // SettingsBase.Synchronized wraps the new instance so that access to its
                    // settings is synchronized.
                    defaultInstance = ((ParametresChoixEntreprise)(global::System.Configuration.SettingsBase.Synchronized(new ParametresChoixEntreprise())));
                }
                return defaultInstance;
            }
        }

        /// <summary>
        /// Sauvegarde le dernier dossier ouvert depuis le choix entreprise
        /// </summary>
        [global::Lanlavik.Configuration.SettingValueAttribute()]
        [global::System.Configuration.SettingsProvider(typeof(Lanlavik.Progiciel.Configuration.UserComputerApplicationProvider))]
        public string DernierDossierOuvert
        {
            get
            {
                return ((string)(this["DernierDossierOuvert"]));
            }
            set
            {
                // The indexer key must match the property name, because the settings provider
                // stores and reloads the value under that name.
                this["DernierDossierOuvert"] = value;
            }
        }

        Lanlavik.Configuration.ParameterPropertyInfo _dernierDossierOuvertProperty;
        public Lanlavik.Configuration.ParameterPropertyInfo DernierDossierOuvertProperty
        {
            get
            {
                // Built on first access and then reused, from the Properties entry that has the
                // same name as the setting.
                if (_dernierDossierOuvertProperty == null)
                {
                    _dernierDossierOuvertProperty = new Lanlavik.Configuration.ParameterPropertyInfo(Properties["DernierDossierOuvert"]);
                }

                return _dernierDossierOuvertProperty;
            }
        }
    }
}
