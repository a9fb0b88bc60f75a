namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Protocole de récupération d'un paquet de déploiement.
    /// </summary>
    public enum FileTransferProtocol
    {
        /// <summary>
        /// Fichier du système de fichiers.
        /// </summary>
        File,

        /// <summary>
        /// Récupération propre à l'application.
        /// </summary>
        Custom
    }
}
