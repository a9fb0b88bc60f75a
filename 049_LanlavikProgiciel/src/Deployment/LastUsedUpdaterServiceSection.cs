/*
 * Holds the last port used to reach the updater service as a hidden settings section stored
 * through ComputerApplicationProvider.
 */
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Progiciel.Deployment
{
    [SettingsGroupName("Default.LastUsedUpdaterService")]// when the '.' precedes the group name, means internal setting/hidden for user
    [SettingsProvider(typeof(ComputerApplicationProvider))]
    public class LastUsedUpdaterServiceSection : ParameterSectionBase
    {
        private ParameterPropertyInfo _lastUsedPortProperty;

        public LastUsedUpdaterServiceSection()
        {
        }

        public LastUsedUpdaterServiceSection(ParameterSectionBase owner) : base(owner)
        {
        }

        [SettingValue]
        public int? LastUsedPort
        {
            // The "LastUsedPort" key must match the name used in LastUsedPortProperty; the cast
            // yields null when no value is stored.
            get { return (int?)this["LastUsedPort"]; }
            set { this["LastUsedPort"] = value; }
        }

        public ParameterPropertyInfo LastUsedPortProperty
        {
            get
            {
                // Wraps the settings property metadata once and reuses the wrapper afterwards.
                if (_lastUsedPortProperty == null)
                {
                    _lastUsedPortProperty = new ParameterPropertyInfo(this.Properties["LastUsedPort"]);
                }
                return _lastUsedPortProperty;
            }
        }
    }   
}
