/*
 * Carries a workstation's installation state in the V1 contract of the update service. It records
 * which layers are installed, their revisions and last compatibility-breaking revisions, the
 * model, the operating system and the linked applications. The type is serializable and holds only
 * data. The constructor supplies every scalar value, and both linked-application collections start
 * empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace Lanlavik.Deployment
{
    /// <summary>
    /// État de l'installation d'un poste (couches, révisions, modèle, système, applications liées),
    /// dans le contrat V1 du service de mise à jour.
    /// </summary>
    [Serializable]
    public class SetupInfosV1
    {
        /// <summary>
        /// All scalar properties are set in this one call. Argument order matters, because many
        /// neighbouring parameters are ints of the same type: swapping clientLayerRevision and
        /// serviceLayerRevision still compiles but stores wrong values.
        /// </summary>
        public SetupInfosV1(bool clientLayer, bool serviceLayer, bool databaseLayer, int clientLayerRevision, int serviceLayerRevision,
            int clientLastCompatibilityBreakingServicesRevision, int serviceLastCompatibilityBreakingServicesRevision,
            int serverServicesRevision, int serverLastCompatibilityBreakingServicesRevision, Guid modeleId, OSInformationV1 osMachine,
            string localConnectionTest, bool isUsingRemoteServices)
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
            // Both collections are created here, so a freshly built instance never exposes null
            // linked applications. Their public setters can still replace them afterwards, with
            // another collection or with null.
            LinkedApplications = new Dictionary<string, string>();
            LinkedApplicationsInfos = new List<DeploymentProviderInfosV1>();
        }

        public bool ClientLayer { get; set; }

        public bool ServiceLayer { get; set; }

        public bool DatabaseLayer { get; set; }

        public int ClientLayerRevision { get; set; }

        public int ServiceLayerRevision { get; set; }

        public int ClientLastCompatibilityBreakingServicesRevision { get; set; }

        public int ServiceLastCompatibilityBreakingServicesRevision { get; set; }

        public int ServerServicesRevision { get; set; }

        public int ServerLastCompatibilityBreakingServicesRevision { get; set; }

        public Guid ModeleId { get; set; }

        public OSInformationV1 OSMachine { get; set; }

        public string LocalConnectionTest { get; set; }

        public bool IsUsingRemoteServices { get; set; }

        /// <summary>
        /// Applications liées : nom et chemin.
        /// </summary>
        public Dictionary<string, string> LinkedApplications { get; set; }

        /// <summary>
        /// Each entry describes a linked application and its own installation state. That state
        /// nests this same type again through SetupInfos.
        /// </summary>
        public List<DeploymentProviderInfosV1> LinkedApplicationsInfos { get; set; }
    }
}
