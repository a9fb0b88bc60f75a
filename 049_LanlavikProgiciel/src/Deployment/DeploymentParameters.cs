/*
 * Exposes the public "Default" deployment settings group, with the last used updater service
 * settings as a nested section owned by this instance.
 */
using System;
using System.Configuration;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Progiciel.Deployment
{
    [SettingsGroupName("Default")]// Public Setting
    public class DeploymentParameters : ParameterSectionBase
    {
        /// <summary>
        /// ThreadStatic gives each thread its own lazily created Default instance, and each one is
        /// wrapped by SettingsBase.Synchronized.
        /// </summary>
        [ThreadStatic]
        private static DeploymentParameters defaultInstance;

        private LastUsedUpdaterServiceSection _lastUsedUpdaterService;

        public DeploymentParameters()
        {
        }

        public static DeploymentParameters Default
        {
            get
            {
                if (defaultInstance == null)
                {
                    defaultInstance = (DeploymentParameters)SettingsBase.Synchronized(new DeploymentParameters());
                }
                return defaultInstance;
            }
        }

        public LastUsedUpdaterServiceSection LastUsedUpdaterService
        {
            get
            {
                // Created on first access with this instance as owner, then reused on every later
                // access.
                if (_lastUsedUpdaterService == null)
                {
                    _lastUsedUpdaterService = new LastUsedUpdaterServiceSection(this);
                }
                return _lastUsedUpdaterService;
            }
        }
    }
}
