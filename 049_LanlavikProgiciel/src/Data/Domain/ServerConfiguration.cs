namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Configuration du serveur d'application, telle qu'il la donne au démarrage du client.
    /// </summary>
    public class ServerConfiguration
    {
        public HostingType HostingType { get; set; }

        public bool HasServerInternetConnection { get; set; }

        /// <summary>
        /// Adresse de base du programme d'installation du client, pour le mettre à jour.
        /// </summary>
        public string NewClientSetupUrlBase { get; set; }

        public int ServiceLayerRevision { get; set; }

        /// <summary>
        /// Dernière révision des services qui rompt la compatibilité avec les clients.
        /// </summary>
        public int BreakingServiceLayerRevision { get; set; }

        public string CurrentBaseVersion { get; set; }

        /// <summary>
        /// Fichier présent sur le serveur : le client qui le voit est sur la même machine.
        /// </summary>
        public string LocalConnectionTestFile { get; set; }

        public int? MaintenanceMinTickDelay { get; set; }

        public string AppInsightsInstrumentationKey { get; set; }
    }
}
