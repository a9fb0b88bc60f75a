using System;
using System.Collections.Generic;

namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// État de l'installation d'un poste : couches présentes, révisions du client et des services,
    /// modèle, système, et applications liées.
    /// </summary>
    [Serializable]
    public class SetupInfos
    {
        public SetupInfos()
        {
            LinkedApplications = new Dictionary<string, string>();
            LinkedApplicationsInfos = new List<DeploymentProviderInfos>();
        }

        public SetupInfos(bool clientLayer, bool serviceLayer, bool databaseLayer, int clientLayerRevision, int serviceLayerRevision,
            int clientLastCompatibilityBreakingServicesRevision, int serviceLastCompatibilityBreakingServicesRevision,
            int serverServicesRevision, int serverLastCompatibilityBreakingServicesRevision, Guid modeleId, OSInformation osMachine,
            string localConnectionTest, bool isUsingRemoteServices)
            : this()
        {
            ClientLayer = clientLayer;
            ServiceLayer = serviceLayer;
            DatabaseLayer = databaseLayer;
            ClientLayerRevision = clientLayerRevision;
            ServiceLayerRevision = serviceLayerRevision;
            ClientLastCompatibilityBreakingServicesRevision = clientLastCompatibilityBreakingServicesRevision;
            ServiceLastCompatibilityBreakingServicesRevision = serviceLastCompatibilityBreakingServicesRevision;
            ServerServicesRevision = serverServicesRevision;
            ServerLastCompatibilityBreakingServicesRevision = serverLastCompatibilityBreakingServicesRevision;
            ModeleId = modeleId;
            OSMachine = osMachine;
            LocalConnectionTest = localConnectionTest;
            IsUsingRemoteServices = isUsingRemoteServices;
        }

        /// <summary>
        /// Indique si la couche client est installée.
        /// </summary>
        public bool ClientLayer { get; set; }

        /// <summary>
        /// Indique si la couche services est installée.
        /// </summary>
        public bool ServiceLayer { get; set; }

        /// <summary>
        /// Indique si la couche base de données est installée.
        /// </summary>
        public bool DatabaseLayer { get; set; }

        /// <summary>
        /// Révision de la couche client.
        /// </summary>
        public int ClientLayerRevision { get; set; }

        /// <summary>
        /// Révision de la couche services locale.
        /// </summary>
        public int ServiceLayerRevision { get; set; }

        /// <summary>
        /// Dernière révision des services qui a rompu la compatibilité, vue du client.
        /// </summary>
        public int ClientLastCompatibilityBreakingServicesRevision { get; set; }

        /// <summary>
        /// Dernière révision des services qui a rompu la compatibilité, vue des services locaux.
        /// </summary>
        public int ServiceLastCompatibilityBreakingServicesRevision { get; set; }

        /// <summary>
        /// Révision des services du serveur.
        /// </summary>
        public int ServerServicesRevision { get; set; }

        /// <summary>
        /// Dernière révision des services du serveur qui a rompu la compatibilité.
        /// </summary>
        public int ServerLastCompatibilityBreakingServicesRevision { get; set; }

        /// <summary>
        /// Identifiant du modèle installé.
        /// </summary>
        public Guid ModeleId { get; set; }

        /// <summary>
        /// Système d'exploitation du poste.
        /// </summary>
        public OSInformation OSMachine { get; set; }

        /// <summary>
        /// Fichier témoin écrit sur le poste pour tester l'accès local des services.
        /// </summary>
        public string LocalConnectionTest { get; set; }

        /// <summary>
        /// Indique si le poste utilise des services distants.
        /// </summary>
        public bool IsUsingRemoteServices { get; set; }

        /// <summary>
        /// Applications liées : chemin de l'application, nom de son autoinst.
        /// </summary>
        public Dictionary<string, string> LinkedApplications { get; set; }

        /// <summary>
        /// Informations de déploiement des applications liées.
        /// </summary>
        public List<DeploymentProviderInfos> LinkedApplicationsInfos { get; set; }
    }
}
