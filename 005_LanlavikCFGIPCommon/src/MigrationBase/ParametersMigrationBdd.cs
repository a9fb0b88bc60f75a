/*
 * Exposes the database migration settings as one root object per thread, holding three sections.
 * Each section is created on first access, with the root passed in as its owner, and is then
 * cached on that root.
 */
using System;
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    ///Paramètres de la migration des bases (sections Startup, StartupOneWay, StartupMigration)
    /// </summary>
    [SettingsGroupName("Default")]
    [SettingsProvider(typeof(ApplicationIHMProvider))]
    public class ParametersMigrationBdd : ParameterSectionBase
    {
        /// <summary>
        /// ThreadStatic gives every thread its own field, so the first read of Default on each
        /// thread builds a separate instance.
        /// </summary>
        [ThreadStatic()]
        private static ParametersMigrationBdd defaultInstance;
        
        private StartupSection _startup;
        
        private StartupOneWaySection _startupOneWay;
        
        private StartupMigrationSection _startupMigration;
        
        /// <summary>
        /// The instance is created on first read and then reused for the rest of the thread's life.
        /// SettingsBase.Synchronized returns a wrapper that serialises access to the settings.
        /// </summary>
        public static ParametersMigrationBdd Default {
            get {
                if ((defaultInstance == null))
                {
                    defaultInstance = ((ParametersMigrationBdd)(SettingsBase.Synchronized(new ParametersMigrationBdd())));
                }
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// Each section is built once per root instance and then reused, so all reads on that root
        /// go through the same section object.
        /// </summary>
        public StartupSection Startup {
            get {
                if ((this._startup == null))
                {
                    this._startup = new StartupSection(this);
                }
                return this._startup;
            }
        }
        
        public StartupOneWaySection StartupOneWay {
            get {
                if ((this._startupOneWay == null))
                {
                    this._startupOneWay = new StartupOneWaySection(this);
                }
                return this._startupOneWay;
            }
        }
        
        public StartupMigrationSection StartupMigration {
            get {
                if ((this._startupMigration == null))
                {
                    this._startupMigration = new StartupMigrationSection(this);
                }
                return this._startupMigration;
            }
        }
    }
}
