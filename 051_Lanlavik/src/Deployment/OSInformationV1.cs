using System;

namespace Lanlavik.Deployment
{
    /// <summary>
    /// Système d'exploitation du poste, dans le contrat V1 du service de mise à jour.
    /// </summary>
    [Serializable]
    public class OSInformationV1
    {
        public string NumVersion { get; set; }

        /// <summary>
        /// Plate-forme (valeur de <see cref="Lanlavik.Platform.OSPlatformEnum"/>).
        /// </summary>
        public int Platform { get; set; }

        public string ServicePack { get; set; }

        public bool IsServerOS { get; set; }
    }
}
