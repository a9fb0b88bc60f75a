/*
 * Holds two string settings, Fichier and Tache, in the "Default.CO.Batch.GroupeTache" group. Each
 * value goes through the base indexer under a key equal to the property name, so renaming a
 * property without changing its key string breaks the lookup. Each setting also has a
 * ParameterPropertyInfo describing it, built lazily.
 */
using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Compta
{
    [SettingsGroupName("Default.CO.Batch.GroupeTache")]
    [SettingsProvider(typeof(CommandLineProvider))]
    public class GroupeTacheSection : ParameterSectionBase
    {
        private ParameterPropertyInfo _fichierProperty;        
        private ParameterPropertyInfo _tacheProperty;

        public GroupeTacheSection()
        {
        }

        public GroupeTacheSection(ParameterSectionBase owner)
            : base(owner)
        {
        }
        
        [SettingValue] 
        [SettingsProvider(typeof(CommandLineProvider))]
        public string Fichier
        { 
            // A missing value reads back as null, and a stored value that is not a string makes
            // the cast throw.
            get { return (string) this["Fichier"];}
            set { this["Fichier"] = value;}
        }
        
        public ParameterPropertyInfo FichierProperty
        {
            get
            {
                // Built once from the Properties entry with the same key, so later reads return
                // the same instance.
                if (_fichierProperty == null)
                {
                    _fichierProperty = new ParameterPropertyInfo(this.Properties["Fichier"]);
                }
                return _fichierProperty;
            }
        }
        
        [SettingValue] 
        [SettingsProvider(typeof(CommandLineProvider))]
        public string Tache
        { 
            get { return (string) this["Tache"];}
            set { this["Tache"] = value;}
        }
                
        public ParameterPropertyInfo TacheProperty
        {
            get
            {
                if (_tacheProperty == null)
                {
                    _tacheProperty = new ParameterPropertyInfo(this.Properties["Tache"]);
                }
                return _tacheProperty;
            }
        }
    }
}
