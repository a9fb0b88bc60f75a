using System;

namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Informations qu'un poste donne au service de mise à jour : l'application et l'état de son installation.
    /// </summary>
    [Serializable]
    public class DeploymentProviderInfos
    {
        /// <summary>
        /// Application installée.
        /// </summary>
        public ApplicationDescription ApplicationInfos { get; set; }

        /// <summary>
        /// État de l'installation du poste.
        /// </summary>
        public SetupInfos SetupInfos { get; set; }
    }
}
