using System;
using Lanlavik.Platform;

namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Système d'exploitation d'un poste, tel que le déploiement le décrit.
    /// </summary>
    [Serializable]
    public class OSInformation
    {
        /// <summary>
        /// Système d'exploitation.
        /// </summary>
        public OSEnum OS { get; set; }

        /// <summary>
        /// Version du système, au format « majeure.mineure.build ».
        /// </summary>
        public string NumVersion { get; set; }

        /// <summary>
        /// Architecture du système.
        /// </summary>
        public OSPlatformEnum Platform { get; set; }

        /// <summary>
        /// Service pack installé, vide pour aucun.
        /// </summary>
        public string ServicePack { get; set; }

        /// <summary>
        /// Indique si le système est un système serveur.
        /// </summary>
        public bool IsServerOS { get; set; }

        /// <summary>
        /// Nom du système, tel que les descriptions de packages le citent.
        /// </summary>
        public override string ToString()
        {
            return OS.ToString();
        }
    }
}
