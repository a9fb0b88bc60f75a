/*
 * Declares the Startup settings section, which holds four nullable int timeouts and two nullable
 * bool switches. Each value is read and written through the base indexer under a key equal to its
 * property name. Every value is nullable, so a caller must supply its own default when a setting
 * holds null.
 */
using System;
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    ///Section parameter Startup : délais et contrôles de la migration des bases
    /// </summary>
    [SettingsGroupName("Default.Startup")]
    [SettingsProvider(typeof(ApplicationIHMProvider))]
    public class StartupSection : ParameterSectionBase
    {
        /// <summary>
        /// Parameterless constructor, next to the owner constructor. ParametersMigrationBdd uses
        /// the owner form to attach this section to itself.
        /// </summary>
        public StartupSection() : 
                base()
        {
        }
        
        public StartupSection(ParameterSectionBase owner) : 
                base(owner)
        {
        }
        
        /// <summary>
        /// The cast to int? turns a null stored value into null. A stored value that is not a boxed
        /// int makes the cast throw.
        /// </summary>
        [SettingValue()]
        public System.Nullable<int> CheckPointMigrationSqlTimeout {
            get {
                return ((System.Nullable<int>)(this["CheckPointMigrationSqlTimeout"]));
            }
            set {
                this["CheckPointMigrationSqlTimeout"] = value;
            }
        }
        
        /// <summary>
        /// Follows the same key and cast pattern as the other timeouts. Its key must match the
        /// property name exactly, including the suffix.
        /// </summary>
        [SettingValue()]
        public System.Nullable<int> ScriptMigrationSqlTimeout_ParDefaut {
            get {
                return ((System.Nullable<int>)(this["ScriptMigrationSqlTimeout_ParDefaut"]));
            }
            set {
                this["ScriptMigrationSqlTimeout_ParDefaut"] = value;
            }
        }
        
        [SettingValue()]
        public System.Nullable<int> ScriptMigrationSqlTimeout_GICO {
            get {
                return ((System.Nullable<int>)(this["ScriptMigrationSqlTimeout_GICO"]));
            }
            set {
                this["ScriptMigrationSqlTimeout_GICO"] = value;
            }
        }
        
        [SettingValue()]
        public System.Nullable<int> AdminMigrationSqlTimeout {
            get {
                return ((System.Nullable<int>)(this["AdminMigrationSqlTimeout"]));
            }
            set {
                this["AdminMigrationSqlTimeout"] = value;
            }
        }
        
        /// <summary>
        /// The cast to bool? keeps a null stored value as null, so a caller must choose what null
        /// means.
        /// </summary>
        [SettingValue()]
        public System.Nullable<bool> CheckConstraintsNotTrusted {
            get {
                return ((System.Nullable<bool>)(this["CheckConstraintsNotTrusted"]));
            }
            set {
                this["CheckConstraintsNotTrusted"] = value;
            }
        }
        
        /// <summary>
        /// Follows the same bool? pattern: a stored value that is not a boxed bool makes the cast
        /// throw.
        /// </summary>
        [SettingValue()]
        public System.Nullable<bool> DisableConstraints {
            get {
                return ((System.Nullable<bool>)(this["DisableConstraints"]));
            }
            set {
                this["DisableConstraints"] = value;
            }
        }
    }
}
