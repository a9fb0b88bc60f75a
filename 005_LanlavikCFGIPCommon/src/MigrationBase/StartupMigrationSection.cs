/*
 * Holds two string settings grouped under Default.StartupMigration. Both are read and written
 * through the base indexer, under keys equal to the property names.
 */
using System;
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    ///Section parameter StartupMigration : modes de la base à rétablir après la migration
    /// </summary>
    [SettingsGroupName("Default.StartupMigration")]
    [SettingsProvider(typeof(ApplicationIHMProvider))]
    public class StartupMigrationSection : ParameterSectionBase
    {
        public StartupMigrationSection() : 
                base()
        {
        }
        
        public StartupMigrationSection(ParameterSectionBase owner) : 
                base(owner)
        {
        }
        
        /// <summary>
        /// The indexer key must stay identical to the property name. A null stored value comes back
        /// as null after the cast to string.
        /// </summary>
        [SettingValue()]
        public string LockEscalationModeBeforeMigration {
            get {
                return ((string)(this["LockEscalationModeBeforeMigration"]));
            }
            set {
                this["LockEscalationModeBeforeMigration"] = value;
            }
        }
        
        /// <summary>
        /// Follows the same pattern as the previous setting, with its own key.
        /// </summary>
        [SettingValue()]
        public string RCSIModeBeforeMigration {
            get {
                return ((string)(this["RCSIModeBeforeMigration"]));
            }
            set {
                this["RCSIModeBeforeMigration"] = value;
            }
        }
    }
}
