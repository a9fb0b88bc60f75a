using System;

namespace Lanlavik.Deployment
{
    /// <summary>
    /// Application installée sur le poste, dans le contrat V1 du service de mise à jour.
    /// </summary>
    [Serializable]
    public class ApplicationDescriptionV1
    {
        public ApplicationDescriptionV1(string applicationName, string applicationPath)
        {
            ApplicationName = applicationName;
            ApplicationPath = applicationPath;
        }

        public string ApplicationName { get; set; }

        public string ApplicationPath { get; set; }

        public string Version { get; set; }

        public string SetupApplicationName { get; set; }

        public string PatchApplicationName { get; set; }

        public string CurrentBaseVersion { get; set; }

        public string SetupCulture { get; set; }

        public bool IsHosted { get; set; }
    }
}
