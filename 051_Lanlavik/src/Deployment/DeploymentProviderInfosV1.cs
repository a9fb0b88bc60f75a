using System;

namespace Lanlavik.Deployment
{
    /// <summary>
    /// Application et état de l'installation d'un poste, dans le contrat V1 du service de mise à jour.
    /// </summary>
    [Serializable]
    public class DeploymentProviderInfosV1
    {
        public ApplicationDescriptionV1 ApplicationInfos { get; set; }

        public SetupInfosV1 SetupInfos { get; set; }
    }
}
